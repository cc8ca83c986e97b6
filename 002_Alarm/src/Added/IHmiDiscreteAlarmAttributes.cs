namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The attributes of a discrete alarm's core object.</summary>
    public interface IHmiDiscreteAlarmAttributes
    {
    }
}
