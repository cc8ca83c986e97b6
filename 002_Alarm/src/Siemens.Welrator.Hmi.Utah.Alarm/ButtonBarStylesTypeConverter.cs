/*
 * Maps ButtonBarStyle to and from Int16 and Int32 numbers on top of UIEnumTypeConverter. Incoming
 * numbers follow a fixed table, 0 for Text, 16 for Icon and 32 for IconText, and any other number
 * goes to the base converter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class ButtonBarStylesTypeConverter : UIEnumTypeConverter
    {
        public ButtonBarStylesTypeConverter(Type type)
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
            if(value is Int16 || value is Int32)
            { 
                // Both widths are brought to int so that one table serves Int16 and Int32.
                int _val = Convert.ToInt32(value);

                if(_val == 0)
                    return ButtonBarStyle.Text;
                if(_val == 16)
                    return ButtonBarStyle.Icon;
                if(_val == 32)
                    return ButtonBarStyle.IconText;
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is ButtonBarStyle || value is Int32 || value is Int16)
            {
                // Outgoing numbers are the enum's own numeric value, got by cast rather than
                // through the table in ConvertFrom; an Int16 or Int32 input is first cast to
                // ButtonBarStyle.
                ButtonBarStyle _value = value is ButtonBarStyle ? (ButtonBarStyle)value : (ButtonBarStyle)Convert.ToInt32(value);
                if (destinationType == typeof(Int16))
                    return (Int16)_value;
                if (destinationType == typeof(Int32))
                    return (Int32)_value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
