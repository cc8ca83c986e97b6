namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm group: alarms that are acknowledged together.</summary>
    public interface IHmiAlarmGroup : IHmiObject
    {
        /// <summary>Whether the group may not be deleted.</summary>
        bool IsUndeletable { get; set; }
    }
}
