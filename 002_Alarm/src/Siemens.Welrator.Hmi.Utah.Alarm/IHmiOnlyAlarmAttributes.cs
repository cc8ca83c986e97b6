namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an HMI-only alarm's core object.</summary>
    public interface IHmiOnlyAlarmAttributes
    {
        /// <summary>The attribute AlarmClass.</summary>
        ICoreObject AlarmClass { get; set; }

        /// <summary>The attribute StatusBitNumber.</summary>
        int StatusBitNumber { get; set; }

        /// <summary>The attribute StatusTag.</summary>
        ICoreObject StatusTag { get; set; }
    }
}
