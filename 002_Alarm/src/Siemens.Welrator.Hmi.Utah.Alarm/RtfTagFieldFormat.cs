using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{    
    /// <summary>
    /// This interface represents the RT field format for the tag field.
    /// </summary>
    public interface IRtTagFieldFormat : IRtFieldFormat
    {
        /// <summary>
        /// Gets and Sets the Tag and System parameter field display format
        /// </summary>
        DisplayFormats DisplayFormat { get; set; }
    }

    /// <summary>
    /// Tag field format class
    /// </summary>
    /// <remarks>
    /// Length - used to set the length of the field
    /// DisplayFormat - decides the display format of the massage, which can be <see cref="DisplayFormats"/>; default is Decimal
    /// </remarks>
    public class RtTagFieldFormat : RtFieldFormat, IRtTagFieldFormat
    {
        /// <summary>
        /// Gets and Sets the Tag and System parameter field display format
        /// </summary>
        public DisplayFormats DisplayFormat
        {
            get
            {
                return m_DisplayFormat;
            }
            set
            {
                m_DisplayFormat = value;
            }
        }
        private DisplayFormats m_DisplayFormat = DisplayFormats.Decimal;

        /// <summary>
        /// Initializes a new instance of <see cref="RtTagFieldFormat"/> class.
        /// </summary>
        public RtTagFieldFormat()
        {
            // Tag fields default to length 5, unlike the parameter formats, which start at 0.
            Length = 5;
            // Resources are resolved by runtime type name, so subclasses look up their own set.
            m_ResourceManager = new ResourceManager(this.GetType());
        }

        /// <inheritdoc />
        public override string GetFormat()
        {
            StringBuilder formatStringBuilder = new StringBuilder();
            // displayFormat comes first here, and no precision, alignment or padding is written.
            // With defaults: displayFormat="Decimal" length="5" formatTypeInfo=... .
            formatStringBuilder.Append("<Format displayFormat=\"");
            formatStringBuilder.Append(DisplayFormat.ToString());
            formatStringBuilder.Append("\" length=\"");
            formatStringBuilder.Append(Length);
            formatStringBuilder.Append("\" formatTypeInfo=\"");
            formatStringBuilder.Append(this.FieldFormatType);
            formatStringBuilder.Append("\" />");
            return formatStringBuilder.ToString();
        }

        /// <inheritdoc />
        public override IDictionary<string, object> GetPropertyNamesAndTypes()
        {
            // Holds current values rather than types, under the keys SetPropertyValues reads.
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("DisplayFormat", DisplayFormat);
            result.Add("Length", Length);

            return result;
        }

        /// <inheritdoc />
        public override void SetPropertyValues(IDictionary<string, string> values)
        {
            // values must not be null. Absent keys leave their property as it is.
            string strValue;

            if (values.TryGetValue("DisplayFormat", out strValue))
            {
                // Throws on an empty or unknown name, and Length is then left unapplied because it
                // is handled afterwards.
                DisplayFormat = (DisplayFormats)Enum.Parse(typeof(DisplayFormats), strValue);
            }

            int intValue;
            // A missing or non-numeric Length keeps the previous value.
            if (values.TryGetValue("Length", out strValue) && int.TryParse(strValue, out intValue))
            {
                Length = intValue;
            }
        }
    }
}
