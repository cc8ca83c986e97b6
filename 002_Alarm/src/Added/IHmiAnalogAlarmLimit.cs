namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The limit of an analog alarm (a constant or a tag).</summary>
    public interface IHmiAnalogAlarmLimit
    {
    }
}
