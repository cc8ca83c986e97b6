namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>When the hysteresis of an analog alarm applies.</summary>
    public enum HysteresisModes
    {
        OFF = 0,
        OnIncoming = 1,
        OnOutgoing = 2,
        /// <summary>
        /// Equals OnIncoming | OnOutgoing (1 | 2 = 3); OFF is 0, the enum default.
        /// </summary>
        OnIncomingAndOutgoing = 3
    }
}
