namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A column of an alarm view's column configuration.</summary>
    public interface IAlarmColumn
    {
    }
}
