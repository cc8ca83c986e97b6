/*
 * Describes a tag field in formatted alarm text whose reference points at an analog alarm's
 * process value, and turns it into an XML fragment and back. The constructor sets the field type,
 * the editor type, the link list and a default RtAnalogAlarmParameterFieldFormat.
 * SerializeFieldInfo writes a SpecFTI element holding SpecFT, one Link and the format's own Format
 * element. ReadData walks such text back, filling the link list from Link and the existing format
 * object from Format.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{    
    /// <summary>
    /// Implementation of the additional field info for parameter field.
    /// </summary>
    public sealed class AnalogAlarmParameterFieldInfo : ReferenceFieldInfo, Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo
    {
        /// <summary>
        /// Initializes a new instance of <see cref="AnalogAlarmParameterFieldInfo"/>.
        /// </summary>        
        private AnalogAlarmParameterFieldInfo()
            : base()
        {
            // The ResourceManager looks up resources under this type's full name in its assembly;
            // if no string named tag exists there, GetString returns null and FieldType is null.
            ResourceManager resourceManager = new ResourceManager(this.GetType());
            FieldType = resourceManager.GetString("tag");
            FieldTypeInfo = this.GetType().FullName;
            // Assembly-qualified name in the form type, assembly; it is only stored as text here,
            // and nothing in this class loads it.
            EditorType = "Siemens.Welrator.Hmi.Utah.Alarm.RtfAnalogAlarmParameterAddedValueDialog, Siemens.Welrator.Hmi.Alarm.Snapin.Scan";
            // This link list's Initialize registers a ProcessValueTagName entry with
            // .Alarm.HmiProcessValue, where ParameterFieldInfo's list uses .Tag.HmiTag.
            ReferenceLinkList = new AnalogAlarmParameterReferenceLinkList();
            // ReadFormatObject casts and fills this very instance, so a format object of another
            // type makes that cast throw InvalidCastException.
            FieldFormat = new RtAnalogAlarmParameterFieldFormat();
        }

        /// <summary>
        /// Reads the data from the file.
        /// </summary>
        /// <param name="addedValue">The text which holds the Serialized data.</param>
        public override void ReadData(string addedValue)
        {
            string fieldFormat  = string.Empty;

            string specFTNodeName   = string.Empty;
            string linkNodeName     = string.Empty;
            string formatNodeName   = string.Empty;

            // A null text leaves the link list and the format object as they are.
            if (addedValue != null)
            {
                using (XmlTextReader xmlReader = new XmlTextReader(new StringReader(addedValue)))
                {
                    // With no resolver, the reader does not fetch any external DTD or entity that
                    // the text refers to.
                    xmlReader.XmlResolver = null;
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Names are matched case-sensitively, and SpecFTI, SpecFT and any
                            // other element pass without effect, so FieldTypeInfo is never taken
                            // from the text. A later Link or Format element overwrites what an
                            // earlier one set.
                            switch (xmlReader.Name)
                            {
                                case "Link":
                                    if (linkNodeName != null)
                                    {
                                        ReadParameterFieldInfoProperties(xmlReader);
                                    }
                                    break;

                                case "Format":
                                    // The attribute is passed on as it is, so a missing
                                    // formatTypeInfo sets FieldFormatType to null.
                                    fieldFormat = xmlReader.GetAttribute("formatTypeInfo");
                                    ReadFormatObject(fieldFormat, xmlReader, this);
                                    break;
                            }
                        }
                    }
                }
            }
        }
       
        /// <inheritdoc/>
        public override string ClassName
        {
            get
            {
                return this.GetType().FullName;
            }
        }

        /// <inheritdoc/>
        public override IDlc Clone(IWorkingContext workingContext)
        {
            // The context is stored on this object. The returned instance comes from the private
            // constructor, so it carries only the default link list and format, none of the values
            // read into this one.
            PEWorkingContext = workingContext;
            AnalogAlarmParameterFieldInfo returnObject = new AnalogAlarmParameterFieldInfo();
            return returnObject;
        }
        
        /// <inheritdoc/>
        protected override string SerializeFieldInfo(bool forUI)
        {
            StringBuilder fieldInfoXml = new StringBuilder();

            fieldInfoXml.Append("<");
            fieldInfoXml.Append("SpecFTI");
            fieldInfoXml.Append(">");

            fieldInfoXml.Append("<");
            fieldInfoXml.Append("SpecFT");
            fieldInfoXml.Append(">");
            fieldInfoXml.Append(FieldTypeInfo);
            fieldInfoXml.Append("</");
            fieldInfoXml.Append("SpecFT");
            fieldInfoXml.Append(">");

            fieldInfoXml.Append("<");
            fieldInfoXml.Append("Link");

            // objId is written only for UI output, and only when GetObjectId is not the empty
            // string; index and propertyToDisplay are always written.
            if (forUI)
            {
                //associated object Id will be required only for UI population.
                if (string.Empty != ReferenceLinkList.GetObjectId())
                {
                    fieldInfoXml.Append(" objId=\"");
                    fieldInfoXml.Append(ReferenceLinkList.GetObjectId());
                    fieldInfoXml.Append("\"");
                }
            }
            fieldInfoXml.Append(" index=\"");
            fieldInfoXml.Append(ReferenceLinkList.GetIndex());
            fieldInfoXml.Append("\"");

            fieldInfoXml.Append(" propertyToDisplay=\"");
            fieldInfoXml.Append(base.ReferenceLinkList.GetPropertyToDisplay());
            fieldInfoXml.Append("\"");

            // With forUI false, index 2 and property Name, this gives <Link index="2"
            // propertyToDisplay="Name" />.
            fieldInfoXml.Append(" />");

            if (this.FieldFormat != null)
            {
                fieldInfoXml.Append(this.FieldFormat.GetFormat());
            }

            fieldInfoXml.Append("</");
            fieldInfoXml.Append("SpecFTI");
            fieldInfoXml.Append(">");

            return fieldInfoXml.ToString();
        }

        /************************************************************************/
        /*                       Private Methods                                */
        /************************************************************************/

        /// <summary>
        /// Reads the parameter field info properties.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        private void ReadParameterFieldInfoProperties(XmlReader xmlReader)
        {
            int index = -1;
            string value = xmlReader.GetAttribute("index");
            // TryParse sets index to 0 when the attribute is missing or not an integer, so the
            // link list then receives 0.
            int.TryParse(value, out index);
            ReferenceLinkList.SetIndex(index);

            ReferenceLinkList.SetObjectId(xmlReader.GetAttribute("objId"));
            ReferenceLinkList.SetPropertyToDisplay(xmlReader.GetAttribute("propertyToDisplay"));
        }

        /// <summary>
        /// Reads format object based on infomation provided in format type.
        /// </summary>
        /// <param name="formatTypeInfo">String value which contains the format type information.</param>
        /// <param name="xmlReader">XmlTextReader</param>
        /// <param name="parameterFieldInfo">ParameterFieldInfo object</param>
        private void ReadFormatObject(string formatTypeInfo, XmlReader xmlReader, AnalogAlarmParameterFieldInfo parameterFieldInfo)
        {
            // The owned format object is filled in place, so any attribute that fails to parse
            // keeps its earlier value.
            RtAnalogAlarmParameterFieldFormat rtAnalogAlarmfieldFormat = (RtAnalogAlarmParameterFieldFormat)parameterFieldInfo.FieldFormat;
            rtAnalogAlarmfieldFormat.FieldFormatType = formatTypeInfo;

            int length = -1;
            string lengthString = xmlReader.GetAttribute("length");
             
            // length and precision change only when their attribute parses as an integer.
            // zeroPadding accepts True or False in any letter case, which matches the text
            // GetFormat writes for a bool.
            if(int.TryParse(lengthString, out length))
            {
                rtAnalogAlarmfieldFormat.Length = length;
            }

            bool zeroPadding = false;
            string zeroPaddingString = xmlReader.GetAttribute("zeroPadding");

            if (Boolean.TryParse(zeroPaddingString, out zeroPadding))
            {
                rtAnalogAlarmfieldFormat.ZeroPadding = zeroPadding;
            }

            length = -1;
            string precisionString = xmlReader.GetAttribute("precision");
            if (int.TryParse(precisionString, out length))
            {
                rtAnalogAlarmfieldFormat.Precision = length;
            }

            string alignmentString= xmlReader.GetAttribute("alignment");
            // Enum.Parse is case-sensitive here. It throws ArgumentNullException for a missing
            // attribute and ArgumentException for an unknown name. Names written by GetFormat
            // through ToString, such as LeftAligned, parse back unchanged.
            rtAnalogAlarmfieldFormat.Alignment = (Alignment)Enum.Parse(typeof(Alignment), alignmentString);

            string displayFormatString = xmlReader.GetAttribute("displayFormat");
            rtAnalogAlarmfieldFormat.DisplayFormat = (AnalogAlarmParameterDisplayFormats)Enum.Parse(typeof(AnalogAlarmParameterDisplayFormats), displayFormatString);
        }
    }

}
