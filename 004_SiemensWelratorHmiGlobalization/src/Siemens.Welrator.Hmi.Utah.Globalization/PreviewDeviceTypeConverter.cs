using System;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.Resources;
using System.Resources;
using System.Globalization;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Type converter extension for displaying the device type names.
    /// </summary>
    public class PreviewDeviceTypeConverter : TypeConverter
    {
        /// <summary>
        /// Strings come from the resources named after this type.
        /// </summary>
        private static readonly ResourceManager s_ResourceManager = new ResourceManager(typeof(PreviewDeviceTypeConverter));

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only conversion to string is supported. Any other target type is reported as
            // unsupported.
            if (destinationType == typeof(string))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts the given value object to the specifiedtype.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string converted = null;

            string strValue = value as string;

            if (destinationType == typeof(string))
            {
                if (string.IsNullOrEmpty(strValue))
                {
                    // A null, empty or non-string value is shown as the "DefaultText" resource.
                    converted = s_ResourceManager.GetString("DefaultText");
                }
                else
                {
                    // The official name needs an IPETypeDescriptorContext whose PropertyAdapter is
                    // a PreviewDevicePropertyWrapper, plus an IDeviceTypeService. If any of these
                    // is missing, the result is null.
                    IPETypeDescriptorContext peContext = context as IPETypeDescriptorContext;
                    if (peContext != null)
                    {
                        PreviewDevicePropertyWrapper wrapper = peContext.PropertyAdapter as PreviewDevicePropertyWrapper;
                        if (wrapper != null)
                        {
                            IDeviceTypeService service = ((IServiceProvider)wrapper.Context).GetService(typeof(IDeviceTypeService)) as IDeviceTypeService;
                            if (service != null)
                            {
                                Type type = service.GetDeviceTypeFromTypeName(strValue);
                                if (type != null)
                                {
                                    converted = service.GetDeviceOfficalName(type);
                                }
                                else
                                {
                                    // Type names the service does not recognise are shown as the
                                    // default text.
                                    converted = s_ResourceManager.GetString("DefaultText");
                                }
                            }
                        }
                    }
                }
            }

            // Null for any destination other than string. The base converter is not consulted.
            return converted;
        }

        /// <summary>
        /// Returns whether the collection of standard values returned from GetStandardValues is an exclusive list.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True marks the standard values as the only allowed choices, so free text is not
            // accepted.
            return true;
        }
    }
}
