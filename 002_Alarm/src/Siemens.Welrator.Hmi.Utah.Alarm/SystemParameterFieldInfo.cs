/*
 * Represents a system-parameter field in formatted text. The constructor fixes the field type, the
 * editor type, a SystemParameterReferenceLinkList whose Initialize adds no links, and an
 * RtSystemParameterFieldFormat. ReadData fills that format from a Format element's formatTypeInfo
 * and systemParameter attributes, and SerializeFieldInfo writes the field type and format back
 * inside a SpecFTI element. Outside code gets new instances through Clone, since the constructor
 * is private.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// SystemParameterFieldInfo
    /// </summary>
    public sealed class SystemParameterFieldInfo : ReferenceFieldInfo, Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo
    {
        #region Construction

        /// <summary>
        /// Private, so each instance starts with exactly the defaults set here.
        /// </summary>
        SystemParameterFieldInfo()
        {
            FieldType = "systemParameter";
            // FieldTypeInfo holds the full type name, which SerializeFieldInfo writes into the
            // SpecFT element.
            FieldTypeInfo = GetType().FullName;
            EditorType = "Siemens.Welrator.Hmi.Utah.Common.UI.PeBoundControls.RichTextBox.RtfAddedValueDialog, Siemens.Welrator.Hmi.Common.UI";
            ReferenceLinkList = new SystemParameterReferenceLinkList();

            FieldFormat = new RtSystemParameterFieldFormat();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ReadData
        /// </summary>
        /// <param name="addedValue"></param>
        public override void ReadData(string addedValue)
        {
            string textStyleInfo = string.Empty;

            XmlTextReader xmlReader = null;
            // A null addedValue skips parsing and leaves the field as it was.
            if (addedValue != null)
            {
                try
                {
                    xmlReader = new XmlTextReader(new StringReader(addedValue));
                    // With no resolver, the reader does not fetch external DTDs or entities
                    // referenced by the input.
                    xmlReader.XmlResolver = null;
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Only Format elements are read and all other elements are skipped.
                            // Every Format element found calls ReadFormatObject, so with several,
                            // the last one wins.
                            switch (xmlReader.Name)
                            {
                                case "Format":
                                    {
                                        if (this != null)
                                        {
                                            textStyleInfo = xmlReader.GetAttribute("formatTypeInfo");
                                            ReadFormatObject(textStyleInfo, xmlReader, this);
                                        }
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
                        // The finally block closes the reader even when parsing or
                        // ReadFormatObject throws; the exception still leaves the method.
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
            // The context is stored on this instance. The returned object is newly built and
            // carries only constructor defaults, not this field's parameter or format type.
            PEWorkingContext = workingContext;
            SystemParameterFieldInfo systemParameterFieldInfo = new SystemParameterFieldInfo();
            return systemParameterFieldInfo;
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
                        
            // For stored data the result is a SpecFTI element holding a SpecFT element with the
            // type name, followed by the field format's Format element; the Format part is left
            // out when FieldFormat is null.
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

                if (FieldFormat != null)
                {
                    sb.Append(FieldFormat.GetFormat());
                }
            }
            sb.Append("</");
            sb.Append("SpecFTI");
            sb.Append(">");

            if (forUI)
            {
                // For the UI, the parameter's enum name is appended as plain text after the
                // closing SpecFTI tag; this cast needs FieldFormat to be an
                // RtSystemParameterFieldFormat.
                sb.Append(((RtSystemParameterFieldFormat)FieldFormat).SystemParameter.ToString());
            }
            
            return sb.ToString();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// ReadFormatObject
        /// </summary>
        /// <param name="formatTypeInfo"></param>
        /// <param name="xmlReader"></param>
        /// <param name="systemParameterFieldInfo"></param>
        private void ReadFormatObject(string formatTypeInfo, XmlReader xmlReader, SystemParameterFieldInfo systemParameterFieldInfo)
        {
            RtSystemParameterFieldFormat rtSystemParameterFieldFormat = (RtSystemParameterFieldFormat)systemParameterFieldInfo.FieldFormat;

            rtSystemParameterFieldFormat.FieldFormatType = formatTypeInfo;
            string strSystemParameter = xmlReader.GetAttribute("systemParameter");
            // Enum.Parse is case-sensitive here and throws when the systemParameter attribute is
            // missing or names no SystemParameters member. That ends ReadData after
            // FieldFormatType has already been set.
            rtSystemParameterFieldFormat.SystemParameter = ((SystemParameters)Enum.Parse(typeof(SystemParameters), strSystemParameter));
        }

        #endregion
    }
}
