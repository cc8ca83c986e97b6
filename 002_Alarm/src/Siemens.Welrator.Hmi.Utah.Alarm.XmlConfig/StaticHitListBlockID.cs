namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>
    /// The fixed columns of a hit list (the statistics of an alarm), by the block ids the XML configuration stores
    /// (0xF0000 + n, the keys of Constraints.DefaultHitListItems and StatictHitListItemsFormats: a count or a sum is
    /// written "%u", an average "%.3f"); their names are resources of this enum.
    /// </summary>
    public enum StaticHitListBlockID
    {
        /// <summary>
        /// 0xF0000 is 983040, so Frequency is 0xF0001 = 983041 and the last, 983049, is 0xF0009.
        /// The XML stores these numbers, so they must not change.
        /// </summary>
        Frequency = 983041,
        SumDuration = 983042,
        AverageDuration = 983043,
        SumAcknowledgedDuration = 983044,
        AverageAcknowledgedDuration = 983045,
        SumWentOutDuration = 983046,
        AverageWentOutDuration = 983047,
        SumWentOutAcknowledgedDuration = 983048,
        AverageWentOutAcknowledgedDuration = 983049
    }
}
