namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of a process value's core object.</summary>
    public interface IHmiProcessValueAttributes
    {
    }
}
