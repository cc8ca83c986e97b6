namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm of the controller (PLC) as the HMI device shows it.</summary>
    public interface IHmiControllerAlarm : IHmiAlarm
    {
        /// <summary>The connection to the PLC the alarm comes from.</summary>
        HmiObjectHandle Connection { get; }
    }
}
