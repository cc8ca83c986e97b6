namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of the alarm settings' core object.</summary>
    public interface IHmiAlarmSettingsAttributes
    {
        /// <summary>The attribute AcknowledgementGroupText.</summary>
        ICoreText AcknowledgementGroupText { get; set; }

        /// <summary>The attribute AlarmDisplaySuppressionTimeout.</summary>
        int AlarmDisplaySuppressionTimeout { get; set; }

        /// <summary>The attribute AlarmReloadCount.</summary>
        int AlarmReloadCount { get; set; }

        /// <summary>The attribute BufferOverflow.</summary>
        int BufferOverflow { get; set; }

        /// <summary>The attribute EventMappingEnabled.</summary>
        bool EventMappingEnabled { get; set; }

        /// <summary>The attribute EventMappingUseOpcAreas.</summary>
        bool EventMappingUseOpcAreas { get; set; }

        /// <summary>The attribute OpcEventMessage.</summary>
        ICoreObject OpcEventMessage { get; set; }

        /// <summary>The attribute OpcEventSource.</summary>
        ICoreObject OpcEventSource { get; set; }

        /// <summary>The attribute PriorityRangeHighestPriority.</summary>
        int PriorityRangeHighestPriority { get; set; }

        /// <summary>The attribute PriorityRangeLowestPriority.</summary>
        int PriorityRangeLowestPriority { get; set; }

        /// <summary>The attribute Report.</summary>
        bool Report { get; set; }

        /// <summary>The attribute SystemEventDuration.</summary>
        int SystemEventDuration { get; set; }

        /// <summary>The attribute SystemEventTypes.</summary>
        SystemEventTypes SystemEventTypes { get; set; }

        /// <summary>The attribute UseAlarmClassColor.</summary>
        bool UseAlarmClassColor { get; set; }
    }
}
