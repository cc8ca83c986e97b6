namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of the alarm settings' core object.</summary>
    public interface IHmiAlarmSettingsAttributes
    {
    }
}
