namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes that all alarms keep in their core object.</summary>
    public interface IHmiAlarmAttributes
    {
        /// <summary>The attribute AcknowledgementBitNumber.</summary>
        int AcknowledgementBitNumber { get; set; }

        /// <summary>The attribute AcknowledgementTag.</summary>
        ICoreObject AcknowledgementTag { get; set; }

        /// <summary>The attribute AlarmAlert.</summary>
        bool AlarmAlert { get; set; }

        /// <summary>The attribute AlarmGroup.</summary>
        ICoreObject AlarmGroup { get; set; }

        /// <summary>The attribute CpuNumber.</summary>
        int CpuNumber { get; set; }

        /// <summary>The attribute DisplaySuppressionMask.</summary>
        int DisplaySuppressionMask { get; set; }

        /// <summary>The attribute PlcNumber.</summary>
        int PlcNumber { get; set; }

        /// <summary>The attribute SingleAcknowledge.</summary>
        bool SingleAcknowledge { get; set; }

        /// <summary>The attribute TextIndexMap.</summary>
        CoreMap TextIndexMap { get; set; }

        /// <summary>The attribute ValidityState.</summary>
        HmiAlarmInvalidFlags ValidityState { get; set; }
    }
}
