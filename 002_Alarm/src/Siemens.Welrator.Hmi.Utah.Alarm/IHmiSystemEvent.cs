namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A system event of the device.</summary>
    public interface IHmiSystemEvent : IHmiOnlyAlarm
    {

    }
}
