namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>The text format (font style) of a part of a formatted text.</summary>
    public interface IFormatStyle
    {
        /// <summary>The style as it stands in the formatted text (empty for the default style).</summary>
        string Style { get; }
    }
}
