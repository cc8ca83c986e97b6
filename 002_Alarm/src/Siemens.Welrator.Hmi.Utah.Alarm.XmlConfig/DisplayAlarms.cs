namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>Which alarms an alarm view shows.</summary>
    public enum DisplayAlarms
    {
        /// <summary>
        /// Explicit values keep each member's number fixed if members are reordered.
        /// </summary>
        Pending = 0,
        Acknowledged = 1,
        Both = 2
    }
}
