using System;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Type converter for show pending alarm class.
    /// </summary>
    public class ShowPendingAlarmClassTypeConverter : AlarmClassArrayTypeConverter
    {
        /// <summary>
        /// Adds nothing of its own: every member below defers to AlarmClassArrayTypeConverter, so
        /// this converter behaves exactly like its base.
        /// </summary>
        public ShowPendingAlarmClassTypeConverter()
        {
        }


        #region [--- TypeConverter member ---]
        /// <summary>
        /// Gets a value indicating whether this converter can convert an object of the 
        /// specified source type to the native type of the converter.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType">The type to convert value.</param>
        /// <returns>true if this converter can be perform the conversion; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // The accepted source types are those of the base, so a change there changes this
            // converter too.
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object to the 
        /// specified destination type using the context.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType">The type to convert value.</param>
        /// <returns>true if this converter can be perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Destination types match the base; nothing is added or removed here.
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given object to the converter’s native type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <returns>The converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Parsing, and any failure on bad input, comes from the base unchanged.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given object to the converter’s native type.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns>The converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The output, including for unsupported destination types, is whatever the base
            // produces.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
