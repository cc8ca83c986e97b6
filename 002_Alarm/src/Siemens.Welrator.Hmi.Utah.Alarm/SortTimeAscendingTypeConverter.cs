using System;
using System.ComponentModel;
using System.Globalization;

using FWMSGVIEWLib;

using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Type converter to support different enum values for the read-/write property SortByTimeDirection.
    /// The attribute SortByTimeDirection is used to identify to sort order. Since there are different values
    /// for the flat dialog alarms and the CSV file, the conversions undergo here.
    /// </summary>
    public class SortTimeAscendingTypeConverter : UIEnumTypeConverter
    {
        #region CTOR

        /// <summary>
        /// Initializes a new instance for the given enum type.
        /// </summary>
        /// <param name="type">The enum type.</param>
        public SortTimeAscendingTypeConverter(Type type)
            : base(type)
        {
        }
        #endregion

        #region TypeConverter Members

        /// <summary>
        /// Determines whether this converter can convert an object from the given source type to the type of this converter.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="sourceType">A Type that represents the type you wish to convert from.</param>
        /// <returns>If true, CanConvertTo will return true.
        /// </returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // fwSorting is accepted on top of the source types UIEnumTypeConverter already
            // handles.
            if (sourceType == typeof(fwSorting))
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
            // string is always reported as convertible here, whatever the base answers.
            if (destinationType == typeof(fwSorting))
            { return true; }
            else if (destinationType == typeof(string))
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
            if (value is fwSorting)
            {
                // Only fwSorting takes this path; strings and other inputs are parsed by the base.
                return ConvertFromEnumToEnum((fwSorting)value);
            }
            else { return base.ConvertFrom(context, culture, value); }
        }

        private static SortByTimeDirection ConvertFromEnumToEnum(fwSorting value)
        {
            // Ascending is the fallback: an fwSorting value that is neither time order also maps
            // to Ascending.
            SortByTimeDirection retValue = SortByTimeDirection.Ascending;
            if (value == fwSorting.msgSortTimeAscending)
            {
                retValue = SortByTimeDirection.Ascending;
            }
            else if (value == fwSorting.msgSortTimeDescending)
            {
                retValue = SortByTimeDirection.Descending;
            }

            return retValue;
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
            // An int is cast straight to the enum, so 0 is Descending and 1 is Ascending. Any
            // other int, e.g. 5, reaches fwSorting as msgSortTimeDescending.
            if (value is SortByTimeDirection || value is int)
            {
                SortByTimeDirection convValue = (SortByTimeDirection)value;
                if (destinationType == typeof(fwSorting))
                {
                    return ConvertFromEnumToEnum(convValue);
                }
                else if (destinationType == typeof(string))
                {
                    // This gives the same result as the fall-through below; the string form comes
                    // from UIEnumTypeConverter.
                    return base.ConvertTo(context, culture, value, destinationType);
                }
            }

            // Reached for every other destination, and for values that are neither
            // SortByTimeDirection nor int.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static fwSorting ConvertFromEnumToEnum(SortByTimeDirection value)
        {
            // Only Ascending yields ascending; Descending and every undefined value yield
            // msgSortTimeDescending. The reverse mapping falls back to Ascending instead.
            fwSorting retValue = fwSorting.msgSortTimeAscending;
            if (value == SortByTimeDirection.Ascending)
            {
                retValue = fwSorting.msgSortTimeAscending;
            }
            else
            {
                retValue = fwSorting.msgSortTimeDescending;
            }

            return retValue;
        }
        #endregion
    }
}
