namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The alarm settings of a device.</summary>
    public interface IHmiAlarmSettings : IHmiObject
    {

    }
}
