namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A discrete alarm: raised by a bit of a trigger tag.</summary>
    public interface IHmiDiscreteAlarm
    {
    }
}
