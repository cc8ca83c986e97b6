/*
 * Describes the format of a text-list field with one setting, Length. GetFormat writes Length and
 * FieldFormatType into a self-closing Format element, GetPropertyNamesAndTypes offers Length for
 * editing, and SetPropertyValues reads it back from strings.
 */
using System.Text;
using System.Collections.Generic;
using System.Resources;

using Siemens.Automation.CommonServices.Rtf.FieldInfo;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class RtTextListFieldFormat : RtFieldFormat, IRtTextListFieldFormat
    {
        #region Public Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RtTextListFieldFormat()
            : base()
        {
            Length = 5; //by default the length is 5 to see the symbol out of any Font.

            // The resource manager is built for this type, so resources are looked up under its
            // own name.
            m_ResourceManager = new ResourceManager(GetType());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// GetFormat
        /// </summary>
        /// <returns></returns>
        public override string GetFormat()
        {
            // With Length 5 the result is a Format element with length="5" and formatTypeInfo
            // holding FieldFormatType as it stands.
            StringBuilder sb = new StringBuilder();
            sb.Append("<Format");
            sb.Append(" length=\"");
            sb.Append(Length);
            sb.Append("\"");
            sb.Append(" formatTypeInfo=\"");
            sb.Append(FieldFormatType);
            sb.Append("\"");            
            sb.Append(" />");
            return sb.ToString();
        }

        /// <summary>
        /// GetPropertyNamesAndTypes
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, object> GetPropertyNamesAndTypes()
        {
            IDictionary<string, object> propertyNamesAndTypes = new Dictionary<string, object>();
            propertyNamesAndTypes.Add("Length", Length);

            return propertyNamesAndTypes;
        }

        /// <summary>
        /// SetPropertyValues
        /// </summary>
        /// <param name="values"></param>
        public override void SetPropertyValues(IDictionary<string, string> values)
        {
            string tempLength;
            int length;
            // A missing key or a value that does not parse as an integer leaves Length unchanged.
            // "12" sets it to 12 and "-1" sets it to -1, since no range is checked.
            if (values.TryGetValue("Length", out tempLength) && int.TryParse(tempLength, out length))
            {
                Length = length;
            }
        }

        #endregion        
    }
}
