namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an alarm class's core object.</summary>
    public interface IHmiAlarmClassAttributes
    {
    }
}
