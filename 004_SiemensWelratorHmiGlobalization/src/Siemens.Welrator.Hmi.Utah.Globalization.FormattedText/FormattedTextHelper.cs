namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using System.Collections.Generic;

    /// <summary>Helpers of formatted texts.</summary>
    public static class FormattedTextHelper
    {
        /// <summary>A new field id: one more than the highest number among the names given (ids of the fields there are), at least 1.</summary>
        public static int CreateNewId(IList<string> existingIds)
        {
            int highest = 0;
            if (existingIds != null)
            {
                foreach (string existingId in existingIds)
                {
                    int id;
                    // Names that are not integers are skipped, and so are values at or below the
                    // current highest, including negatives.
                    if (int.TryParse(existingId, out id) && id > highest)
                    {
                        highest = id;
                    }
                }
            }
            // Example: {"3", "x", "7"} gives 8. A null or empty list gives 1.
            return highest + 1;
        }
    }
}
