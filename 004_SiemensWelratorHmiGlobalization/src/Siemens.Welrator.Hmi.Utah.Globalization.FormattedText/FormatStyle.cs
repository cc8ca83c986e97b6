namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>The format of a part of a formatted text as the parser reads it.</summary>
    public sealed class FormatStyle : IFormatStyle
    {
        /// <summary>Creates the format of the given style text.</summary>
        public FormatStyle(string style)
        {
            // Null is stored as empty, so Style is never null.
            Style = style ?? string.Empty;
        }

        /// <summary>The style as it stands in the formatted text (empty for the default style).</summary>
        public string Style { get; private set; }
    }
}
