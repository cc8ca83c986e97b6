namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an alarm text block's core object.</summary>
    public interface IHmiAlarmTextBlockAttributes
    {
    }
}
