namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of a discrete alarm.</summary>
    public class HmiDiscreteAlarmData : HmiOnlyAlarmData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public new const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarmData";

        /// <summary>The relations that point to objects of this kind.</summary>
        public new static class InRelations
        {
            /// <summary>The alarms whose status tag is the object.</summary>
            public const string HmiOnlyAlarmData_IHmiOnlyAlarmAttributes_StatusTag_Inverse = "StatusTag_Inverse";

            /// <summary>The alarms whose acknowledgement tag is the object.</summary>
            public const string HmiAlarmData_IHmiAlarmAttributes_AcknowledgementTag_Inverse = "AcknowledgementTag_Inverse";

            /// <summary>The discrete alarms whose trigger tag is the object.</summary>
            public const string HmiDiscreteAlarmData_IHmiDiscreteAlarmAttributes_TriggerTag_Inverse = "TriggerTag_Inverse";

            /// <summary>The discrete alarms whose PLC acknowledgement tag is the object.</summary>
            public const string PlcAcknowledgementTagRelation_Inverse = "PlcAcknowledgementTag_Inverse";
        }
    }
}
