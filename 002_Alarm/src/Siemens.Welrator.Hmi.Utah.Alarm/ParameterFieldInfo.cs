/*
 * Describes a tag field in formatted alarm text whose reference points at an HMI tag, and turns it
 * into an XML fragment and back. It also checks whether the tag bound to the owning process value
 * has a data type that fits the chosen display format. The constructor installs a
 * ParameterReferenceLinkList and an RtParameterFieldFormat, and ReadData fills both from the Link
 * and Format elements that SerializeFieldInfo writes. IsValid first defers to the base check, then
 * picks one of six static data type lists by the format's DisplayFormat and hands it to
 * DataTypeHelper with the tag's handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Resources;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{    
    /// <summary>
    /// Implementation of the additional field info for parameter field.
    /// </summary>
    public sealed class ParameterFieldInfo : ReferenceFieldInfo, Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo
    {
        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is decimal.
        /// </summary> 
        public static readonly InternalDataTypes[] ValidDataTypesForTagDecimal = new InternalDataTypes[] { InternalDataTypes.Unsigned16,
                                                                                                           InternalDataTypes.Unsigned32,
                                                                                                           InternalDataTypes.Unsigned64,
                                                                                                           InternalDataTypes.Unsigned8,
                                                                                                           InternalDataTypes.Integer16,
                                                                                                           InternalDataTypes.Integer32,
                                                                                                           InternalDataTypes.Integer64,
                                                                                                           InternalDataTypes.Integer8,
                                                                                                           InternalDataTypes.BcdCounterHi,
                                                                                                           InternalDataTypes.BcdCounterLo,
                                                                                                           InternalDataTypes.Integer,
                                                                                                           InternalDataTypes.Float,
                                                                                                           InternalDataTypes.Double,
                                                                                                           InternalDataTypes.Timer };

        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is floating point.
        /// </summary> 
        public static readonly InternalDataTypes[] ValidDataTypesForTagFloatingPoint = new InternalDataTypes[] { InternalDataTypes.Unsigned16,
                                                                                                                 InternalDataTypes.Unsigned32,
                                                                                                                 InternalDataTypes.Unsigned64,
                                                                                                                 InternalDataTypes.Unsigned8,
                                                                                                                 InternalDataTypes.Integer16,
                                                                                                                 InternalDataTypes.Integer32,
                                                                                                                 InternalDataTypes.Integer64,
                                                                                                                 InternalDataTypes.Integer8,
                                                                                                                 InternalDataTypes.BcdCounterHi,
                                                                                                                 InternalDataTypes.BcdCounterLo,
                                                                                                                 InternalDataTypes.Integer,
                                                                                                                 InternalDataTypes.Float,
                                                                                                                 InternalDataTypes.Double,
                                                                                                                 InternalDataTypes.Timer }; 

        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is hexa-decimal.
        /// </summary>                                                                                                                 
        public static readonly InternalDataTypes[] ValidDataTypesForTagHexaDecimal = new InternalDataTypes[] { InternalDataTypes.Unsigned16,
                                                                                                                InternalDataTypes.Unsigned32,
                                                                                                                InternalDataTypes.Unsigned64,
                                                                                                                InternalDataTypes.Unsigned8,
                                                                                                                InternalDataTypes.Integer16,
                                                                                                                InternalDataTypes.Integer32,
                                                                                                                InternalDataTypes.BcdCounterHi,
                                                                                                                InternalDataTypes.BcdCounterLo,
                                                                                                                InternalDataTypes.Integer,
                                                                                                                InternalDataTypes.Float,
                                                                                                                InternalDataTypes.Double,
                                                                                                                InternalDataTypes.Timer };

        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is octal.
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagOctal = new InternalDataTypes[] { InternalDataTypes.Unsigned16,
                                                                                                         InternalDataTypes.Unsigned32,
                                                                                                         InternalDataTypes.Unsigned64,
                                                                                                         InternalDataTypes.Unsigned8,
                                                                                                         InternalDataTypes.Integer16,
                                                                                                         InternalDataTypes.Integer32,
                                                                                                         InternalDataTypes.BcdCounterHi,
                                                                                                         InternalDataTypes.BcdCounterLo,
                                                                                                         InternalDataTypes.Integer,
                                                                                                         InternalDataTypes.Float,
                                                                                                         InternalDataTypes.Double,
                                                                                                         InternalDataTypes.Timer };

        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is Binary.
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagBinary = new InternalDataTypes[] { InternalDataTypes.Unsigned16,
                                                                                                          InternalDataTypes.Unsigned32,
                                                                                                          InternalDataTypes.Unsigned64,
                                                                                                          InternalDataTypes.Unsigned8,
                                                                                                          InternalDataTypes.Integer16,
                                                                                                          InternalDataTypes.Integer32,
                                                                                                          InternalDataTypes.BcdCounterHi,
                                                                                                          InternalDataTypes.BcdCounterLo, 
                                                                                                          InternalDataTypes.Integer,
                                                                                                          InternalDataTypes.SByte,
                                                                                                          InternalDataTypes.Byte,
                                                                                                          InternalDataTypes.Boolean };

        /// <summary>
        /// The collection of data types <see cref="IHmiProcessValue.ProcessValueTag"/> can be bound to when the Display format is Text.
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagText = new InternalDataTypes[] { InternalDataTypes.String,
                                                                                                        InternalDataTypes.WString };

        /// <summary>
        /// Initializes a new instance of <see cref="ParameterFieldInfo"/>.
        /// </summary>        
        private ParameterFieldInfo()
            : base()
        {
            // Resources are looked up under this type's full name in its assembly; if no string
            // named tag exists there, GetString returns null and FieldType is null.
            ResourceManager resourceManager = new ResourceManager(this.GetType());
            FieldType = resourceManager.GetString("tag");
            FieldTypeInfo = this.GetType().FullName;
            // Assembly-qualified name in the form type, assembly; it is only stored as text here,
            // and nothing in this class loads it.
            EditorType = "Siemens.Welrator.Hmi.Utah.Alarm.RtfParameterAddedValueDialog, Siemens.Welrator.Hmi.Alarm.Snapin.Scan";
            // This list's Initialize registers a ProcessValueTagName entry with .Tag.HmiTag, where
            // AnalogAlarmParameterFieldInfo's list uses .Alarm.HmiProcessValue.
            ReferenceLinkList = new ParameterReferenceLinkList();
            // ReadFormatObject casts this object to RtParameterFieldFormat, and IsValid casts it
            // to IRtParameterFieldFormat. A format object of another type makes those casts throw
            // InvalidCastException.
            FieldFormat = new RtParameterFieldFormat();
        }

        /// <inheritdoc/>
        public override void ReadData(string addedValue)
        {
            string fieldFormat = string.Empty;

            string specFTNodeName = string.Empty;
            string linkNodeName = string.Empty;
            string formatNodeName = string.Empty;

            // A null text leaves the link list and the format object untouched.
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
                            // Element names are matched case-sensitively, and SpecFTI, SpecFT and
                            // anything else are passed over, so FieldTypeInfo is never read back
                            // from the text. Repeated Link or Format elements overwrite earlier
                            // ones.
                            switch (xmlReader.Name)
                            {
                                case "Link":
                                    if (linkNodeName != null)
                                    {
                                        ReadParameterFieldInfoProperties(xmlReader);
                                    }
                                    break;

                                case "Format":
                                    // A missing formatTypeInfo attribute comes back as null and is
                                    // stored as the FieldFormatType.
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
            // The context is stored on this object, not on the new one. The returned instance is
            // built by the private constructor, so it holds default settings and none of the link
            // or format values read into this object.
            PEWorkingContext = workingContext;
            ParameterFieldInfo returnObject = new ParameterFieldInfo();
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
            // objId is emitted only for UI output and only when the link list's object id is not
            // the empty string; index and propertyToDisplay are emitted in every case.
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

            // With forUI false, index 2 and property Name, the element reads <Link index="2"
            // propertyToDisplay="Name" />.
            fieldInfoXml.Append(" />");

            // For a fresh format this appends <Format length="0" formatTypeInfo="…"
            // zeroPadding="False" precision="0" alignment="LeftAligned" displayFormat="Decimal"
            // />, using the same attribute names that ReadFormatObject reads back.
            if (this.FieldFormat != null)
            {
                fieldInfoXml.Append(this.FieldFormat.GetFormat());
            }

            // Closing SpecFTI gives the fragment a single root, which is what lets ReadData's
            // XmlTextReader walk it.
            fieldInfoXml.Append("</");
            fieldInfoXml.Append("SpecFTI");
            fieldInfoXml.Append(">");

            return fieldInfoXml.ToString();
        }

        /// <inheritdoc/>
        public override bool IsValid(out MultiLanguageString invalidReason, IList<ICoreObject> valueToValidate)
        {        
            // The base check runs first and alone fills invalidReason. If it fails, false is
            // returned with that reason. Failures found further down also return false but leave
            // invalidReason as the base set it.
            bool isTagTypeValid = base.IsValid(out invalidReason);
            if (isTagTypeValid)
            {
                // Reset so that every path that does not reach a matching data type list reports
                // invalid; a null or empty valueToValidate, for instance, returns false.
                isTagTypeValid = false;
                if (valueToValidate != null && valueToValidate.Count > 0)
                {
                    // Only the first core object is inspected, and further entries are ignored. If
                    // it does not resolve to an IHmiProcessValue, the result stays false.
                    IHmiProcessValue parentObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(valueToValidate[0]) as IHmiProcessValue;

                    if (parentObject != null)
                    {
                        HmiObjectHandle processValueTagHandle = parentObject.ProcessValueTag;
                        // The && order matters: emptiness is checked before CoreObject is read.
                        // The tag must then not be a type reference, and its HmiType must equal
                        // TypeResolver.Tag; failing any of these leaves the result false.
                        if (!HmiObjectHandle.IsNullOrEmpty(processValueTagHandle) && !processValueTagHandle.CoreObject.IsTRef &&
                            processValueTagHandle.HmiType.Equals(TypeResolver.Tag))
                        {//parentObject as IHmiTag->fails for tRef[IHmiTag], that's why managing in this way.
                         
                            // DisplayFormat comes from the format object that ReadFormatObject or
                            // SetPropertyValues filled, so the same tag can pass under one display
                            // format and fail under another.
                            switch (((IRtParameterFieldFormat)FieldFormat).DisplayFormat)
                            {
                                // Binary allows 12 types: Unsigned8 to Unsigned64, Integer16,
                                // Integer32, both BCD counters, Integer, SByte, Byte and Boolean.
                                // A Float, Double, Timer, Integer8 or Integer64 tag fails here.
                                case ParameterDisplayFormats.Binary:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagBinary);
                                    break;

                                // The Decimal and FloatingPoint lists hold the same 14 entries.
                                // These are all signed and unsigned 8 to 64-bit integers, both BCD
                                // counters, Integer, Float, Double and Timer, so a tag valid for
                                // one is valid for the other.
                                case ParameterDisplayFormats.Decimal:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagDecimal);
                                    break;

                                case ParameterDisplayFormats.FloatingPoint:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagFloatingPoint);
                                    break;

                                // The HexaDecimal and Octal lists share 12 entries, which are the
                                // decimal list without Integer8 and Integer64. An Integer64 tag is
                                // rejected under both formats.
                                case ParameterDisplayFormats.HexaDecimal:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagHexaDecimal);
                                    break;

                                case ParameterDisplayFormats.Octal:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagOctal);
                                    break;

                                // Every display format not matched above is checked against the
                                // two-entry String and WString list, so any numeric tag fails in
                                // this branch.
                                default:
                                    isTagTypeValid = DataTypeHelper.IsMasterDataTypeValid(processValueTagHandle, ValidDataTypesForTagText);
                                    break;
                            }
                        }
                    }
                }
            }
            // True only when the base check passed, a plain tag was bound, and DataTypeHelper
            // accepted its data type for the selected list.
            return isTagTypeValid;
        }

        /************************************************************************/
        /*                       Private Methods                                */
        /************************************************************************/
        #region Private Methods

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

            // GetAttribute returns null for an absent attribute, and such nulls are handed to the
            // link list as they are.
            ReferenceLinkList.SetObjectId(xmlReader.GetAttribute("objId"));
            ReferenceLinkList.SetPropertyToDisplay(xmlReader.GetAttribute("propertyToDisplay"));
        }

        /// <summary>
        /// Reads format object based on infomation provided in format type.
        /// </summary>
        /// <param name="formatTypeInfo">String value which contains the format type information.</param>
        /// <param name="xmlReader">XmlTextReader</param>
        /// <param name="parameterFieldInfo">ParameterFieldInfo object</param>
        private void ReadFormatObject(string formatTypeInfo, XmlReader xmlReader, ParameterFieldInfo parameterFieldInfo)
        {
            // The format object owned since construction is updated in place, so attributes that
            // fail to parse keep their earlier values.
            RtParameterFieldFormat rtParameterfieldFormat = (RtParameterFieldFormat)parameterFieldInfo.FieldFormat;
            rtParameterfieldFormat.FieldFormatType = formatTypeInfo;

            int length = -1;
            string lengthString = xmlReader.GetAttribute("length");
             
            // length and precision are assigned only when their text parses as an integer; for
            // example, precision="abc" leaves Precision unchanged.
            if(int.TryParse(lengthString, out length))
            {
                rtParameterfieldFormat.Length = length;
            }

            bool zeroPadding = false;
            string zeroPaddingString = xmlReader.GetAttribute("zeroPadding");

            // Boolean.TryParse ignores letter case, so the False or True text that GetFormat
            // writes for a bool reads back correctly.
            if (Boolean.TryParse(zeroPaddingString, out zeroPadding))
            {
                rtParameterfieldFormat.ZeroPadding = zeroPadding;
            }

            length = -1;
            string precisionString = xmlReader.GetAttribute("precision");
            if (int.TryParse(precisionString, out length))
            {
                rtParameterfieldFormat.Precision = length;
            }

            string alignmentString= xmlReader.GetAttribute("alignment");
            // Enum.Parse is case-sensitive here. It throws ArgumentNullException when the
            // attribute is absent and ArgumentException for an unknown name, such as leftaligned
            // instead of LeftAligned.
            rtParameterfieldFormat.Alignment = (Alignment)Enum.Parse(typeof(Alignment), alignmentString);

            string displayFormatString = xmlReader.GetAttribute("displayFormat");
            // The parsed value is the DisplayFormat that IsValid later uses to choose its data
            // type list.
            rtParameterfieldFormat.DisplayFormat = (ParameterDisplayFormats)Enum.Parse(typeof(ParameterDisplayFormats), displayFormatString);
        }
        #endregion Private Methods
    }

}
