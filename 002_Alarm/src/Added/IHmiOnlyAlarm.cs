namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm that exists only on the HMI device (discrete, analog, user and system events).</summary>
    public interface IHmiOnlyAlarm : IHmiAlarm
    {

    }
}
