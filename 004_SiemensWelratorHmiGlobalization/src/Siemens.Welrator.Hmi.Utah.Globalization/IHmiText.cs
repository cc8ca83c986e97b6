namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Globalization;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A text of the HMI in the project's languages (a formatted text that may hold fields).</summary>
    public interface IHmiText : IHmiObject
    {
        /// <summary>The text in a language.</summary>
        string this[CultureInfo culture] { get; set; }

        /// <summary>The text in each language it has.</summary>
        System.Collections.Generic.IDictionary<CultureInfo, string> TextDictionary { get; }

        /// <summary>The text in the current language (else in its first language).</summary>
        string Text { get; }

        /// <summary>The text in its first language (the one its fields are kept in).</summary>
        string DefaultText { get; }
    }
}
