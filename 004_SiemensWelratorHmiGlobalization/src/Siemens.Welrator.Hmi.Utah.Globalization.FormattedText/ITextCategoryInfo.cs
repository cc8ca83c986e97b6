namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System.Collections.Generic;

    /// <summary>What a category of texts allows: the field kinds that can be inserted, the font styles, capitals, lines and length.</summary>
    public interface ITextCategoryInfo
    {
        /// <summary>The field kinds (DomainType names) that the context menu inserts.</summary>
        IList<string> GetFieldInfos { get; }

        /// <summary>The font styles the context menu offers (Bold, Italic, Underline, Flashing).</summary>
        IList<string> GetFontStyles { get; }

        /// <summary>
        /// Whether texts of this category are written in capital letters.
        /// </summary>
        bool IsCapitalLetters { get; }

        /// <summary>
        /// Whether texts of this category may span several lines.
        /// </summary>
        bool IsMultiLine { get; }

        /// <summary>
        /// The longest text this category allows.
        /// </summary>
        int MaxLength { get; }
    }
}
