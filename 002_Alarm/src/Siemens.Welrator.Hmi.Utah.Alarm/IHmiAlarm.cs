namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm of the HMI device (the common part of discrete, analog, controller alarms and events).</summary>
    public interface IHmiAlarm : IHmiObject
    {
        /// <summary>The number of the alarm.</summary>
        int Id { get; set; }
    }
}
