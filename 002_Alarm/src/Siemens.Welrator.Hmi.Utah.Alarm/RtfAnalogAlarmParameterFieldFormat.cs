using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;
using Siemens.Automation.Basics;
using System.Resources;
using System.Text;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// This interface represents the RT field format for the analog alarm parameter field.
    /// </summary>
    public interface IRtAnalogAlarmParameterFieldFormat : IRtFieldFormat
    {
        /// <summary>
        /// Gets and Sets the Tag and System parameter field display format
        /// </summary>
        AnalogAlarmParameterDisplayFormats DisplayFormat { get; set; }
        
        /// <summary>
        /// Gets and Sets the Precision for the parameters
        /// </summary>
        int Precision { get; set; }

        /// <summary>
        /// Gets and Sets the Alignment for the Alarm Parameters
        /// </summary>
        Alignment Alignment { get; set; }

        /// <summary>
        /// Gets and Sets the ZeroPadding for the Alarm Parameters
        /// </summary>
        bool ZeroPadding { get; set; }
    }

    /// <summary>
    /// AnalogAlarm Parameter field format class
    /// </summary>
    /// <remarks>
    /// Length - used to set the length of the field
    /// DisplayFormat - decides the display format of the parameters, which can be <see cref="AnalogAlarmParameterDisplayFormats"/>; default is Decimal
    /// Precision - holds the precision of the *numeric* parameters to be displayed; default is 0
    /// ZeroPadding - decides addition of leading zeroes for the *numeric* parameters; default is false
    /// Alignment - decides the alignment for multi-line parameters; default is LeftAligned
    /// 
    /// </remarks>
    public class RtAnalogAlarmParameterFieldFormat : RtFieldFormat, IRtAnalogAlarmParameterFieldFormat
    {
        /// <summary>
        /// Gets and Sets the Tag and System parameter field display format
        /// </summary>
        public AnalogAlarmParameterDisplayFormats DisplayFormat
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
        private AnalogAlarmParameterDisplayFormats m_DisplayFormat = AnalogAlarmParameterDisplayFormats.Decimal;

        /// <summary>
        /// Gets and Sets the Precision for the parameters
        /// </summary>
        public int Precision { get { return m_Precision; } set { m_Precision = value; } }
        private int m_Precision = 0;

        /// <summary>
        /// Gets and Sets the Alignment for the Alarm Parameters
        /// </summary>
        public Alignment Alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        private Alignment m_Alignment = Alignment.LeftAligned;

        /// <summary>
        /// Gets and Sets the ZeroPadding for the Alarm Parameters
        /// </summary>
        public bool ZeroPadding { get { return m_ZeroPadding; } set { m_ZeroPadding = value; } }
        private bool m_ZeroPadding = false;
            
        /// <summary>
        /// Initializes a new instance of <see cref="RtAnalogAlarmParameterFieldFormat"/> class.
        /// </summary>
        public RtAnalogAlarmParameterFieldFormat()
        {
            // Parameter formats start at length 0, while RtTagFieldFormat starts at 5.
            this.Length = 0;
            // ResourceManager looks up resources under the runtime type's full name, so a subclass
            // resolves its own resources, not this class's.
            m_ResourceManager = new ResourceManager(this.GetType());
        }

        /// <inheritdoc />
        public override string GetFormat()
        {
            // Attribute order is fixed, and enums and bools are written via ToString. With
            // defaults this gives length="0" ... zeroPadding="False" precision="0"
            // alignment="LeftAligned" displayFormat="Decimal".
            StringBuilder formatStringBuilder = new StringBuilder();
            formatStringBuilder.Append("<Format length=\"");
            formatStringBuilder.Append(Length);
            formatStringBuilder.Append("\" formatTypeInfo=\"");
            formatStringBuilder.Append(this.FieldFormatType);
            formatStringBuilder.Append("\" zeroPadding=\"");
            formatStringBuilder.Append(ZeroPadding);
            formatStringBuilder.Append("\" precision=\"");
            formatStringBuilder.Append(Precision);
            formatStringBuilder.Append("\" alignment=\"");
            formatStringBuilder.Append(this.Alignment.ToString());
            formatStringBuilder.Append("\" displayFormat=\"");
            formatStringBuilder.Append(DisplayFormat.ToString());
            formatStringBuilder.Append("\" />");
            return formatStringBuilder.ToString();
        }

        /// <inheritdoc />
        public override IDictionary<string, object> GetPropertyNamesAndTypes()
        {
            // Despite the method name, each entry holds the current value, boxed, under the same
            // key SetPropertyValues reads.
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("DisplayFormat", DisplayFormat);
            result.Add("Length", Length);
            result.Add("Precision", Precision);
            result.Add("Alignment", this.Alignment);
            result.Add("ZeroPadding", ZeroPadding);

            return result;
        }

        /// <inheritdoc />
        public override void SetPropertyValues(IDictionary<string, string> values)
        {
            // values must not be null. A missing key leaves its property unchanged. Keys apply in
            // order with no rollback, so if Alignment fails to parse, DisplayFormat, Length and
            // Precision have already changed.
            string strValue;

            if (values.TryGetValue("DisplayFormat", out strValue))
            {
                // Enum.Parse is case-sensitive here, also accepts numeric strings, and throws on
                // null, empty or unknown names.
                DisplayFormat = (AnalogAlarmParameterDisplayFormats)Enum.Parse(typeof(AnalogAlarmParameterDisplayFormats), strValue);
            }

            int intValue;
            if (values.TryGetValue("Length", out strValue) && int.TryParse(strValue, out intValue))
            {
                Length = intValue;
            }

            if (values.TryGetValue("Precision", out strValue))
            {
                // Unlike Length, a failed parse writes 0 straight into the field, bypassing the
                // setter. A bad string therefore resets precision instead of keeping it.
                int.TryParse(strValue, out m_Precision);
            }

            if (values.TryGetValue("Alignment", out strValue))
            {
                Alignment = (Alignment)Enum.Parse(typeof(Alignment), strValue);
            }

            if (values.TryGetValue("ZeroPadding", out strValue))
            {
                // bool.TryParse ignores case, so the "True"/"False" from GetFormat round-trips.
                // Any other text sets false.
                bool.TryParse(strValue, out m_ZeroPadding);
            }
        }
    }
}
