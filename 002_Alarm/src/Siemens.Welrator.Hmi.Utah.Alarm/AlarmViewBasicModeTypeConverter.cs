/*
 * Adds Int16 and Int32 conversions for AlarmViewBasicMode on top of UIEnumTypeConverter. Numbers
 * map to enum values and back by plain numeric value, with no check that a member with that number
 * exists.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class AlarmViewBasicModeTypeConverter : UIEnumTypeConverter
    {

        public AlarmViewBasicModeTypeConverter(Type type)
            :
            base(type)
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(Int16))
                return true;
            if (sourceType == typeof(Int32))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(Int16))
                return true;
            if (destinationType == typeof(Int32))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Example: Int16 2 becomes the AlarmViewBasicMode with numeric value 2, even if no
            // member is defined for 2.
            if (value is Int16)
                return GetEnumFromNumericValue(((Int16)value));

            if (value is Int32)
                return GetEnumFromNumericValue(((Int32)value));

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is AlarmViewBasicMode)
            {
                AlarmViewBasicMode _value = (AlarmViewBasicMode)value;
                if (destinationType == typeof(Int16))
                    return (Int16)_value;
                if (destinationType == typeof(Int32))
                    return (Int32)_value;
            }
            else if (value is Int32)
            {
                // An Int32 is first reinterpreted as the enum, so converting it to Int16 narrows
                // it with an unchecked cast: 70000 becomes 4464.
                AlarmViewBasicMode _value = (AlarmViewBasicMode)((Int32)value);
                if (destinationType == typeof(Int16))
                    return (Int16)_value;
                if (destinationType == typeof(Int32))
                    return (Int32)_value;
            }
            return base.ConvertTo(context, culture, value, destinationType);

        }

        /// <summary>
        /// Enum.ToObject accepts either integer width; any other input falls back to the zero
        /// value.
        /// </summary>
        private AlarmViewBasicMode GetEnumFromNumericValue(Object value)
        {
            if (value is Int16 || value is Int32)
                return (AlarmViewBasicMode)(Enum.ToObject(typeof(AlarmViewBasicMode), value));

            return (AlarmViewBasicMode)0;
        }
    }
}
