namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The kinds of controller system events a device reports.</summary>
    [Flags]
    public enum SystemEventTypes
    {
        /// <summary>
        /// Flags: each value is its own bit so that kinds can be combined. For example,
        /// WelratorS7PlcMin | WelratorS7PlcStd is 3.
        /// </summary>
        None = 0,
        WelratorS7PlcMin = 1,
        WelratorS7PlcStd = 2,
        SimotionPlc = 4
    }
}
