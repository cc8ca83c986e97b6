/*
 * Represents a tag field in formatted text, linked to one process-value tag. The constructor sets
 * a localized field type, the editor type, a TagReferenceLinkList with one link and an
 * RtTagFieldFormat. ReadData fills the link and format from Link and Format elements, and
 * SerializeFieldInfo writes them back inside SpecFTI. IsValid accepts only a first object whose
 * process-value tag is a plain, non-array tag of a data type allowed for the display format. The
 * static arrays hold those types: decimal accepts the floating types and hexadecimal does not, and
 * only binary accepts BoolHighToLow, BoolLowToHigh and BoolToggle.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Resources;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Tag;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// TagFieldInfo
    /// </summary>
    public sealed class TagFieldInfo : ReferenceFieldInfo, Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo
    {
        /// <summary>
        /// The valid data types for a tag decimal link
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagDecimal =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger32,

            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Floating32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Floating64,

            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcByte,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcWord,
            
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Bool,

            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcDateTimeByte8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger64,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger64
        };

        /// <summary>
        /// The valid data types for a tag hexadecimal link
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagHexaDecimal =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcByte,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcWord,
            
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Bool,

            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcDateTimeByte8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger64,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger64
        };

        /// <summary>
        /// The valid data types for a tag binary link
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagBinary =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcByte,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcWord,
        
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Bool,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.BoolHighToLow,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.BoolLowToHigh,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.BoolToggle
        };

        /// <summary>
        /// The valid data types for a tag text link
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTagText =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Char,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.WChar,
        };

        /// <summary>
        /// The valid data types for a tag text link if the tag is an array
        /// </summary>
        public static readonly InternalDataTypes[] ValidArrayDataTypesForTagText =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger16,
        };

        #region Construction

        /// <summary>
        /// Private, so each instance starts with exactly the defaults set here.
        /// </summary>
        TagFieldInfo()
        {
            ResourceManager resourceManager = new ResourceManager(GetType());

            // FieldType is the resource string stored under the key "tag" for this type rather
            // than a fixed literal.
            FieldType = resourceManager.GetString("tag");
            FieldTypeInfo = GetType().FullName;
            EditorType = "Siemens.Welrator.Hmi.Utah.Alarm.RtfTagAddedValueDialog, Siemens.Welrator.Hmi.Alarm.Snapin.Scan";
            // Initialize of this link list adds a single link, so the methods below use the
            // link-list overloads that take no slot number.
            ReferenceLinkList = new TagReferenceLinkList();

            FieldFormat = new RtTagFieldFormat();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ReadData
        /// </summary>
        /// <param name="addedValue"></param>
        public override void ReadData(string addedValue)
        {
            string propertyToDisplay = string.Empty;
            string textStyleInfo = string.Empty;

            XmlTextReader xmlReader = null;
            if (addedValue != null)
            {
                try
                {
                    xmlReader = new XmlTextReader(new StringReader(addedValue));
                    xmlReader.XmlResolver = null;
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            switch (xmlReader.Name)
                            {
                                // Each Link element rewrites the one link, so with several Link
                                // elements the last one wins.
                                case "Link":
                                    {
                                        if (propertyToDisplay == null)
                                        {
                                            break;
                                        }
                                        ReadTagFieldInfoProperties(xmlReader);
                                        break;
                                    }
                                case "Format":
                                    {
                                        // formatTypeInfo is read here and stored on the format
                                        // before displayFormat and length are parsed in
                                        // ReadFormatObject.
                                        textStyleInfo = xmlReader.GetAttribute("formatTypeInfo");
                                        ReadFormatObject(textStyleInfo, xmlReader, this);

                                        break;
                                    }
                            }
                        }
                    }
                }
                finally
                {
                    if (xmlReader != null)
                    {
                        xmlReader.Close();
                        xmlReader = null;
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// ClassName
        /// </summary>
        public override string ClassName
        {
            get { return GetType().FullName; }
        }

        #endregion

        #region IDlc Interface

        /// <summary>
        /// Clone
        /// </summary>
        /// <param name="workingContext"></param>
        /// <returns></returns>
        public override IDlc Clone(IWorkingContext workingContext)
        {
            // The context goes to this instance. The returned clone carries only constructor
            // defaults, and links and format read into this instance are not copied.
            PEWorkingContext = workingContext;
            TagFieldInfo tagFieldInfo = new TagFieldInfo();
            return tagFieldInfo;
        }

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// SerializeFieldInfo
        /// </summary>
        /// <param name="forUI"></param>
        /// <returns></returns>
        protected override string SerializeFieldInfo(bool forUI)
        {
            StringBuilder sb = new StringBuilder();

            // Example for stored data with link index -1 and display property ProcessValueTagName:
            // a SpecFTI element holding the SpecFT type name, a Link element with index="-1" and
            // propertyToDisplay="ProcessValueTagName", then the Format element.
            sb.Append("<");
            sb.Append("SpecFTI");
            sb.Append(">");
            {
                sb.Append("<");
                sb.Append("SpecFT");
                sb.Append(">");
                sb.Append(FieldTypeInfo);
                sb.Append("</");
                sb.Append("SpecFT");
                sb.Append(">");

                sb.Append("<");
                sb.Append("Link");
                // The object id is written only for the UI and only when it is not empty. Stored
                // text therefore carries just the index and display property, and on reading,
                // ReadTagFieldInfoProperties passes null from the missing objId attribute to
                // SetObjectId.
                if (forUI && string.Empty != ReferenceLinkList.GetObjectId())
                {
                    sb.Append(" objId=\"");
                    sb.Append(ReferenceLinkList.GetObjectId());
                    sb.Append("\"");
                }

                sb.Append(" index=\"");
                sb.Append(ReferenceLinkList.GetIndex());
                sb.Append("\"");
                sb.Append(" propertyToDisplay=\"");
                sb.Append(ReferenceLinkList.GetPropertyToDisplay());
                sb.Append("\"");
                sb.Append(" />");
                
                if (FieldFormat != null)
                {
                    sb.Append(FieldFormat.GetFormat());
                }
            }
            sb.Append("</");
            sb.Append("SpecFTI");
            sb.Append(">");

            return sb.ToString();
        }

        /// <summary>
        /// IsValid
        /// </summary>
        /// <param name="invalidReason"></param>
        /// <param name="valueToValidate"></param>
        /// <returns></returns>
        public override bool IsValid(out MultiLanguageString invalidReason, IList<ICoreObject> valueToValidate)
        {
            // The base check runs first and its invalidReason is returned as is; none of the
            // checks below set a reason of their own.
            bool isValid = base.IsValid(out invalidReason);

            if (isValid)
            {
                isValid = false;
                // A null or empty list fails; only the first object is inspected and any further
                // objects are ignored.
                if (valueToValidate != null && valueToValidate.Count > 0)
                {
                    IHmiProcessValue iHmiProcessValue = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(valueToValidate[0]) as IHmiProcessValue;
                    if (iHmiProcessValue != null)
                    {
                        HmiObjectHandle processValueTag = iHmiProcessValue.ProcessValueTag;
                        // The tag handle must be set, must not be a TRef core object and must
                        // resolve to TypeResolver.Tag; a handle of any other type fails.
                        if (!HmiObjectHandle.IsNullOrEmpty(processValueTag) && !processValueTag.CoreObject.IsTRef && processValueTag.HmiType.Equals(TypeResolver.Tag))
                        {
                            IHmiTag iHmiTag = (IHmiTag)processValueTag.GetHmiBaseObject();
                            // Array elements are rejected before the data type is checked.
                            isValid = !iHmiTag.IsArrayElement;
                            if (isValid)
                            {
                                // The display format picks the list of allowed types: a Floating32
                                // tag passes with Decimal but fails with Hex or Binary. Any other
                                // display format falls back to ValidDataTypesForTagText, which
                                // holds only Char and WChar, and uses the two-argument overload of
                                // IsMasterDataTypeValid.
                                switch (((IRtTagFieldFormat)this.FieldFormat).DisplayFormat)
                                {
                                    case DisplayFormats.Binary:
                                        isValid = DataTypeHelper.IsMasterDataTypeValid(processValueTag, TagFieldInfo.ValidDataTypesForTagBinary, false);
                                        break;
                                    case DisplayFormats.Decimal:
                                        isValid = DataTypeHelper.IsMasterDataTypeValid(processValueTag, TagFieldInfo.ValidDataTypesForTagDecimal, false);
                                        break;
                                    case DisplayFormats.Hex:
                                        isValid = DataTypeHelper.IsMasterDataTypeValid(processValueTag, TagFieldInfo.ValidDataTypesForTagHexaDecimal, false);
                                        break;
                                    default:
                                        isValid = DataTypeHelper.IsMasterDataTypeValid(processValueTag, TagFieldInfo.ValidDataTypesForTagText);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return isValid;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// ReadTagFieldInfoProperties
        /// </summary>
        /// <param name="xmlReader"></param>
        private void ReadTagFieldInfoProperties(XmlReader xmlReader)
        {
            // Int32.TryParse sets index to 0 when the attribute is missing or not numeric, so the
            // -1 starting value never survives and such a link gets index 0.
            int index = -1;
            string tempIndex = xmlReader.GetAttribute("index");
            Int32.TryParse(tempIndex, out index);

            ReferenceLinkList.SetIndex(index);
            // Missing objId or propertyToDisplay attributes come back from GetAttribute as null
            // and are passed on as such.
            ReferenceLinkList.SetObjectId(xmlReader.GetAttribute("objId"));
            ReferenceLinkList.SetPropertyToDisplay(xmlReader.GetAttribute("propertyToDisplay"));
        }

        /// <summary>
        /// ReadFormatObject
        /// </summary>
        /// <param name="formatTypeInfo"></param>
        /// <param name="xmlReader"></param>
        /// <param name="tagFieldInfo"></param>
        private void ReadFormatObject(string formatTypeInfo, XmlReader xmlReader, TagFieldInfo tagFieldInfo)
        {
            RtTagFieldFormat rtTagFieldFormat = (RtTagFieldFormat)tagFieldInfo.FieldFormat;

            rtTagFieldFormat.FieldFormatType = formatTypeInfo;
            string strDisplayFormat = xmlReader.GetAttribute("displayFormat");
            // Enum.Parse throws when displayFormat is missing or unknown, after FieldFormatType
            // has already been set; a valid name such as Hex becomes DisplayFormats.Hex.
            rtTagFieldFormat.DisplayFormat = (DisplayFormats)(Enum.Parse(typeof(DisplayFormats), strDisplayFormat));

            int length = -1;
            string strLength = xmlReader.GetAttribute("length");
            // Length is taken only when the attribute parses, so a missing length keeps whatever
            // the format held before.
            if (Int32.TryParse(strLength, out length))
            {
                rtTagFieldFormat.Length = length;
            }
        }

        #endregion
    }
}
