namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A column of an XML configuration.</summary>
    public interface IColumnBase
    {
    }
}
