using System;
using System.ComponentModel;
using System.Globalization;

using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Type converter for decimal to int and short
    /// </summary>
    public class ShortTypeConverter : TypeConverter
    {
        #region --- TypeConverter Member ---

        /// <summary>
        /// Determines whether this converter can convert an object from the given source type to the type of this converter.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="sourceType">A Type that represents the type you wish to convert from.</param>
        /// <returns>If true, CanConvertTo will return true.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(decimal))
            { return true; }
            else { return base.CanConvertFrom(context, sourceType); }
        }

        /// <summary>
        /// Determines whether this converter can convert an object from this converter type to the given destination type
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides the context.</param>
        /// <param name="destinationType">Type the source type converts to.
        /// It checks if the typeConverter knows the destinationType.</param>
        /// <returns>If true, ConvertTo will return not false.
        /// If false, convert from source type to destination type not supported.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Both Int16 and int are claimed, but ConvertTo handles them only when the value is an
            // int.
            if (destinationType == typeof(Int16) || destinationType == typeof(int))
            { return true; }
            else { return base.CanConvertTo(context, destinationType); }
        }

        /// <summary>
        /// Converts the given value object to the type of this converter, using the specified context and culture information.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="value">The value.</param>
        /// <returns>A object that represents the converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is decimal)
            {
                // The result is an int even for this short converter. Convert.ToInt32 rounds to
                // even, so 2.5 becomes 2 and 3.5 becomes 4. It throws OverflowException outside
                // the int range.
                return Convert.ToInt32(value);
            }
            else { return base.ConvertFrom(context, culture, value); }
        }

        /// <summary>
        /// Converts the given value and parameters to the value that is compatible with the given type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A short or other non-int value falls through to the base converter.
            if (value is int)
            {
                int convValue = (int)value;
                if (destinationType == typeof(Int16))
                {
                    // Throws OverflowException outside -32768..32767, for example for 40000.
                    return Convert.ToInt16(convValue);
                }
                if (destinationType == typeof(int))
                {
                    return convValue;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
