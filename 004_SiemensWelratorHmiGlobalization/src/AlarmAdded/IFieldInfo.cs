namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>A field in a formatted text (a tag, a parameter, a text list...): its kind and its serialized data.</summary>
    public interface IFieldInfo
    {
        /// <summary>The class name of the field info (the DLC that reads the field).</summary>
        string ClassName { get; }

        /// <summary>Reads the field's data (its links and format) from the serialized field.</summary>
        void ReadData(string addedValue);
    }
}
