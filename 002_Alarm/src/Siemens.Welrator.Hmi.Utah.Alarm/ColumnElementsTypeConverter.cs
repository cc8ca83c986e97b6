/*
 * Converts the list of visible alarm-view columns, held as 16-bit column ids, between lists, Int16
 * arrays and a display string. Incoming arrays pass through unchanged, and a List<Int16> is copied
 * into a new Int16 array. Outgoing IList values are returned as they are, copied into an Int16
 * array, or joined into text. In that text each id is replaced by the localized resource named
 * after its AlarmViewBasicColumnId member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Resources;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.AlarmServices;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class ColumnElementsTypeConverter : TypeConverter
    {
        #region [---TypeConverter implementation---]

        /// <summary>
        /// Checks whether the given type can be converted
        /// </summary>
        /// 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == null)
            {
                return false;
            }
            else
            {
                // Any array type and plain Object are accepted here, but ConvertFrom itself
                // handles only Array and List<Int16> and hands every other value to the base
                // converter.
                if (sourceType.IsArray
                    || (sourceType == typeof(Object))
                    || (sourceType.IsGenericType && (sourceType == typeof(List<Int16>))))
                {
                    return true;
                }
                else
                {
                    return base.CanConvertFrom(context, sourceType);
                }
            }
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(IList))
            {
                return true;
            }
            else if (destinationType == typeof(Object))
            {
                return true;
            }
            else if (destinationType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertTo(context, destinationType);
            }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is Array)
            {
                return value;
            }
            else if (value is List<Int16>)
            {
                List<Int16> den_Columns = value as List<Int16>;
                // The array starts empty and is resized to the list's count, so an empty list
                // gives a zero-length array.
                Int16[] visibleColumns = new Int16[0];
                Array.Resize(ref visibleColumns, den_Columns.Count);
                den_Columns.CopyTo(visibleColumns);

                return visibleColumns;
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only IList values get special handling; any other value, or an IList with some other
            // destination type, falls through to the base converter.
            if (value is IList)
            {
                if (destinationType == typeof(IList))
                {
                    return value;
                }
                else if (destinationType == typeof(Object))
                {
                    // Destination Object yields a fresh Int16 array copy, so later changes to the
                    // array do not reach the source list.
                    return GetVisibleColumnsArr((ICollection)value);
                }
                else if (destinationType == typeof(string))
                {
                    return GetStringFromIList((IList)value);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static string GetStringFromIList(IList list)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Elements that are not boxed Int16 are skipped silently, and the rest are joined with
            // ", ". Example: two ids whose resource texts are A and B give "A, B".
            foreach (object element in list)
            {
                if (element is Int16)
                {
                    string elementStr = GetValueString((Int16)element);
                    // The separator depends on the builder's length, so if the first element's
                    // text is empty, the next text is written without a leading separator.
                    sb.Append(sb.Length == 0 ? elementStr : ", " + elementStr);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns an empty string when the value matches no AlarmViewBasicColumnId member, or when
        /// that enum type's resources hold no entry under the member's name. A new ResourceManager
        /// is created on every call.
        /// </summary>
        protected static string GetValueString(Int16 val)
        {
            string retStr = "";
            Type enumType = typeof(AlarmViewBasicColumnId);
            ResourceManager rm = new ResourceManager(enumType);
            string etName = Enum.GetName(typeof(AlarmViewBasicColumnId), val);
            if (etName != null)
            {
                Object obj = rm.GetObject(etName);
                if (obj != null)
                {
                    retStr = obj.ToString();
                }
            }
            return retStr;
        }

        private static Int16[] GetVisibleColumnsArr(ICollection list)
        {
            Int16[] visibleColumns = new Int16[list.Count];
            // CopyTo into an Int16 array requires every element to be storable as Int16; otherwise
            // it throws.
            list.CopyTo(visibleColumns, 0);
            return visibleColumns;
        }

        #endregion
    }
}
