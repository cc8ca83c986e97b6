namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System.Text;

    /// <summary>A generator for the formatted text parser that gives the plain text: the fragments, each field as one placeholder character.</summary>
    public class PlainTextGeneratorForScreenEditor : IFormattedTextGenerator
    {
        private readonly StringBuilder m_PlainText = new StringBuilder();

        /// <summary>The plain text of what was parsed.</summary>
        public string PlainText
        {
            get { return m_PlainText.ToString(); }
        }

        /// <summary>
        /// Each field adds exactly one '#', so the plain text has one character per field plus the
        /// fragments' characters.
        /// </summary>
        public string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo)
        {
            m_PlainText.Append('#');
            return "#";
        }

        /// <summary>
        /// Fragments are taken over unchanged, with their format ignored.
        /// </summary>
        public string GenerateFragment(IFormatStyle formatInfo, string plainText)
        {
            m_PlainText.Append(plainText);
            return plainText;
        }
    }
}
