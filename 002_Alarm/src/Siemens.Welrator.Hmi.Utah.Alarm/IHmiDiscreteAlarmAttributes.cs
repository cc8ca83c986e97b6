namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of a discrete alarm's core object.</summary>
    public interface IHmiDiscreteAlarmAttributes
    {
        /// <summary>The attribute PlcAcknowledgementBitNumber.</summary>
        int PlcAcknowledgementBitNumber { get; set; }

        /// <summary>The attribute PlcAcknowledgementTag.</summary>
        ICoreObject PlcAcknowledgementTag { get; set; }

        /// <summary>The attribute TriggerBitNumber.</summary>
        int TriggerBitNumber { get; set; }

        /// <summary>The attribute TriggerMode.</summary>
        TriggerModes TriggerMode { get; set; }

        /// <summary>The attribute TriggerTag.</summary>
        ICoreObject TriggerTag { get; set; }
    }
}
