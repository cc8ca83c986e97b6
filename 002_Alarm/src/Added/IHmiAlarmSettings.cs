namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The alarm settings of a device.</summary>
    public interface IHmiAlarmSettings
    {
    }
}
