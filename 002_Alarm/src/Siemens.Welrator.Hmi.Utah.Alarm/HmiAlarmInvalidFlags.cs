namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Validity flags of an alarm: which of its tag and bit settings are not valid.</summary>
    [Flags]
    public enum HmiAlarmInvalidFlags
    {
        None = 0,
        Acknowledgement = 1,
        Status = 2,
        /// <summary>
        /// Alias names share one bit with the name above, so either name tests the same flag.
        /// </summary>
        StatusBitNumberInvalid = 2,
        Report = 4,
        NoTriggerBitNumber = 4,
        PlcAcknowledgement = 8,
        NoPlcAcknowledgementBitNumber = 8,
        ValidityStatesNotInitialized = 1073741824
    }
}
