/*
 * Keeps a device's runtime language and font settings as named attributes on its core object. The
 * getters fall back when nothing is set: a culture falls back to the first entry of
 * OnlineLanguageOrder, a default font falls back to the device type's font or Tahoma 8pt, and an
 * empty custom font reads as null. Fonts are stored as invariant FontConverter text, and
 * culture-specific keys embed CultureInfo.Name. Device type limits such as CustomFontQuantity and
 * MaxAmountOfFixedFontFamilies decide how many entries the array getters return.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.HwConfiguration.Hmi.Model;

    /// <summary>
    /// The runtime languages and fonts of the device, kept in its core object's attributes:
    /// "DefaultFont:&lt;culture&gt;" (a font as text, "Arial, 12pt, style=Bold"), "CustomFont:&lt;culture&gt;:&lt;n&gt;"
    /// (a font family), "FixedFontFamilies" (families separated by ";"), and the device type's values under their
    /// own names ("CustomFontQuantity", "MaxNumberOnlineLanguages", "Font_MaxFontSize"...).
    /// </summary>
    public partial class HmiDevice
    {
        /// <summary>The font of a language whose default font is not set: the device type's "Font_DefaultFont", else Tahoma 8pt.</summary>
        private Font BaseFont
        {
            get
            {
                string text = GetAttribute<string>("Font_DefaultFont");
                // A new Font is built on every read. Invariant parsing lets text such as "Arial,
                // 12pt" read the same under any UI culture.
                return string.IsNullOrEmpty(text) ? new Font("Tahoma", 8f) : (Font)new FontConverter().ConvertFromInvariantString(text);
            }
        }

        public int MaxNumberOnlineLanguages
        {
            // The raw attribute is checked first, so a device without a core object or without
            // this attribute reports -1, meaning no limit.
            get { return CoreObject != null && CoreObject.GetAttributeValue("MaxNumberOnlineLanguages") != null ? GetAttribute<int>("MaxNumberOnlineLanguages") : -1; }
        }

        public int CustomFontQuantity
        {
            get { return GetAttribute<int>("CustomFontQuantity"); }
        }

        public int MaxAmountOfFixedFontFamilies
        {
            get { return GetAttribute<int>("MaxAmountOfFixedFontFamilies"); }
        }

        public FontStyle AvailableFontStyles
        {
            get { return GetAttribute<FontStyle>("Device_FontStyles"); }
        }

        public HmiObjectHandle Server
        {
            get
            {
                string id = GetAttribute<string>("Server");
                // The server is stored as an object id string. An empty id gives
                // HmiObjectHandle.Empty instead of a store lookup.
                return string.IsNullOrEmpty(id) ? HmiObjectHandle.Empty : new HmiObjectHandle(CoreObject.Context.Store.Find(new Siemens.Automation.ObjectFrame.ObjectId(id)));
            }
        }

        public CultureInfo SingleObjectCulture
        {
            get { return ConfiguredCulture("SingleObjectCulture"); }
            // Only the culture name is stored. Setting null clears it, so the getter falls back to
            // the first online language again.
            set { SetAttribute("SingleObjectCulture", value != null ? value.Name : null); }
        }

        public bool IsSingleObjectCultureDirectlyConfigured
        {
            // This reads the raw attribute instead of the getter, because the getter would report
            // a fallback language as if it were configured.
            get { return !string.IsNullOrEmpty(GetAttribute<string>("SingleObjectCulture")); }
        }

        public CultureInfo SCADAClientRunTimeCulture
        {
            get { return ConfiguredCulture("SCADAClientRunTimeCulture"); }
            set { SetAttribute("SCADAClientRunTimeCulture", value != null ? value.Name : null); }
        }

        public bool IsSCADAClientRunTimeCultureDirectlyConfigured
        {
            get { return !string.IsNullOrEmpty(GetAttribute<string>("SCADAClientRunTimeCulture")); }
        }

        /// <summary>The culture of the attribute; when it is not set, the first runtime language (or null).</summary>
        private CultureInfo ConfiguredCulture(string attributeName)
        {
            string name = GetAttribute<string>(attributeName);
            if (string.IsNullOrEmpty(name))
            {
                // For example, with the attribute unset and the order "de-DE;en-US", the result is
                // de-DE. An order of ";;" yields no entries and so gives null.
                string[] order = (OnlineLanguageOrder ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                name = order.Length > 0 ? order[0] : null;
            }
            return string.IsNullOrEmpty(name) ? null : CultureInfo.GetCultureInfo(name);
        }

        public object GetDeviceTypeInfo(string key)
        {
            string text = GetAttribute<string>(key);
            int number;
            // Integer text becomes a boxed int, so "12" returns 12, while "Tahoma" stays a string
            // and a missing key returns null.
            if (text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return text;
        }

        public Font GetDefaultFont(CultureInfo culture)
        {
            string text = GetAttribute<string>("DefaultFont:" + culture.Name);
            return string.IsNullOrEmpty(text) ? BaseFont : (Font)new FontConverter().ConvertFromInvariantString(text);
        }

        public void SetDefaultFont(CultureInfo culture, object font)
        {
            // A Font is saved as invariant text so GetDefaultFont can parse it back. Any other
            // non-null object that is not a string fails the cast.
            SetAttribute("DefaultFont:" + culture.Name, font is Font ? new FontConverter().ConvertToInvariantString(font) : (string)font);
        }

        public string[] GetCustomFont(CultureInfo culture)
        {
            // There is one slot per custom font. For example, a quantity of 3 for en-US reads
            // "CustomFont:en-US:0" through "CustomFont:en-US:2".
            string[] families = new string[CustomFontQuantity];
            for (int i = 0; i < families.Length; i++)
            {
                families[i] = GetCustomFont(culture, i);
            }
            return families;
        }

        public string GetCustomFont(CultureInfo culture, int index)
        {
            string family = GetAttribute<string>(string.Format(CultureInfo.InvariantCulture, "CustomFont:{0}:{1}", culture.Name, index));
            // An empty value is turned into null, so a cleared slot and a never-set slot look the
            // same to callers.
            return string.IsNullOrEmpty(family) ? null : family;
        }

        public void SetCustomFont(CultureInfo culture, int index, string fontFamily)
        {
            SetAttribute(string.Format(CultureInfo.InvariantCulture, "CustomFont:{0}:{1}", culture.Name, index), fontFamily);
        }

        public string[] GetFixedFontFamilies(CultureInfo culture)
        {
            // The list comes from a single device-wide attribute and is then padded with nulls up
            // to the device maximum.
            List<string> families = new List<string>((GetAttribute<string>("FixedFontFamilies") ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            while (families.Count < MaxAmountOfFixedFontFamilies)
            {
                families.Add(null);
            }
            // The list is trimmed to the maximum, and a negative maximum gives an empty array. For
            // example, with a maximum of 4, "Courier;Lucida" gives Courier, Lucida, null, null,
            // and with a maximum of 1 it gives only Courier.
            return families.GetRange(0, Math.Min(families.Count, Math.Max(MaxAmountOfFixedFontFamilies, 0))).ToArray();
        }

        public void RemoveOnlineLanguage(CultureInfo culture)
        {
            List<string> order = new List<string>((OnlineLanguageOrder ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            // Only the first occurrence is removed. For example, removing en-US from
            // "de-DE;en-US;fr-FR" leaves "de-DE;fr-FR". A name that is not in the list leaves the
            // order unchanged, apart from dropping empty entries when it is rewritten.
            order.Remove(culture.Name);
            OnlineLanguageOrder = string.Join(";", order.ToArray());
        }
    }
}
