namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A screen item that shows alarms.</summary>
    public interface IAlarmView
    {
    }
}
