/*
 * Converts a 32-bit display suppression mask between an int and hexadecimal text with a "0x"
 * prefix, and falls back to the UInt32 converter for other types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Resources;

using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class DisplaySuppressionMaskTypeConverter : System.ComponentModel.UInt32Converter
    {
        /// <summary>
        /// Checks whether the given type can be converted
        /// </summary>
        /// 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(int) || sourceType == typeof(string)) 
            { return true; }
            else { return base.CanConvertFrom(context, sourceType); }
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(int) || destinationType == typeof(string))
            { return true; }
            else { return base.CanConvertTo(context, destinationType); }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object retVal = null;
            if (value is int)
            {
                retVal = value;
            }
            else if(value is string)
            {
                int i = 0;
                string str = (string)value;
                // The "0x" prefix is optional and matched in either case, and the rest is parsed
                // as hexadecimal digits with invariant culture. Example: "0x0000FF10" gives 65296.
                // Text that fails to parse yields 0 rather than an error, and "FFFFFFFF" parses to
                // -1, with all 32 bits set.
                if (str.ToLower(CultureInfo.InvariantCulture).StartsWith("0x"))
                    str = str.Remove(0, 2);
                int.TryParse(str, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out i);
                retVal = i;
            }
            else { retVal = base.ConvertFrom(context, culture, value); }
            return retVal;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object retVal = null;
            if (destinationType == typeof(int))
            {
                // Values bound for int are returned unchanged, not cast.
                retVal = value;
            }
            else if (destinationType == typeof(string))
            {
                // Always writes eight uppercase digits: 255 gives "0x000000FF", and -1 gives
                // "0xFFFFFFFF", which ConvertFrom reads back as -1.
                retVal = String.Format("0x{0:X8}", value);
            }
            else { retVal = base.ConvertTo(context, culture, value, destinationType); }
            return retVal;
        }

    }
}
