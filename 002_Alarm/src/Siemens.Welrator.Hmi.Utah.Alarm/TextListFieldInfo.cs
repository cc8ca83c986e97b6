/*
 * Represents a text-list field in formatted text that links two objects, a text list in slot 0 and
 * a tag in slot 1, as set up by TextListReferenceLinkList. The constructor sets a localized field
 * type, the editor type, that link list and an RtTextListFieldFormat. ReadData fills the links in
 * document order from Link elements and the length from a Format element. SerializeFieldInfo
 * writes every link and the format back inside SpecFTI, and IsValid needs a text list followed by
 * a non-array tag of an allowed data type.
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
    /// TextListFieldInfo
    /// </summary>
    public sealed class TextListFieldInfo : ReferenceFieldInfo, Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo
    {
        /// <summary>
        /// The valid data types for a tag
        /// </summary>
        public static readonly InternalDataTypes[] ValidDataTypesForTag =
        {
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Bool,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger8,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger16,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcByte,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcWord,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Floating32,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.Floating64,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UInteger64,
            Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.PlcDateTimeByte8
        };

        #region Construction
        /// <summary>
        /// TextListFieldInfo
        /// </summary>
        TextListFieldInfo()
        {
            // The resource manager is built for this type, so the field type text is looked up
            // under its own name.
            ResourceManager resourceManager = new ResourceManager(GetType());

            // FieldType is the resource string stored under the key "textlist" for this type.
            FieldType = resourceManager.GetString("textlist");
            FieldTypeInfo = GetType().FullName;
            EditorType = "Siemens.Welrator.Hmi.Utah.Alarm.RtfTextListAddedValueDialog, Siemens.Welrator.Hmi.Alarm.Snapin.Scan";
            // Initialize of this link list adds two links, which is why ReadData and
            // SerializeFieldInfo address links by slot number.
            ReferenceLinkList = new TextListReferenceLinkList();

            FieldFormat = new RtTextListFieldFormat();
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
            // Counts Link elements, so the position of each Link in the text decides which slot it
            // fills.
            int index = 0;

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
                                case "Link":
                                    {
                                        if (propertyToDisplay == null)
                                        {
                                            break;
                                        }
                                        // The first Link element fills slot 0, the text list, and
                                        // the second fills slot 1, the tag; swapping them in the
                                        // text swaps the links.
                                        ReadTextListFieldInfoProperties(index, xmlReader);
                                        index++;
                                        break;
                                    }
                                case "Format":
                                    {
                                        textStyleInfo = xmlReader.GetAttribute("formatTypeInfo");
                                        // The Format element supplies only formatTypeInfo and
                                        // length; unlike the tag field there is no display format.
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
            // The context goes to this instance, and the returned clone carries only constructor
            // defaults, not the links or format read into this instance.
            PEWorkingContext = workingContext;
            TextListFieldInfo textListFieldInfo = new TextListFieldInfo();
            return textListFieldInfo;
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
                // One Link element is written per link in slot order, so ReadData maps them back
                // by position. With two links the result is a SpecFTI element holding the SpecFT
                // type name, two Link elements and the Format element.
                for (int i = 0; i < ReferenceLinkList.Count; ++i)
                {
                    sb.Append("<");
                    sb.Append("Link");
                    // The object id is written only for the UI and only when that slot's id is not
                    // empty.
                    if (forUI && string.Empty != ReferenceLinkList.GetObjectId(i))
                    {
                        sb.Append(" objId=\"");
                        sb.Append(ReferenceLinkList.GetObjectId(i));
                        sb.Append("\"");
                    }                    
                    sb.Append(" index=\"");
                    sb.Append(ReferenceLinkList.GetIndex(i));
                    sb.Append("\"");
                    sb.Append(" propertyToDisplay=\"");
                    sb.Append(ReferenceLinkList.GetPropertyToDisplay(i));
                    sb.Append("\"");
                    sb.Append(" />");
                }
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
            // The base check runs first and its invalidReason is returned as is; the checks below
            // add no reason of their own.
            bool isValid = base.IsValid(out invalidReason);
            if (isValid)
            {
                bool isValidTextList = false;
                bool isValidTag = false;
                
                // Fewer than two objects fails. The first must be a text list and the second a
                // tag, in that order, matching the slots of TextListReferenceLinkList.
                if (valueToValidate != null && valueToValidate.Count > 1)
                {
                    HmiObjectHandle hmiTextList = HmiObjectConstants.GetHandleFromCoreObject(valueToValidate[0]);
                    // TRef core objects and handles of any other type fail this check.
                    if (!HmiObjectHandle.IsNullOrEmpty(hmiTextList) && !hmiTextList.CoreObject.IsTRef && hmiTextList.HmiType.Equals(TypeResolver.TextList))
                    {
                        isValidTextList = true;
                    }
                    HmiObjectHandle hmiTag = HmiObjectConstants.GetHandleFromCoreObject(valueToValidate[1]);
                    if (!HmiObjectHandle.IsNullOrEmpty(hmiTag) && !hmiTag.CoreObject.IsTRef && hmiTag.HmiType.Equals(TypeResolver.Tag))
                    {
                        // Array elements fail before the data type is checked against
                        // ValidDataTypesForTag. That list accepts Bool, the 8- to 32-bit signed
                        // and unsigned types, UInteger64, PlcByte, PlcWord, the two floating types
                        // and PlcDateTimeByte8.
                        isValidTag = !((IHmiTag)hmiTag.GetHmiBaseObject()).IsArrayElement;
                        if (isValidTag)
                        {
                            isValidTag = DataTypeHelper.IsMasterDataTypeValid(hmiTag, TextListFieldInfo.ValidDataTypesForTag);
                        }
                    }
                }

                // Both checks must pass; a valid tag after a wrong first object still fails.
                isValid = isValidTextList && isValidTag;
            }
            return isValid;
        }
        #endregion

        #region Private Methods        

        /// <summary>
        /// ReadTextListFieldInfoProperties
        /// </summary>
        /// <param name="fieldindex"></param>
        /// <param name="xmlReader"></param>
        private void ReadTextListFieldInfoProperties(int fieldindex, XmlReader xmlReader)
        {
            int index = -1;
            string tempIndex = xmlReader.GetAttribute("index");
            // Int32.TryParse sets index to 0 when the attribute is missing or not numeric, so such
            // a link gets index 0, not -1.
            Int32.TryParse(tempIndex, out index);

            // The values go to the slot given by fieldindex, the position of this Link element in
            // the text, not to a slot named by its index attribute.
            ReferenceLinkList.SetIndex(fieldindex, index);
            ReferenceLinkList.SetObjectId(fieldindex, xmlReader.GetAttribute("objId"));
            ReferenceLinkList.SetPropertyToDisplay(fieldindex, xmlReader.GetAttribute("propertyToDisplay"));
        }

        /// <summary>
        /// ReadFormatObject
        /// </summary>
        /// <param name="formatTypeInfo"></param>
        /// <param name="xmlReader"></param>
        /// <param name="textListFieldInfo"></param>
        private void ReadFormatObject(string formatTypeInfo, XmlReader xmlReader, TextListFieldInfo textListFieldInfo)
        {
            RtTextListFieldFormat rtTextListFieldFormat = (RtTextListFieldFormat)textListFieldInfo.FieldFormat;

            rtTextListFieldFormat.FieldFormatType = formatTypeInfo;

            int length = -1;
            string strLength = xmlReader.GetAttribute("length");
            // Length is taken only when the attribute parses, so a missing length keeps the value
            // already held, 5 for a new format.
            if (Int32.TryParse(strLength, out length))
            {
                rtTextListFieldFormat.Length = length;
            }
        }

        #endregion
    }
}
