// Stand-in for the engineering platform (Siemens.Automation.CommonServices.Rtf.FieldInfo): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: the platform's field info offers
// its link list as ILink (its links as IReference), its format as IFieldFormat, and its kind, keyword, id
// and serialized form.
namespace Siemens.Automation.CommonServices.Rtf.FieldInfo
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public abstract partial class RtFieldFormat : IFieldFormat
    {
        /// <summary>The format's properties by format attribute (those that the attributes name).</summary>
        public Dictionary<FormatType, object> FormatAttributes
        {
            get
            {
                Dictionary<FormatType, object> attributes = new Dictionary<FormatType, object>();
                foreach (KeyValuePair<string, object> property in GetPropertyNamesAndTypes())
                {
                    FormatType formatType;
                    if (property.Key == "DisplayFormat" && property.Value is Enum)
                    {
                        // the dialogs show the display format as a display type
                        attributes[FormatType.DisplayType] = ToDisplayType((Enum)property.Value);
                    }
                    else if (property.Key != "SystemParameter" && Enum.TryParse(property.Key, out formatType))
                    {
                        attributes[formatType] = property.Value;
                    }
                }
                object length;
                if (attributes.ContainsKey(FormatType.DisplayType) && attributes.TryGetValue(FormatType.Length, out length) && length is int)
                {
                    // the pattern of a field of that length in its display type (e.g. "99999", "FFFF")
                    attributes[FormatType.FormatPattern] = new string(PatternChar((DisplayType)attributes[FormatType.DisplayType]), Math.Max(1, (int)length));
                }
                return attributes;
            }
            set
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (KeyValuePair<FormatType, object> attribute in value)
                {
                    if (attribute.Key == FormatType.FormatPattern)
                    {
                        // the pattern's length is the field's length (when the length is not given)
                        if (!value.ContainsKey(FormatType.Length) && attribute.Value is string)
                        {
                            values["Length"] = ((string)attribute.Value).Length.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (attribute.Value is DisplayType)
                    {
                        values["DisplayFormat"] = ToDisplayFormat((DisplayType)attribute.Value, GetPropertyNamesAndTypes()["DisplayFormat"].GetType());
                    }
                    else
                    {
                        values[attribute.Key.ToString()] = Convert.ToString(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                SetPropertyValues(values);
            }
        }
    }

    public abstract partial class RtFieldFormat
    {
        private static char PatternChar(DisplayType displayType)
        {
            switch (displayType)
            {
                case DisplayType.HexaDecimal: return 'F';
                case DisplayType.Binary: return '1';
                case DisplayType.Octal: return '7';
                case DisplayType.Text: return '?';
                default: return '9';
            }
        }

        /// <summary>The display type of the same name (Hex: hexadecimal).</summary>
        private static DisplayType ToDisplayType(Enum displayFormat)
        {
            DisplayType displayType;
            string name = displayFormat.ToString();
            return name == "Hex" ? DisplayType.HexaDecimal : Enum.TryParse(name, out displayType) ? displayType : DisplayType.Decimal;
        }

        /// <summary>The name of the display format of the format's own kind that stands for the display type (Decimal when it has none).</summary>
        private static string ToDisplayFormat(DisplayType displayType, Type displayFormatType)
        {
            string name = displayType.ToString();
            if (displayType == DisplayType.HexaDecimal && Enum.IsDefined(displayFormatType, "Hex"))
            {
                return "Hex";
            }
            foreach (string formatName in Enum.GetNames(displayFormatType))
            {
                if (displayType == (DisplayType)Enum.Parse(typeof(DisplayType), formatName == "Hex" ? "HexaDecimal" : formatName, true))
                {
                    return formatName;
                }
            }
            return "Decimal";
        }
    }

    public abstract partial class ReferenceLinkListBase : ILink
    {
        /// <summary>The main link of the field.</summary>
        public IReference Reference
        {
            get { return Count > MainIndex && MainIndex >= 0 ? Links[MainIndex] : null; }
        }

        /// <summary>The first link besides the main one (e.g. the tag of a text list field).</summary>
        public IReference Subreference
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (i != MainIndex)
                    {
                        return Links[i];
                    }
                }
                return null;
            }
        }
    }

    public partial class ReferenceLink : IReference
    {
        /// <summary>The linked object, found by its id in the project of the text.</summary>
        public ICoreObject GetObject(ICoreObject coreText)
        {
            if (coreText == null || string.IsNullOrEmpty(ObjectId))
            {
                return null;
            }
            return coreText.Store.Find(new ObjectId(ObjectId.Trim('{', '}')));
        }

        public void SetObject(ICoreObject referencedObject, ICoreObject coreText)
        {
            ObjectId = referencedObject != null ? referencedObject.Id.ToString() : string.Empty;
        }

        public void RemoveObject(ICoreObject coreText)
        {
            ObjectId = string.Empty;
        }
    }

    public abstract partial class ReferenceFieldInfo
    {
        public ILink Link
        {
            get { return ReferenceLinkList; }
        }

        public IFieldFormat Format
        {
            get { return FieldFormat; }
        }

        /// <summary>The kind of the field (the dialog that edits it).</summary>
        public DomainType FieldInfoDomainType { get; set; }

        /// <summary>Whether the field stands for a keyword (a system parameter).</summary>
        public bool IsKeyword
        {
            get { return FieldInfoDomainType == DomainType.SystemParameter; }
        }

        /// <summary>The keyword of the field: the system parameter that its format names (the default one when it names none).</summary>
        public Keyword Keyword
        {
            get
            {
                object systemParameter;
                Keyword keyword;
                if (FieldFormat != null && FieldFormat.GetPropertyNamesAndTypes().TryGetValue("SystemParameter", out systemParameter)
                    && Enum.TryParse(Convert.ToString(systemParameter), out keyword))
                {
                    return keyword;
                }
                return Keyword.HmiDefaultSystemParameter;
            }
            set
            {
                if (FieldFormat != null && FieldFormat.GetPropertyNamesAndTypes().ContainsKey("SystemParameter"))
                {
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    values["SystemParameter"] = value == Keyword.HmiDefaultSystemParameter ? "None" : value.ToString();
                    FieldFormat.SetPropertyValues(values);
                }
            }
        }

        /// <summary>The id of the field in its text (0: none yet).</summary>
        public int Id { get; set; }

        /// <summary>The field as it is stored in the text: its data (up to &lt;/SpecFTI&gt;: the form for showing appends a caption) with its kind and id.</summary>
        public string Serialize()
        {
            string data = SerializeFieldInfo(true);
            data = data.Substring(0, data.IndexOf("</SpecFTI>", StringComparison.Ordinal) + "</SpecFTI>".Length);
            string attributes = string.Format(" domain=\"{0}\"", FieldInfoDomainType);
            if (Id != 0)
            {
                attributes += string.Format(" id=\"{0}\"", Id);
            }
            return data.StartsWith("<SpecFTI") ? data.Insert("<SpecFTI".Length, attributes) : data;
        }
    }
}
