// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Services): not part of this product.
// The project's languages as the HMI's globalization service gives them: the project file's language objects
// (type "Siemens.Automation.ObjectFrame.Culture", named after the culture, e.g. "de-DE"), in the file's order.
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;

    public partial class GlobalizationService : IGlobalizationService, ILanguageDlc
    {
        public const string CultureTypeName = "Siemens.Automation.ObjectFrame.Culture";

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
                List<CultureInfo> cultures = new List<CultureInfo>();
                foreach (ICoreObject obj in m_Store.OfType(CultureTypeName))
                {
                    if (!obj.IsDeleted)
                    {
                        cultures.Add(CultureInfo.GetCultureInfo(obj.Name));
                    }
                }
                return cultures;
            }
        }
    }
}
