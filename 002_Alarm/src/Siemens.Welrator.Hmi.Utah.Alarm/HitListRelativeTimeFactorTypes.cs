namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The unit of a relative time in a hit list filter.</summary>
    public enum HitListRelativeTimeFactorTypes
    {
        /// <summary>
        /// Ordered from the smallest unit to the largest, and each value is fixed explicitly.
        /// </summary>
        Second = 0,
        Minute = 1,
        Hour = 2,
        Day = 3
    }
}
