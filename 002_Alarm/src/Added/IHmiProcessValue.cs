namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A process value of an alarm (a tag shown in the alarm text).</summary>
    public interface IHmiProcessValue
    {
    }
}
