namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of a system event's core object.</summary>
    public interface IHmiSystemEventAttributes
    {
    }
}
