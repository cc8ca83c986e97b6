namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display format of a parameter field in an alarm text.</summary>
    public enum ParameterDisplayFormats
    {
        /// <summary>
        /// ReadFormatObject parses these names from text; renaming one breaks reading it.
        /// </summary>
        Decimal = 0,
        HexaDecimal = 1,
        Binary = 2,
        Octal = 3,
        FloatingPoint = 4
    }
}
