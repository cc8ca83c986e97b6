namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of an HMI-only alarm's core object.</summary>
    public interface IHmiOnlyAlarmAttributes
    {
    }
}
