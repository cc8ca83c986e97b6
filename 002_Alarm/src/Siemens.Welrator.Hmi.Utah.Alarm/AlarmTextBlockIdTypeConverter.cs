/*
 * Converts AlarmTextBlockIds values to and from strings. ConvertTo writes the numeric value in
 * decimal, and ConvertFrom reads it back with Enum.Parse, which accepts both member names and
 * numeric strings.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class AlarmTextBlockIdTypeConverter : TypeConverter
    {
        public AlarmTextBlockIdTypeConverter()
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(AlarmTextBlockIds) || sourceType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(AlarmTextBlockIds) || destinationType == typeof(String))
            {
                return true;
            }
            else
            {
                return base.CanConvertTo(context, destinationType);
            }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object retVal = null;

            if (value is string)
            {
                // Enum.Parse here is case-sensitive and throws ArgumentException for text that is
                // neither a member name nor a number; a null value is not a string and goes to the
                // base converter.
                retVal = Enum.Parse(typeof(AlarmTextBlockIds), (string)value);
            }
            else
            {
                retVal = base.ConvertFrom(context, culture, value);
            }

            return retVal;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // The value must unbox to AlarmTextBlockIds; a member whose value is 3 is written
                // as "3", never as its name.
                return System.Convert.ToInt32((AlarmTextBlockIds)value).ToString("D");
            }
            else if (destinationType == typeof(AlarmTextBlockIds))
            {
                return (AlarmTextBlockIds)value;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
