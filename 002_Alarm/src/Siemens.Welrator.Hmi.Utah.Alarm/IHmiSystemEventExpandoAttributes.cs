namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;

    /// <summary>The expando attributes of a system event's core object (read and written by name).</summary>
    public interface IHmiSystemEventExpandoAttributes : IGenericAttributeSet
    {
    }
}
