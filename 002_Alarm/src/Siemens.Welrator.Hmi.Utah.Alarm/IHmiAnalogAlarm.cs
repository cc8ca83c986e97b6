namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An analog alarm: raised when a tag's value passes a limit.</summary>
    public interface IHmiAnalogAlarm : IHmiAlarm
    {
        /// <summary>The limit objects of the alarm.</summary>
        IHmiObjectCollection Limits { get; }

        /// <summary>The tag whose value is compared with the limit.</summary>
        HmiObjectHandle TriggerTag { get; set; }
    }
}
