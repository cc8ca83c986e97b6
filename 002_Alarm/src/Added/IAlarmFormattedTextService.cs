namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>Serves the field dialogs of formatted alarm texts (process values and text blocks of an alarm).</summary>
    public interface IAlarmFormattedTextService
    {
    }
}
