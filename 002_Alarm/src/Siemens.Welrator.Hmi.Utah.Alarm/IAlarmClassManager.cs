namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The manager of the alarm classes.</summary>
    public interface IAlarmClassManager
    {
        /// <summary>The handle of the alarm class of the device with that number.</summary>
        HmiObjectHandle GetAlarmClassFromId(IHmiObject device, int id);
    }
}
