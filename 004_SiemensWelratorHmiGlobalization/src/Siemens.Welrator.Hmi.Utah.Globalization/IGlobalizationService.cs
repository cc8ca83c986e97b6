namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

    /// <summary>
    /// The globalization service of a project (registered in the Utah context): the project's languages
    /// and the fonts a device can show for a language.
    /// </summary>
    public interface IGlobalizationService
    {
        /// <summary>The language DLC of the project (project languages, editing language).</summary>
        ILanguageDlc LanguageDlc { get; }

        /// <summary>The project's languages.</summary>
        IList<CultureInfo> ProjectCultureInfos { get; }

        /// <summary>The font families (FontFamily) that the device can show for the culture.</summary>
        ICollection GetAvailableFontFamilies(IHmiDevice device, CultureInfo culture);

        /// <summary>The font families that may be configured as custom fonts of the device for the culture.</summary>
        IList<FontFamily> GetAvailableFontFamiliesForConfig(IHmiDevice device, CultureInfo culture);

        /// <summary>True when a font family of that name is installed.</summary>
        bool IsFontFamilyInstalled(string fontFamilyName);

        /// <summary>Forgets the font families found for the device and the culture (they are looked up again).</summary>
        void ClearFontCache(IHmiDevice device, string cultureName);

        /// <summary>The runtime (online) languages of the device in their order.</summary>
        IList<CultureInfo> OnlineCultures(IHmiDevice device);
    }
}
