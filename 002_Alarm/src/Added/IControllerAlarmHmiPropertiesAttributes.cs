namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The HMI properties of a controller alarm, kept in their own core object.</summary>
    public interface IControllerAlarmHmiPropertiesAttributes
    {
    }
}
