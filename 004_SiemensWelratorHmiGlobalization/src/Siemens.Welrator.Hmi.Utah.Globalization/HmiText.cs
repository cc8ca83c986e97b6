namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// A multilingual text of an HMI object (a core text object below its owner) as a business object:
    /// the text per culture.
    /// </summary>
    public class HmiText : HmiObject, IHmiText
    {
        /// <summary>
        /// The core object must be an ICoreText, or this cast throws.
        /// </summary>
        private ICoreText CoreText
        {
            get { return (ICoreText)CoreObject; }
        }

        public string this[CultureInfo culture]
        {
            get { return CoreText[culture]; }
            set { CoreText[culture] = value; }
        }

        /// <summary>The translations of the text by culture.</summary>
        public IDictionary<CultureInfo, string> TextDictionary
        {
            get
            {
                Dictionary<CultureInfo, string> texts = new Dictionary<CultureInfo, string>();
                // This is a snapshot with one entry per culture the core text reports. Writing to
                // it does not change the text.
                foreach (CultureInfo culture in CoreText.AllCultures)
                {
                    texts[culture] = CoreText[culture];
                }
                return texts;
            }
        }

        public string Text
        {
            get
            {
                string text = CoreText[CultureInfo.CurrentUICulture];
                // An empty or missing text in the UI culture falls back to the first culture's
                // text.
                return string.IsNullOrEmpty(text) ? DefaultText : text;
            }
        }

        public string DefaultText
        {
            get
            {
                // Returns the text of the first culture only, or an empty string when the text has
                // no cultures.
                foreach (CultureInfo culture in CoreText.AllCultures)
                {
                    return CoreText[culture];
                }
                return string.Empty;
            }
        }
    }
}
