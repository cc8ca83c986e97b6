// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Services): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;

    /// <summary>
    /// The project's languages: the attribute "ProjectLanguages" of the project's root object ("en-US;de-DE"), else its
    /// default language.
    /// </summary>
    public partial class GlobalizationService : IGlobalizationService, ILanguageDlc
    {
        private readonly ProjectStore m_Store;

        public GlobalizationService(ProjectStore store)
        {
            m_Store = store;
        }

        public ILanguageDlc LanguageDlc
        {
            get { return this; }
        }

        public IList<CultureInfo> ProjectLanguages
        {
            get
            {
                List<CultureInfo> languages = new List<CultureInfo>();
                string names = m_Store.EnvironmentRootObject != null ? m_Store.EnvironmentRootObject.GetAttributeValue("ProjectLanguages") as string : null;
                foreach (string name in (names ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    languages.Add(CultureInfo.GetCultureInfo(name.Trim()));
                }
                if (languages.Count == 0)
                {
                    languages.Add(m_Store.DefaultLanguage);
                }
                return languages;
            }
        }
    }
}
