namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of an alarm text block.</summary>
    public class HmiAlarmTextBlockData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmTextBlockData";

        /// <summary>Creates a core object of this kind below the parent.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            // Passing null creates the object with no initial attribute values.
            return CreateInstance(context, parent, null);
        }

        /// <summary>Creates a core object of this kind below the parent with the given attribute values.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            // The core type is resolved from the FullName string, not from this class, so that
            // constant has to keep matching the registered type name.
            return context.CreateInstance(new ObjectTypeInfo(FullName), parent, createParams);
        }

        /// <summary>The relations that point to objects of this kind.</summary>
        public static class InRelations
        {
            /// <summary>The alarm text blocks of a device (its children of this kind).</summary>
            public const string ChildRelationToHmiAlarmTextBlockData = "ChildRelationToHmiAlarmTextBlockData";
        }
    }
}
