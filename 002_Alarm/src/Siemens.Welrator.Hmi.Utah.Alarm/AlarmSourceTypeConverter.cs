/*
 * Converts AlarmViewBasicSource values to and from the fwMessageQueue type of FWMSGVIEWLib and
 * into a localized display string. ConvertTo also takes raw ints and rejects those at or beyond
 * the count of enum members. When the target is the enum itself, the value is checked against a
 * RangeAttribute on the edited property through CheckConsistency and IsEnumValueAllowed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using FWMSGVIEWLib;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class AlarmSourceTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(fwMessageQueue))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string) ||
                        destinationType == typeof(AlarmViewBasicSource) ||
                        destinationType == typeof(fwMessageQueue))
                return true;
            else
                return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The queue value is cast straight to AlarmViewBasicSource, with no check that it is a
            // defined member.
            if (value is fwMessageQueue)
                return (AlarmViewBasicSource)value;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is AlarmViewBasicSource || value is int)
            {
                // Example: if the enum had four members, 4 and higher would return null; negative
                // ints are not caught by this check.
                if (value is int && (int)value >= Enum.GetValues(typeof(AlarmViewBasicSource)).GetLength(0))
                    return null;



                AlarmViewBasicSource val = (AlarmViewBasicSource)value;

                if (destinationType == typeof(string))
                    return GetStringFromEnum(val);
                else if (destinationType == typeof(AlarmViewBasicSource))
                {
                    // With a context present, a value outside the property's range falls through
                    // to the base converter; without a context the value is returned unchecked.
                    if (CheckConsistency(context, val))
                        return val;
                    else if (context == null)
                        return val; // return without validity check
                }
                else if (destinationType == typeof(fwMessageQueue))
                    return (fwMessageQueue)value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns false when there is no context or property descriptor; a property without a
        /// RangeAttribute allows every value.
        /// </summary>
        private static bool CheckConsistency(ITypeDescriptorContext context, AlarmViewBasicSource val)
        {
            bool retVal = false;
            if (context != null &&
                context.PropertyDescriptor != null)
            {
                object[] allowedEnumValues = null;

                RangeAttribute attr = context.PropertyDescriptor.Attributes[typeof(RangeAttribute)] as RangeAttribute;
                if (attr != null)
                    allowedEnumValues = attr.ValidObjects;

                retVal = IsEnumValueAllowed(allowedEnumValues, val);
            }
            return retVal;
        }

        /// <summary>
        /// A null list allows anything. Matching uses Equals on boxed values, so an int never
        /// matches an enum member with the same number.
        /// </summary>
        protected static bool IsEnumValueAllowed(object[] allowedEnumValues, object val)
        {
            bool allowed = false;
            if (allowedEnumValues != null)
            {
                for (int i = 0; i < allowedEnumValues.Length; i++)
                {
                    if (allowedEnumValues.GetValue(i).Equals(val))
                    {
                        allowed = true;
                        break;
                    }
                }
            }
            else
            {
                allowed = true;
            }
            return allowed;
        }

        /// <summary>
        /// Looks up the localized text in the resources tied to the enum type, with the member name
        /// as the resource key.
        /// </summary>
        private static string GetStringFromEnum(AlarmViewBasicSource alarmSource)
        {
            ResourceHandling rh = new ResourceHandling(new System.Resources.ResourceManager(typeof(AlarmViewBasicSource)));
            return rh.GetString(Enum.GetName(typeof(AlarmViewBasicSource), alarmSource));
        }
    }
}
