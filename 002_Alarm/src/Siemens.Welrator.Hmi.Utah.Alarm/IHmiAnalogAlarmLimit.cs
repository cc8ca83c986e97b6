namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The limit of an analog alarm (a constant or a tag).</summary>
    public interface IHmiAnalogAlarmLimit : IHmiObject
    {
        /// <summary>The limit (a constant or a tag).</summary>
        Limit LimitValue { get; set; }
    }
}
