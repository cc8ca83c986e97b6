namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An alarm class: how alarms of the class are acknowledged and shown.</summary>
    public interface IHmiAlarmClass
    {
    }
}
