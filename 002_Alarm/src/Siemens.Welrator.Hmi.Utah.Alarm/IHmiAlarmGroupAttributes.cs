namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an alarm group's core object.</summary>
    public interface IHmiAlarmGroupAttributes
    {
        /// <summary>The attribute AcknowledgementBitNumber.</summary>
        int AcknowledgementBitNumber { get; set; }

        /// <summary>The attribute AcknowledgementTag.</summary>
        ICoreObject AcknowledgementTag { get; set; }

        /// <summary>The attribute DisplaySuppressionTag.</summary>
        ICoreObject DisplaySuppressionTag { get; set; }

        /// <summary>The attribute Id.</summary>
        int Id { get; set; }

        /// <summary>The attribute LockBitNumber.</summary>
        int LockBitNumber { get; set; }

        /// <summary>The attribute LockTag.</summary>
        ICoreObject LockTag { get; set; }

        /// <summary>The attribute StatusBitNumber.</summary>
        int StatusBitNumber { get; set; }

        /// <summary>The attribute StatusTag.</summary>
        ICoreObject StatusTag { get; set; }

        /// <summary>The attribute ValidityState.</summary>
        HmiAlarmGroupInvalidFlags ValidityState { get; set; }
    }
}
