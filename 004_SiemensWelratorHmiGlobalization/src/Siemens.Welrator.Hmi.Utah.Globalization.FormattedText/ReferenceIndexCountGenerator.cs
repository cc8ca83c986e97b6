namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System.Collections.Generic;
    using Siemens.Automation.CommonServices;

    /// <summary>
    /// A generator for the formatted text parser that counts, per reference index, how many references of the
    /// text's fields use it (an object that only one field refers to may be released when that field changes).
    /// </summary>
    public class ReferenceIndexCountGenerator : IFormattedTextGenerator
    {
        /// <summary>
        /// Key: reference index; value: how many references of the parsed fields use it.
        /// </summary>
        private readonly Dictionary<int, int> m_Counts = new Dictionary<int, int>();

        public string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo)
        {
            // Fields without a link add nothing. A field's reference and subreference on the same
            // index count twice.
            if (fieldInfo != null && fieldInfo.Link != null)
            {
                Count(fieldInfo.Link.Reference);
                Count(fieldInfo.Link.Subreference);
            }
            // The output text is empty; only the counts matter here.
            return string.Empty;
        }

        public string GenerateFragment(IFormatStyle formatInfo, string plainText)
        {
            return plainText;
        }

        /// <summary>How many references of the text's fields use that index.</summary>
        public int GetReferenceCountOfIndex(int index)
        {
            int count;
            // Indices that no reference used give 0.
            return m_Counts.TryGetValue(index, out count) ? count : 0;
        }

        private void Count(IReference reference)
        {
            if (reference != null)
            {
                int count;
                // A missing key leaves count at 0, so the first use stores 1.
                m_Counts.TryGetValue(reference.Index, out count);
                m_Counts[reference.Index] = count + 1;
            }
        }
    }
}
