namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An alarm of the HMI device (the common part of discrete, analog, controller alarms and events).</summary>
    public interface IHmiAlarm
    {
    }
}
