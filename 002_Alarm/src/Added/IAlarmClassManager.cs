namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The manager of the alarm classes.</summary>
    public interface IAlarmClassManager
    {
    }
}
