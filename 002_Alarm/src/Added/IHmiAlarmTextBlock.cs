namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>A text block of the alarm line (a column of the alarm views).</summary>
    public interface IHmiAlarmTextBlock
    {
    }
}
