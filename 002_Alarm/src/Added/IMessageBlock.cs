namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A block of the alarm line of an alarm view.</summary>
    public interface IMessageBlock
    {
    }
}
