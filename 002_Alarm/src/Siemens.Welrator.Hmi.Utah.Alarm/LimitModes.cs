namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Whether an analog alarm triggers when its value rises over or falls below its limit.</summary>
    public enum LimitModes
    {
        /// <summary>
        /// 0 is the enum default, so an unset mode counts as rising.
        /// </summary>
        RisingLimit = 0,
        FallingLimit = 1
    }
}
