namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Validity flags of an alarm group: which of its tag and bit settings are not valid.</summary>
    [Flags]
    public enum HmiAlarmGroupInvalidFlags
    {
        None = 0,
        Acknowledgement = 1,
        AcknowledgementBit = 1,
        Status = 2,
        StatusBit = 2,
        Lock = 4,
        LockBit = 4,
        /// <summary>
        /// Covers the three tag bits, 1 | 2 | 4 = 7, but not ValidityStatesNotInitialized.
        /// </summary>
        AlarmGroupInvalidFlagMask = 7,
        ValidityStatesNotInitialized = 1073741824
    }
}
