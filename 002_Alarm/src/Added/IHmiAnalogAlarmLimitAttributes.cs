namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an analog alarm limit's core object.</summary>
    public interface IHmiAnalogAlarmLimitAttributes
    {
    }
}
