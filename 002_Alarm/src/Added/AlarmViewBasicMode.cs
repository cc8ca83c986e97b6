namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display mode of an alarm view.</summary>
    public enum AlarmViewBasicMode
    {
        AlarmWindow,
        AlarmLine,
        SymbolicIO
    }
}
