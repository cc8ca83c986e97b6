namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The fixed columns of a hit list (the statistics of an alarm); their names are resources of this enum.</summary>
    public enum StaticHitListBlockID
    {
        Frequency = 1,
        SumDuration = 2,
        AverageDuration = 3,
        SumAcknowledgedDuration = 4,
        AverageAcknowledgedDuration = 5
    }
}
