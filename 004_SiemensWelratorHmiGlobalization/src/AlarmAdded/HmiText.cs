namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A text of the HMI as a business object: its core object's translations, one per language.</summary>
    public class HmiText : HmiObject, IHmiText
    {
        /// <summary>The text in a language.</summary>
        public string this[CultureInfo culture]
        {
            get { return ((ICoreText)CoreObject)[culture]; }
            set { ((ICoreText)CoreObject)[culture] = value; }
        }

        /// <summary>The text in each language it has.</summary>
        public IDictionary<CultureInfo, string> TextDictionary
        {
            get
            {
                Dictionary<CultureInfo, string> texts = new Dictionary<CultureInfo, string>();
                foreach (CultureInfo culture in ((ICoreText)CoreObject).AllCultures)
                {
                    texts[culture] = this[culture];
                }
                return texts;
            }
        }
    }
}
