namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>The core data of a text (its type name in the object store).</summary>
    public class HmiTextData
    {
        /// <summary>The type name of a text's core object.</summary>
        public const string TypeId = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextData";

        /// <summary>
        /// Same value as TypeId, so the core type can be named the way a type's full name is.
        /// </summary>
        public const string FullName = TypeId;
    }
}
