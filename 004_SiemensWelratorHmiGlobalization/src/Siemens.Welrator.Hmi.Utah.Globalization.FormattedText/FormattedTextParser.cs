namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using Siemens.Automation.Basics;

    /// <summary>
    /// Splits a formatted text into plain text fragments and fields and hands them to a generator.
    /// A field stands in the text as its serialized data, "&lt;SpecFTI&gt;&lt;SpecFT&gt;class name&lt;/SpecFT&gt;...&lt;/SpecFTI&gt;";
    /// its field info is the DLC of that class name, cloned for the working context, that reads the data.
    /// </summary>
    public class FormattedTextParser
    {
        /// <summary>
        /// \b rejects tags like "&lt;SpecFTIx&gt;". The lazy .*? ends each field at its first
        /// closing tag. Singleline lets a field span line breaks.
        /// </summary>
        private static readonly Regex s_Field = new Regex("<SpecFTI\\b[^>]*>.*?</SpecFTI>", RegexOptions.Singleline);
        /// <summary>
        /// Only the first SpecFT inside a field is used.
        /// </summary>
        private static readonly Regex s_FieldType = new Regex("<SpecFT>(.*?)</SpecFT>", RegexOptions.Singleline);

        private readonly IWorkingContext m_WorkingContext;

        /// <summary>Creates a parser whose field infos are loaded in the working context.</summary>
        public FormattedTextParser(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        /// <summary>Parses the text and returns what the generator made of its parts.</summary>
        public string Parse(string formattedText, IFormattedTextGenerator generator)
        {
            if (generator == null)
            {
                throw new ArgumentNullException("generator");
            }
            StringBuilder result = new StringBuilder();
            string text = formattedText ?? string.Empty;
            // The parser never changes the style, so every fragment and field gets this one
            // default style.
            IFormatStyle style = new FormatStyle(string.Empty);
            int position = 0;
            foreach (Match field in s_Field.Matches(text))
            {
                // Adjacent fields have no text between them, so no empty fragment is generated.
                if (field.Index > position)
                {
                    result.Append(generator.GenerateFragment(style, text.Substring(position, field.Index - position)));
                }
                // The generator may receive null when the class is unknown or no working context
                // was given.
                result.Append(generator.GenerateFieldInfo(style, CreateFieldInfo(field.Value)));
                position = field.Index + field.Length;
            }
            // Trailing text after the last field. An empty or null input makes no generator calls
            // and returns an empty string.
            if (position < text.Length)
            {
                result.Append(generator.GenerateFragment(style, text.Substring(position)));
            }
            return result.ToString();
        }

        /// <summary>The field info of a serialized field, or null when no DLC of its class is found.</summary>
        private IFieldInfo CreateFieldInfo(string serializedField)
        {
            Match type = s_FieldType.Match(serializedField);
            // Without a working context, every field yields null and no DLC is loaded.
            if (!type.Success || m_WorkingContext == null)
            {
                return null;
            }
            IDlc prototype = m_WorkingContext.DlcManager.Load(type.Groups[1].Value.Trim());
            // The "as" cast also yields null when the clone is not a field info, so ReadData is
            // skipped for it.
            IFieldInfo fieldInfo = (prototype != null ? prototype.Clone(m_WorkingContext) : null) as IFieldInfo;
            if (fieldInfo != null)
            {
                // The full match, including the SpecFTI tags, is passed on, matching what
                // FieldInfoFactory hands to ReadData.
                fieldInfo.ReadData(serializedField);
            }
            return fieldInfo;
        }
    }
}
