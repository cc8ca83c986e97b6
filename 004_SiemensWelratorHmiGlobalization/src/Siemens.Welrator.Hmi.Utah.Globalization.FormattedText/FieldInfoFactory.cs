/*
 * Builds field infos by loading a prototype DLC by its class name through the working context's
 * DLC manager, then cloning and attaching it for that context. CreateFieldInfo by kind finds the
 * class name in a fixed table of kinds. GenerateFieldInfo takes the class name from the serialized
 * field's SpecFT element, lets the new field read its own data, and then sets its kind and id from
 * the root attributes. GetDomainType looks the same table up the other way.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Automation.CommonServices.Rtf.FieldInfo;

    /// <summary>
    /// Creates the field infos of formatted texts: a new field of a kind, or the field that a serialized
    /// field (&lt;SpecFTI&gt;) describes. The field infos are the DLCs of the alarm part (TagFieldInfo...).
    /// </summary>
    public static class FieldInfoFactory
    {
        /// <summary>
        /// The three tag kinds share one class, so the lookup by kind finds a single class, but the
        /// lookup by class returns the first kind listed; for the tag class that is TagValue.
        /// </summary>
        private static readonly KeyValuePair<DomainType, string>[] s_FieldInfoClasses =
        {
            new KeyValuePair<DomainType, string>(DomainType.TagValue, "Siemens.Welrator.Hmi.Utah.Alarm.TagFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.TagDisplayFormat, "Siemens.Welrator.Hmi.Utah.Alarm.TagFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.ControlTag, "Siemens.Welrator.Hmi.Utah.Alarm.TagFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.TextListValue, "Siemens.Welrator.Hmi.Utah.Alarm.TextListFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.SystemParameter, "Siemens.Welrator.Hmi.Utah.Alarm.SystemParameterFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.DiscreteAlarmParameter, "Siemens.Welrator.Hmi.Utah.Alarm.ParameterFieldInfo"),
            new KeyValuePair<DomainType, string>(DomainType.AnalogAlarmParameter, "Siemens.Welrator.Hmi.Utah.Alarm.AnalogAlarmParameterFieldInfo")
        };

        /// <summary>A new field of that kind (no object linked yet).</summary>
        public static IFieldInfo CreateFieldInfo(DomainType domainType, IWorkingContext workingContext)
        {
            foreach (KeyValuePair<DomainType, string> fieldInfoClass in s_FieldInfoClasses)
            {
                if (fieldInfoClass.Key == domainType)
                {
                    IFieldInfo fieldInfo = CreateFieldInfo(fieldInfoClass.Value, workingContext);
                    // The kind is set on the clone because one class serves several kinds in the
                    // table.
                    fieldInfo.FieldInfoDomainType = domainType;
                    return fieldInfo;
                }
            }
            // A kind missing from the table, such as HMIField, has no class and throws.
            throw new ArgumentException(string.Format("No field info of kind {0}.", domainType), "domainType");
        }

        /// <summary>The field that the serialized field describes: its class from &lt;SpecFT&gt;, its kind and id from the attributes of &lt;SpecFTI&gt;.</summary>
        public static IFieldInfo GenerateFieldInfo(string serializedFieldInfo, IWorkingContext workingContext)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(new XmlTextReader(new StringReader(serializedFieldInfo)) { XmlResolver = null });
            XmlElement root = document.DocumentElement;
            // Malformed text makes Load throw XmlException; the relative path finds SpecFT only as
            // a direct child of the root.
            XmlNode classNode = root.SelectSingleNode("SpecFT");
            if (classNode == null)
            {
                throw new ArgumentException("The field names no field info class (SpecFT).", "serializedFieldInfo");
            }
            string className = classNode.InnerText.Trim();
            IFieldInfo fieldInfo = CreateFieldInfo(className, workingContext);
            fieldInfo.ReadData(serializedFieldInfo);

            string domain = root.GetAttribute("domain");
            // An absent or empty domain attribute falls back to the class's first kind, or to
            // HMIField for a class not in the table. A domain that names no DomainType member
            // makes Enum.Parse throw ArgumentException. Kind and id are assigned after ReadData,
            // so these values are the ones the field keeps.
            fieldInfo.FieldInfoDomainType = string.IsNullOrEmpty(domain) ? GetDomainType(className) : (DomainType)Enum.Parse(typeof(DomainType), domain);
            string id = root.GetAttribute("id");
            // A missing or empty id gives 0; a non-numeric id makes int.Parse throw
            // FormatException.
            fieldInfo.Id = string.IsNullOrEmpty(id) ? 0 : int.Parse(id);
            return fieldInfo;
        }

        /// <summary>The kind of a field of that class when the field names none (the first kind of the class).</summary>
        public static DomainType GetDomainType(string className)
        {
            foreach (KeyValuePair<DomainType, string> fieldInfoClass in s_FieldInfoClasses)
            {
                if (fieldInfoClass.Value == className)
                {
                    return fieldInfoClass.Key;
                }
            }
            return DomainType.HMIField;
        }

        private static IFieldInfo CreateFieldInfo(string className, IWorkingContext workingContext)
        {
            // Anything that is not a ReferenceFieldInfo, null included, throws ArgumentException.
            // The prototype's clone is attached to the same working context and cast to
            // IFieldInfo, and that cast throws InvalidCastException when the clone is not one.
            ReferenceFieldInfo prototype = workingContext.DlcManager.Load(className) as ReferenceFieldInfo;
            if (prototype == null)
            {
                throw new ArgumentException(string.Format("{0} is no field info.", className), "className");
            }
            IDlc fieldInfo = prototype.Clone(workingContext);
            fieldInfo.Attach(workingContext);
            return (IFieldInfo)fieldInfo;
        }
    }
}
