namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>An element of an XML configuration that reports its changes.</summary>
    public interface IStateChangeHandling
    {
    }
}
