namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>An operation message of an alarm view.</summary>
    public interface IOperationMessage
    {
    }
}
