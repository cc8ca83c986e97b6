namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of an alarm that exists only on the HMI device.</summary>
    public class HmiOnlyAlarmData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarmData";

        /// <summary>The relation to the alarm's process values.</summary>
        public const string HmiProcessValueRelation = "HmiProcessValues";

        /// <summary>The relations that point to objects of this kind.</summary>
        public static class InRelations
        {
            /// <summary>The alarms whose status tag is the object.</summary>
            public const string HmiOnlyAlarmData_IHmiOnlyAlarmAttributes_StatusTag_Inverse = "StatusTag_Inverse";

            /// <summary>The alarms whose acknowledgement tag is the object.</summary>
            public const string HmiAlarmData_IHmiAlarmAttributes_AcknowledgementTag_Inverse = "AcknowledgementTag_Inverse";
        }
    }
}
