namespace Siemens.Welrator.Hmi.Utah.Globalization.Dlc
{
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;

    /// <summary>The languages of the project (a DLC of the working context).</summary>
    public interface ILanguageDlc : IDlc
    {
        /// <summary>The project's languages.</summary>
        IList<CultureInfo> ProjectLanguages { get; }

        /// <summary>The names ("en-US") of the project's languages.</summary>
        IList<string> ProjectLanguageNames { get; }

        /// <summary>The language in which texts are edited.</summary>
        CultureInfo EditingLanguage { get; }

        /// <summary>The name of a language as the user sees it.</summary>
        string GetLanguageDisplayName(string cultureName);

        /// <summary>True when the language of that name is a project language.</summary>
        bool IsProjectLanguage(string cultureName);
    }
}
