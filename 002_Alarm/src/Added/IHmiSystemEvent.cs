namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A system event of the device.</summary>
    public interface IHmiSystemEvent
    {
    }
}
