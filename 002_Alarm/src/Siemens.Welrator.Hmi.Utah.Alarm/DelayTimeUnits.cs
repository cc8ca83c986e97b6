namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The unit of an alarm's delay time.</summary>
    public enum DelayTimeUnits
    {
        MilliSecond = 0,
        /// <summary>
        /// Shares value 0 with MilliSecond, so formatting 0 may print either name.
        /// </summary>
        Milliseconds = MilliSecond, // the device proxies' name of MilliSecond
        Second = 1,
        Minute = 2,
        Hour = 3,
        Cycles = 4 // the device proxies: a delay counted in cycles
    }
}
