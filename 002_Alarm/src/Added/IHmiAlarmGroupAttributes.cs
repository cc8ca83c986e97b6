namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an alarm group's core object.</summary>
    public interface IHmiAlarmGroupAttributes
    {
    }
}
