namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of a process value of an alarm.</summary>
    public class HmiProcessValueData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiProcessValueData";

        /// <summary>Creates a core object of this kind below the parent.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            // Passes null create params, so the object gets no explicit attribute values at
            // creation.
            return CreateInstance(context, parent, null);
        }

        /// <summary>Creates a core object of this kind below the parent with the given attribute values.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            // The type is looked up by FullName, so that constant must match the core type name
            // the context knows.
            return context.CreateInstance(new ObjectTypeInfo(FullName), parent, createParams);
        }
    }
}
