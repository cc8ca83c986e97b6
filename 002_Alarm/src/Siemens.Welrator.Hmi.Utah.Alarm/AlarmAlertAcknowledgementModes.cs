namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Acknowledgement of the alert of an alarm class.</summary>
    public enum AlarmAlertAcknowledgementModes
    {
        NoAcknowledgment = 0,
        AcknowledgmentWithSingleAck = 1
    }
}
