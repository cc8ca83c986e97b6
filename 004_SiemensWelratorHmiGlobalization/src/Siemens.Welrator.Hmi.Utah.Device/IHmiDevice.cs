namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System.Drawing;
    using System.Globalization;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.HwConfiguration.Hmi.Model;

    /// <summary>The runtime languages and fonts of an HMI device (the language and font editor reads and writes them).</summary>
    public partial interface IHmiDevice
    {
        /// <summary>The most runtime languages the device takes (negative: no limit).</summary>
        int MaxNumberOnlineLanguages { get; }

        /// <summary>True when the device shows only multi-byte character sets.</summary>
        bool IsOnlySupportsMBCS { get; }

        /// <summary>The number of custom font families per language.</summary>
        int CustomFontQuantity { get; }

        /// <summary>The number of fixed font families per language.</summary>
        int MaxAmountOfFixedFontFamilies { get; }

        /// <summary>The font styles the device can show.</summary>
        FontStyle AvailableFontStyles { get; }

        /// <summary>The server of a SCADA client.</summary>
        HmiObjectHandle Server { get; }

        /// <summary>The runtime language of the single objects.</summary>
        CultureInfo SingleObjectCulture { get; set; }

        /// <summary>True when the runtime language of the single objects is configured (not taken from the runtime languages).</summary>
        bool IsSingleObjectCultureDirectlyConfigured { get; }

        /// <summary>The runtime language of a SCADA client.</summary>
        CultureInfo SCADAClientRunTimeCulture { get; set; }

        /// <summary>True when the runtime language of the SCADA client is configured (not taken from the server).</summary>
        bool IsSCADAClientRunTimeCultureDirectlyConfigured { get; }

        /// <summary>A value of the device type's description (such as "Font_MaxFontSize").</summary>
        object GetDeviceTypeInfo(string key);

        /// <summary>The default font of a language.</summary>
        Font GetDefaultFont(CultureInfo culture);

        /// <summary>Sets the default font of a language (a Font or its text).</summary>
        void SetDefaultFont(CultureInfo culture, object font);

        /// <summary>The custom font families of a language (CustomFontQuantity entries, null where none is set).</summary>
        string[] GetCustomFont(CultureInfo culture);

        /// <summary>A custom font family of a language.</summary>
        string GetCustomFont(CultureInfo culture, int index);

        /// <summary>Sets a custom font family of a language (null clears it).</summary>
        void SetCustomFont(CultureInfo culture, int index, string fontFamily);

        /// <summary>The fixed font families of a language.</summary>
        string[] GetFixedFontFamilies(CultureInfo culture);

        /// <summary>Removes a language from the runtime languages.</summary>
        void RemoveOnlineLanguage(CultureInfo culture);
    }
}
