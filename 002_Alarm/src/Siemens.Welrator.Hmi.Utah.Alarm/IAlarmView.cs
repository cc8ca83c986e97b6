namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A screen item that shows alarms.</summary>
    public interface IAlarmView
    {
        /// <summary>Makes the view's control take over the view's current state.</summary>
        void ForceOcxStateUpdate(string propertyName);
    }
}
