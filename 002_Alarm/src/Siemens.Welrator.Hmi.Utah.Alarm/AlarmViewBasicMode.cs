namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display mode of an alarm view.</summary>
    public enum AlarmViewBasicMode
    {
        /// <summary>
        /// No explicit values, so inserting a member renumbers every member after it.
        /// </summary>
        AlarmWindow,
        AlarmLine,
        SymbolicIO,
        Simple, // the modes of a device's basic alarm view (device proxies)
        Full,
        Empty
    }
}
