namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A discrete alarm: raised by a bit of a trigger tag.</summary>
    public interface IHmiDiscreteAlarm : IHmiAlarm
    {

    }
}
