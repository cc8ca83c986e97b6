namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of an alarm class.</summary>
    public class HmiAlarmClassData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClassData";

        /// <summary>The alarms whose alarm class is the object.</summary>
        public const string HmiAlarmClassDataRelation_Inverse = "AlarmClass_Inverse";

        /// <summary>Creates a core object of this kind below the parent.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            // Passes no create params, so the new object gets no attribute values from the caller.
            return CreateInstance(context, parent, null);
        }

        /// <summary>Creates a core object of this kind below the parent with the given attribute values.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            // The type is looked up by the FullName string, so that constant must keep the exact
            // namespace-qualified type name.
            return context.CreateInstance(new ObjectTypeInfo(FullName), parent, createParams);
        }

        /// <summary>The relations that point to objects of this kind.</summary>
        public static class InRelations
        {
            /// <summary>The HMI alarm classes mapped from the PLC alarm class (the object): those whose CommonAlarmClass it is.</summary>
            public const string HmiAlarmClassPeAlarmClassRelation_Inverse = "CommonAlarmClass_Inverse";
        }
    }
}
