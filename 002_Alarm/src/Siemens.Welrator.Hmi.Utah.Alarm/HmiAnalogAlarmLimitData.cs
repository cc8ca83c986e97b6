namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The core data of the limit of an analog alarm.</summary>
    public class HmiAnalogAlarmLimitData
    {
        /// <summary>The type name of the core objects of this kind.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimitData";

        /// <summary>Creates a core object of this kind below the parent.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent)
        {
            // Passing null creates the object without initial attribute values.
            return CreateInstance(context, parent, null);
        }

        /// <summary>Creates a core object of this kind below the parent with the given attribute values.</summary>
        public static ICoreObject CreateInstance(ICoreContext context, ICoreObject parent, ICreateParams createParams)
        {
            return context.CreateInstance(new ObjectTypeInfo(FullName), parent, createParams);
        }

        /// <summary>Creates a prototype of this kind (an object that is not yet part of the parent's children).</summary>
        public static ICoreObject CreatePrototype(ICoreContext context, ICoreObject parent)
        {
            // The prototype is created as a real instance below the parent and then deleted from
            // the store at once. The parent's children therefore never include it, and the caller
            // still gets that instance back.
            ICoreObject prototype = CreateInstance(context, parent, null);
            context.Store.Delete(prototype);
            return prototype;
        }
    }
}
