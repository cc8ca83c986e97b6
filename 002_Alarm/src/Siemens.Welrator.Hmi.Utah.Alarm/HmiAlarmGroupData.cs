namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of an alarm group.</summary>
    public class HmiAlarmGroupData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroupData";

        /// <summary>The relation of an alarm to its alarm group.</summary>
        public const string HmiAlarmGroupDataRelation = "AlarmGroup";

        /// <summary>The relations that point to objects of this kind.</summary>
        public static class InRelations
        {
            /// <summary>The alarm groups whose status tag is the object.</summary>
            public const string HmiAlarmGroupData_IHmiAlarmGroupAttributes_StatusTag_Inverse = "StatusTag_Inverse";

            /// <summary>The alarm groups whose lock tag is the object.</summary>
            public const string HmiAlarmGroupData_IHmiAlarmGroupAttributes_LockTag_Inverse = "LockTag_Inverse";

            /// <summary>The alarm groups whose acknowledgement tag is the object.</summary>
            public const string HmiAlarmGroupData_IHmiAlarmGroupAttributes_AcknowledgementTag_Inverse = "AcknowledgementTag_Inverse";
        }
    }
}
