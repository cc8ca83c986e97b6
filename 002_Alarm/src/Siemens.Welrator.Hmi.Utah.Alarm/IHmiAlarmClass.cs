namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm class: how alarms of the class are acknowledged and shown.</summary>
    public interface IHmiAlarmClass : IHmiObject
    {
        /// <summary>The number of the alarm class.</summary>
        int Id { get; set; }

        /// <summary>How alarms of the class are acknowledged.</summary>
        AcknowledgementModels AcknowledgementModel { get; set; }

        /// <summary>The PLC's common alarm class the class is mapped from.</summary>
        HmiObjectHandle CommonAlarmClass { get; set; }

        /// <summary>Whether the class may not be deleted (system and mapped classes).</summary>
        bool IsUndeletable { get; set; }
    }
}
