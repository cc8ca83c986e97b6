namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An alarm group: alarms that are acknowledged together.</summary>
    public interface IHmiAlarmGroup
    {
    }
}
