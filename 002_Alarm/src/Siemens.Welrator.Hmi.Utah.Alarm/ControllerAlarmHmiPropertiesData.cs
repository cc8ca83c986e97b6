namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of the HMI properties of a controller alarm on one device.</summary>
    public class ControllerAlarmHmiPropertiesData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.ControllerAlarmHmiPropertiesData";

        /// <summary>The relation to the controller alarm (the PLC's alarm) the properties belong to.</summary>
        public const string CoreAlarmRelation = "CoreAlarm";

        /// <summary>Creates a core object of this kind below the parent.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            // Delegates to the overload below with no create params, so both overloads create the
            // same object type.
            return CreateInstance(context, parent, null);
        }

        /// <summary>Creates a core object of this kind below the parent with the given attribute values.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            // The type is identified only by the FullName string, so that string must match the
            // registered type name; renaming or moving the class does not change it.
            return context.CreateInstance(new ObjectTypeInfo(FullName), parent, createParams);
        }

        /// <summary>The relations that point to objects of this kind.</summary>
        public static class InRelations
        {
            /// <summary>The HMI properties that belong to the controller alarm (the object).</summary>
            public const string ControllerAlarmHmiPropertiesRelation = CoreAlarmRelation + "_Inverse";

            /// <summary>The HMI properties whose connection is the object.</summary>
            public const string HmiConnectionRelation_Inverse = "HmiConnection_Inverse";
        }
    }
}
