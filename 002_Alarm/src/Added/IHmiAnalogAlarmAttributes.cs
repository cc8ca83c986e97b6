namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an analog alarm's core object.</summary>
    public interface IHmiAnalogAlarmAttributes
    {
    }
}
