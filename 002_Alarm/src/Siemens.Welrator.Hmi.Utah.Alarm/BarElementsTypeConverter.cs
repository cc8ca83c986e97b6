/*
 * Converts BarElements flags to and from arrays of numeric codes, one code per set flag, on top of
 * UIEnumTypeConverter. InfoText has no code of its own; it is written and read as the combined
 * numeric value of ToggleAcknowledge and AcknowledgeAll.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class BarElementsTypeConverter : UIEnumTypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(object))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(object))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Array)
            {
                Array valArr = value as Array;
                if (valArr != null)
                {
                    return GetEnumFromArr(valArr);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Each element must be a boxed Int16, since foreach unboxes it. Codes other than 1, 2 and
        /// the combined value are ignored, and an empty array gives no flags.
        /// </summary>
        private BarElements GetEnumFromArr(Array array)
        {
            BarElements result = (BarElements)0;
            if (array != null)
            {

                foreach (Int16 value in array)
                {
                    switch (value)
                    {
                        case 1:
                            result |= BarElements.ToggleAcknowledge;
                            break;
                        case 2:
                            result |= BarElements.AcknowledgeAll;
                            break;
                        default:
                            if (value == (int)(BarElements.ToggleAcknowledge | BarElements.AcknowledgeAll))
                                result |= BarElements.InfoText;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Emits codes in a fixed order (toggle, acknowledge all, info text), taken from the enum's
        /// numeric values, while GetEnumFromArr matches the literal codes 1 and 2; an empty flag
        /// set gives an empty array.
        /// </summary>
        private int[] GetButtonBarElementsArr(BarElements elements)
        {
            ArrayList arrList = new ArrayList();
            if (((int)elements & (int)BarElements.ToggleAcknowledge) > 0)
                arrList.Add((int)BarElements.ToggleAcknowledge);
            if (((int)elements & (int)BarElements.AcknowledgeAll) > 0)
                arrList.Add((int)BarElements.AcknowledgeAll);
            if (((int)elements & (int)BarElements.InfoText) > 0)
                arrList.Add(Convert.ToInt32(BarElements.ToggleAcknowledge | BarElements.AcknowledgeAll));

            int[] convArr = new int[arrList.Count];
            arrList.CopyTo(convArr);

            return convArr;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is BarElements || value is int)
            {
                // Only the object target is served here; for example, flags with only
                // AcknowledgeAll set give a one-element int[].
                BarElements val = (BarElements)value;

                if (destinationType == typeof(object))
                    return GetButtonBarElementsArr(val);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
