namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of an analog alarm.</summary>
    public class HmiAnalogAlarmData : HmiOnlyAlarmData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public new const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmData";

        /// <summary>The relation to the analog alarm's limit object.</summary>
        public const string HmiAnalogAlarmLimitRelation = "Limit";

        /// <summary>The relations that point to objects of this kind.</summary>
        public new static class InRelations
        {
            /// <summary>The analog alarms whose trigger tag is the object.</summary>
            public const string HmiAnalogAlarmData_IHmiAnalogAlarmAttributes_TriggerTag_Inverse = "TriggerTag_Inverse";
        }
    }
}
