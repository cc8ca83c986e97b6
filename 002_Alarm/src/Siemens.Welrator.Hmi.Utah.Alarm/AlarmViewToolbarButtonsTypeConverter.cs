/*
 * Converts AlarmViewButtons toolbar collections into a display string, a combined flag int or an
 * array of buttons, and rebuilds a collection from a flag int or a button array. The int form is a
 * bit mask: ConvertTo ORs the ButtonId of every button, and ConvertFrom splits a mask into one
 * ToolbarButton per enum member it contains. Empty collections are not converted here and go to
 * the base converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Text;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class AlarmViewToolbarButtonsTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            if (destinationType == typeof(Int32))
                return true;
            if (destinationType == typeof(Array))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(Array))
                return true;
            if (sourceType == typeof(int))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is ToolbarButtonCollection<AlarmViewButtons>)
            {
                // The string lists only visible buttons, each shown by its localized resource text
                // keyed on the enum member name and separated by ", ".
                if (destinationType == typeof(string) && ((ToolbarButtonCollection<AlarmViewButtons>)value).Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    Type type = typeof(AlarmViewButtons);
                    ResourceHandling rh = new ResourceHandling(new ResourceManager(type));
                    for (int i = 0; i < ((ToolbarButtonCollection<AlarmViewButtons>)value).Count; i++)
                    {
                        ToolbarButton<AlarmViewButtons> btn = ((ToolbarButtonCollection<AlarmViewButtons>)value)[i];
                        if (btn != null && btn.Visible)
                        {
                            if (sb.Length > 0) sb.Append(", ");
                            sb.Append(rh.GetString(Enum.GetName(type, btn.ButtonId)));
                        }
                    }
                    return sb.ToString();
                }
                else if (destinationType == typeof(int) && ((ToolbarButtonCollection<AlarmViewButtons>)value).Count > 0)
                {
                    // Every button adds its bits, visible or not, so hidden buttons stay in the
                    // mask.
                    AlarmViewButtons result = 0;
                    foreach (ToolbarButton<AlarmViewButtons> btn in ((ToolbarButtonCollection<AlarmViewButtons>)value))
                        result |= btn.ButtonId;
                    return (int)result;
                }
                else if (destinationType == typeof(Array) && ((ToolbarButtonCollection<AlarmViewButtons>)value).Count > 0)
                {
                    // The array is new, but it holds the same ToolbarButton objects as the
                    // collection.
                    List<ToolbarButton<AlarmViewButtons>> temp = new List<ToolbarButton<AlarmViewButtons>>();
                    foreach (ToolbarButton<AlarmViewButtons> btn in ((ToolbarButtonCollection<AlarmViewButtons>)value))
                        temp.Add(btn);
                    return temp.ToArray();
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is int)
            {
                // Casting through uint keeps the top bit from making the mask negative, so -1
                // becomes 4294967295 with all 32 bits set.
                long numVal = (uint)(int)value;

                Array toolbarButtonValues = Enum.GetValues(typeof(AlarmViewButtons));
                ToolbarButtonCollection<AlarmViewButtons> list = new ToolbarButtonCollection<AlarmViewButtons>();
                // Enum.GetValues returns members in ascending unsigned order, so single low bits
                // are matched before combined members. Because matched bits are subtracted, a
                // combined member is added only if its bits are still left. Example: mask 5 with
                // members 1 and 4 yields those two buttons, and a zero member is never added.
                for (int i = toolbarButtonValues.GetLowerBound(0); i <= toolbarButtonValues.GetUpperBound(0); i++)
                {
                    long buttonValue = Convert.ToInt64(toolbarButtonValues.GetValue(i));
                    if (buttonValue != 0 && (buttonValue & numVal) == buttonValue)
                    {
                        list.Add(new ToolbarButton<AlarmViewButtons>((AlarmViewButtons)toolbarButtonValues.GetValue(i)));
                        numVal -= buttonValue;
                    }
                }

                return list;
            }
            else if (value is Array)
            {
                Array arrVal = value as Array;

                // An empty array goes to the base converter.
                if (arrVal.Length > 0)
                {
                    // Only the first element is type-checked; the cast below requires every later
                    // element to be a ToolbarButton<AlarmViewButtons> as well.
                    if (!(arrVal.GetValue(arrVal.GetLowerBound(0)) is ToolbarButton<AlarmViewButtons>))
                        return base.ConvertFrom(context, culture, value);

                    ToolbarButtonCollection<AlarmViewButtons> list = new ToolbarButtonCollection<AlarmViewButtons>();
                    for (int i = arrVal.GetLowerBound(0); i <= arrVal.GetUpperBound(0); i++)
                    {
                        list.Add((ToolbarButton<AlarmViewButtons>)arrVal.GetValue(i));
                    }

                    return list;
                }
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
