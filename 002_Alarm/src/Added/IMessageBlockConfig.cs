namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The block configuration of an alarm view's alarm line.</summary>
    public interface IMessageBlockConfig
    {
    }
}
