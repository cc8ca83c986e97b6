namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>Creates the XML configurations of a screen item.</summary>
    public interface IXmlConfigFactory
    {
    }
}
