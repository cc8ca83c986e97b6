namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A process value of an alarm view's configuration.</summary>
    public interface IProcessValue
    {
    }
}
