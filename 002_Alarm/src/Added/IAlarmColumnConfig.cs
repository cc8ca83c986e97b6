namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The column configuration of an alarm view.</summary>
    public interface IAlarmColumnConfig
    {
    }
}
