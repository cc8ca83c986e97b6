namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The process values of an alarm view's configuration.</summary>
    public interface IProcessValues
    {
    }
}
