namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Globalization;

    /// <summary>Tells that the fonts available for a language changed.</summary>
    public class FontSettingsChangedEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for the culture whose fonts changed.</summary>
        public FontSettingsChangedEventArgs(CultureInfo culture)
        {
            // The culture is stored as given; a null culture is not rejected here.
            Culture = culture;
        }

        /// <summary>The culture whose fonts changed.</summary>
        public CultureInfo Culture { get; private set; }
    }
}
