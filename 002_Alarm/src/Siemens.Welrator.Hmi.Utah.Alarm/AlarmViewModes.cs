namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>How an alarm window is shown.</summary>
    public enum AlarmViewModes
    {
        /// <summary>
        /// Numbered explicitly, so reordering the members keeps their values.
        /// </summary>
        EventViewWindowed = 0,
        EventViewClosable = 1,
        EventViewAutoMode = 2
    }
}
