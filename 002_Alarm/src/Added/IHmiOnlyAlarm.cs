namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An alarm that exists only on the HMI device (discrete, analog, user and system events).</summary>
    public interface IHmiOnlyAlarm
    {
    }
}
