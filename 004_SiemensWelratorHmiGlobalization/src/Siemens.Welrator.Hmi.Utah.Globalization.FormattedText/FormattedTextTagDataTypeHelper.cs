namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Tag;

    /// <summary>The tag data types that a field of a formatted text can show in a display type.</summary>
    public static class FormattedTextTagDataTypeHelper
    {
        /// <summary>
        /// Decimal: the numeric types; floating point: the floating point types; hexadecimal, binary, octal: the
        /// numeric types without the floating point ones; text: the string types.
        /// </summary>
        public static IDataTypeGroup GetTagDataTypesForDisplayType(IDataTypeGroupHelper dataTypeGroupHelper, DisplayType displayType)
        {
            IDataTypeGroup dataTypeGroup;
            switch (displayType)
            {
                case DisplayType.FloatingPoint:
                    // Only the floating point types. Integer tags are not offered for floating
                    // point display.
                    dataTypeGroup = dataTypeGroupHelper.GetFloatingPointDataTypes();
                    break;
                case DisplayType.HexaDecimal:
                case DisplayType.Binary:
                case DisplayType.Octal:
                    dataTypeGroup = dataTypeGroupHelper.GetNumericDataTypes();
                    // The result of Subtract is not assigned, so the removal acts on the numeric
                    // group fetched just above. Example: for Binary, a Real tag drops out and an
                    // Int tag stays.
                    dataTypeGroup.Subtract(dataTypeGroupHelper.GetFloatingPointDataTypes());
                    break;
                case DisplayType.Text:
                case DisplayType.ASCIIOnly:
                case DisplayType.UnicodeOnly:
                    dataTypeGroup = dataTypeGroupHelper.GetStringDataTypes();
                    break;
                default:
                    // Decimal and every display type not listed above take all numeric types,
                    // floating point included. dataTypeGroupHelper must not be null in any branch.
                    dataTypeGroup = dataTypeGroupHelper.GetNumericDataTypes();
                    break;
            }
            return dataTypeGroup;
        }
    }
}
