namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using Siemens.Automation.CommonServices;

    /// <summary>A field in a formatted text (a tag, a parameter, a text list...): its kind and its serialized data.</summary>
    public interface IFieldInfo
    {
        /// <summary>The class name of the field info (the DLC that reads the field).</summary>
        string ClassName { get; }

        /// <summary>Reads the field's data (its links and format) from the serialized field.</summary>
        void ReadData(string addedValue);

        /// <summary>The references of the field to project objects.</summary>
        ILink Link { get; }

        /// <summary>The format attributes of the field.</summary>
        IFieldFormat Format { get; }

        /// <summary>The kind of the field (which dialog edits it).</summary>
        DomainType FieldInfoDomainType { get; set; }

        /// <summary>Whether the field stands for a keyword (a system parameter).</summary>
        bool IsKeyword { get; }

        /// <summary>The keyword the field stands for.</summary>
        Keyword Keyword { get; set; }

        /// <summary>The id of the field in its text.</summary>
        int Id { get; set; }

        /// <summary>The field as it is stored in the text.</summary>
        string Serialize();
    }
}
