namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Shows the type of a device by its device name (the name of the device's class, e.g. "Lean15pnColor_PE0604").</summary>
    public class DeviceTypeTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Type type = value as Type;
            // Only a Type converted to string is handled here. Any other value or destination goes
            // to the base converter.
            if (destinationType == typeof(string) && type != null)
            {
                // Short name only, so same-named classes in different namespaces show alike.
                return type.Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
