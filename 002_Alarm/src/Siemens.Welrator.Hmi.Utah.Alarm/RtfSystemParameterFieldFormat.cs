using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;
using Siemens.Automation.Basics;
using System.Text;
using System.Collections.Generic;
using System.Resources;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// This interface represents the RT field format for the system parameter field.
    /// </summary>
    public interface IRtSystemParameterFieldFormat : IRtFieldFormat
    {
        /// <summary>
        /// Gets and Sets the System parameters like language
        /// </summary>
        SystemParameters SystemParameter { get; set; }        
    }

    /// <summary>
    /// System Parameter field format class
    /// </summary>
    /// <remarks>
    /// SystemParameter - holds the system paramter that has to be displayed; default is none
    /// </remarks>
    public class RtSystemParameterFieldFormat : RtFieldFormat, IRtSystemParameterFieldFormat
    {        
        /// <inheritdoc />
        public SystemParameters SystemParameter
        {
            get
            {
                return m_SystemParameter;
            }
            set
            {
                m_SystemParameter = value;
            }
        }
        /// <summary>
        /// Without an initializer, a new instance holds default(SystemParameters), the member with
        /// value 0.
        /// </summary>
        private SystemParameters m_SystemParameter;

        /// <summary>
        /// Initializes a new instance of <see cref="RtSystemParameterFieldFormat"/> class.
        /// </summary>
        public RtSystemParameterFieldFormat()
        {
            // Length is not set here, and GetFormat never writes it. Only the system parameter and
            // the type info reach the format string.
            m_ResourceManager = new ResourceManager(this.GetType());
        }

        /// <inheritdoc />
        public override string GetFormat()
        {
            StringBuilder formatStringBuilder = new StringBuilder();
            formatStringBuilder.Append("<Format systemParameter=\"");
            formatStringBuilder.Append(SystemParameter.ToString());
            formatStringBuilder.Append("\" formatTypeInfo=\"");
            formatStringBuilder.Append(this.FieldFormatType);
            formatStringBuilder.Append("\" />");
            return formatStringBuilder.ToString();
        }

        /// <inheritdoc />
        public override IDictionary<string, object> GetPropertyNamesAndTypes()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("SystemParameter", SystemParameter);            
            return result;
        }

        /// <inheritdoc />
        public override void SetPropertyValues(IDictionary<string, string> values)
        {
            // values must not be null. A missing key leaves the current parameter unchanged.
            string strValue;

            if (values.TryGetValue("SystemParameter", out strValue))
            {
                // Enum.Parse is case-sensitive here and throws on an empty or unknown name.
                SystemParameter = (SystemParameters)Enum.Parse(typeof(SystemParameters), strValue);
            }            
        }
    }
}
