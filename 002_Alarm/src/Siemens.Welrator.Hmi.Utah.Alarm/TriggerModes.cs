namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Whether a discrete alarm triggers on the rising or the falling edge of its bit.</summary>
    public enum TriggerModes
    {
        /// <summary>
        /// The values are explicit, and 0, the enum's default, is the rising edge.
        /// </summary>
        OnRisingEdge = 0,
        OnFallingEdge = 1
    }
}
