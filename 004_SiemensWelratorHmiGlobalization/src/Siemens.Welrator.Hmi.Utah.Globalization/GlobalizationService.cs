/*
 * Serves the project's languages through a language DLC, which is loaded from the context on first
 * use. It also serves the font families for a device and culture from a cache keyed by device
 * handle and culture name. Each cache entry is a list of the families installed on the machine
 * when it was filled, so device and culture only choose the slot that ClearFontCache drops. Attach
 * registers the service in the context; Detach empties the cache and forgets the context.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Globalization;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

    /// <summary>
    /// The globalization service of the Utah context: the project's languages (through the language DLC)
    /// and the font families a device offers for a language (the installed families, looked up once per
    /// device and language until the cache of that language is cleared).
    /// </summary>
    [UtahLocal]
    [UtahSnapInService]
    public class GlobalizationService : IGlobalizationService, ILoadable
    {
        private readonly Dictionary<string, List<FontFamily>> m_FontCache = new Dictionary<string, List<FontFamily>>();
        private IContext m_Context;
        private ILanguageDlc m_LanguageDlc;

        public ILanguageDlc LanguageDlc
        {
            get
            {
                // Before Attach the DLC stays null and ProjectCultureInfos gives an empty list;
                // once loaded, it is kept and returned even after Detach.
                if (m_LanguageDlc == null && m_Context != null)
                {
                    m_LanguageDlc = m_Context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
                }
                return m_LanguageDlc;
            }
        }

        public IList<CultureInfo> ProjectCultureInfos
        {
            get { return LanguageDlc != null ? LanguageDlc.ProjectLanguages : new List<CultureInfo>(); }
        }

        public ICollection GetAvailableFontFamilies(IHmiDevice device, CultureInfo culture)
        {
            // This returns the cached list itself, so a caller's changes alter the cache; the
            // Config variant hands out a copy.
            return FontFamilies(device, culture);
        }

        public IList<FontFamily> GetAvailableFontFamiliesForConfig(IHmiDevice device, CultureInfo culture)
        {
            return new List<FontFamily>(FontFamilies(device, culture));
        }

        public bool IsFontFamilyInstalled(string fontFamilyName)
        {
            foreach (FontFamily family in InstalledFamilies())
            {
                // Names are compared ordinally ignoring case.
                if (string.Equals(family.Name, fontFamilyName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void ClearFontCache(IHmiDevice device, string cultureName)
        {
            m_FontCache.Remove(CacheKey(device, cultureName));
        }

        public IList<CultureInfo> OnlineCultures(IHmiDevice device)
        {
            List<CultureInfo> cultures = new List<CultureInfo>();
            // The names are split at semicolons: "de-DE; en-US;" gives "de-DE", " en-US" and "".
            // These trim to two cultures, and the empty name is skipped. An unknown name makes
            // GetCultureInfo throw CultureNotFoundException.
            if (device != null && !string.IsNullOrEmpty(device.OnlineLanguageOrder))
            {
                foreach (string name in device.OnlineLanguageOrder.Split(';'))
                {
                    if (name.Trim().Length > 0)
                    {
                        cultures.Add(CultureInfo.GetCultureInfo(name.Trim()));
                    }
                }
            }
            return cultures;
        }

        private List<FontFamily> FontFamilies(IHmiDevice device, CultureInfo culture)
        {
            // A null culture uses the empty name, so no device and no culture give the key "|".
            string key = CacheKey(device, culture != null ? culture.Name : string.Empty);
            List<FontFamily> families;
            if (!m_FontCache.TryGetValue(key, out families))
            {
                families = new List<FontFamily>(InstalledFamilies());
                m_FontCache[key] = families;
            }
            return families;
        }

        private static FontFamily[] InstalledFamilies()
        {
            using (InstalledFontCollection installed = new InstalledFontCollection())
            {
                return installed.Families;
            }
        }

        private static string CacheKey(IHmiDevice device, string cultureName)
        {
            // Handle H and culture "de-DE" give "H|de-DE". A null device or handle leaves the part
            // before the bar empty, and a null cultureName concatenates as empty.
            return (device != null && device.Handle != null ? device.Handle.ToString() : string.Empty) + "|" + cultureName;
        }

        bool ILoadable.Attach(IContext context)
        {
            m_Context = context;
            context.AddService(typeof(IGlobalizationService), this);
            return true;
        }

        void ILoadable.PostAttach()
        {
        }

        PreDetachResult ILoadable.PreDetach(bool canCloseQuery)
        {
            return PreDetachResult.Success;
        }

        void ILoadable.Detach()
        {
            m_FontCache.Clear();
            m_Context = null;
        }
    }
}
