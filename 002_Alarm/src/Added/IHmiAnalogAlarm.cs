namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>An analog alarm: raised when a tag's value passes a limit.</summary>
    public interface IHmiAnalogAlarm
    {
    }
}
