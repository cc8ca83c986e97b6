namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Alignment of an alarm text block.</summary>
    public enum AlarmTextBlockAlignments
    {
        Left = 0,
        /// <summary>
        /// Alias of Left. Both are 0, so parsing either name gives the same value.
        /// </summary>
        LeftAligned = 0,
        Middle = 1,
        Right = 2
    }
}
