namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>Receives the parts of a formatted text from the parser: plain text fragments and fields.</summary>
    public interface IFormattedTextGenerator
    {
        /// <summary>A field of the text; returns its text for the generated output (or null).</summary>
        string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo);

        /// <summary>A plain text fragment; returns its text for the generated output (or null).</summary>
        string GenerateFragment(IFormatStyle formatInfo, string plainText);
    }
}
