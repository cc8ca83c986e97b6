namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The unit of an alarm's delay time.</summary>
    public enum DelayTimeUnits
    {
        MilliSecond = 0,
        Second = 1,
        Minute = 2,
        Hour = 3
    }
}
