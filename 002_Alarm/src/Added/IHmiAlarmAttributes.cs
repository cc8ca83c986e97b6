namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes that all alarms keep in their core object.</summary>
    public interface IHmiAlarmAttributes
    {
    }
}
