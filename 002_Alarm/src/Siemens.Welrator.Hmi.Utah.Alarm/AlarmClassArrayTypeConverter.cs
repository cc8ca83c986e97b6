/*
 * Converts alarm-class selections between the forms a property grid and the device model use:
 * lists of HmiObjectHandle entries, int[] id arrays, filtered alarm-class collections and a
 * comma-separated display string. ConvertFrom and ConvertTo pass a list through unchanged when the
 * target is IList. The private helpers resolve handles and ids against an IContext, which
 * GetUtahContext takes from the selected HMI object or from the descriptor's services.
 * GetStringFromIList and GetAlarmClassArr both expect a non-null descriptor context, and ConvertTo
 * checks for one before calling them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class AlarmClassArrayTypeConverter : TypeConverter
    {
        /// <summary>
        /// Accepts object, ArrayList, IList, IHmiObjectCollection and int[] as source types; every
        /// other type is left to the base converter.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType != null &&
                (sourceType is IList ||
                sourceType == typeof(object) ||
                sourceType == typeof(ArrayList) ||
                sourceType == typeof(IList) ||
                sourceType == typeof(IHmiObjectCollection) ||
                sourceType == typeof(int[])))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Reports IList, object and String as targets, but ConvertTo only serves them for IList
        /// values, and the object and String targets also need a context.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(IList))
                return true;
            if (destinationType == typeof(object))
                return true;
            if (destinationType == typeof(String))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Any list, an ArrayList included, is handed back as the same instance.
            if (value is ArrayList || value is IList)
            {
                return value;
            }
            else if (value is Array)
            {
                ArrayList convertedValue = new ArrayList();

                // A prototype instance gets null instead of a resolved collection.
                if (context != null &&
                    context.Instance is IHmiObjectState &&
                    ((IHmiObjectState)context.Instance).IsPrototype)
                {
                    convertedValue = null;
                }
                else if (context != null)
                {
                    // Without a selected HMI object, or without alarm classes on its device, the
                    // result stays the empty ArrayList created above.
                    IHmiObject hmiObject = Helper.GetSelectedHmiObject(context.Instance);
                    IHmiObjectCollection colAlarmClasses = null;
                    if (hmiObject != null)
                        colAlarmClasses = Helper.GetAlarmClassesFromDevice(hmiObject.Device);

                    if (colAlarmClasses != null && value is IList)
                    {
                        // Narrows the device's alarm-class collection to members whose Id
                        // attribute appears in the incoming list, then returns that collection as
                        // the result.
                        colAlarmClasses.MemberSelector.AddFilter(new AttributeInFilter((IList)value, "Id", typeof(IHmiAlarmClassAttributes)));
                        convertedValue = (ArrayList)colAlarmClasses;
                    }
                }

                return convertedValue;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only IList values are handled here; with a null context, object and String requests
            // go to the base converter.
            if (value is IList)
            {
                if (destinationType == typeof(IList))
                    return value;
                else if (destinationType == typeof(object) && context != null)
                    return GetAlarmClassArr(context, (IList)value);
                else if (destinationType == typeof(String) && context != null)
                    return GetStringFromIList(context, (IList)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Builds the display text by resolving handles one at a time and joining them with ", ".
        /// At the first int element the whole list goes to Helper.GetAlarmClasses and the loop
        /// stops, so handles after that int are not appended one by one. Example: handles naming A
        /// and B give "A, B".
        /// </summary>
        private static String GetStringFromIList(ITypeDescriptorContext context, IList list)
        {
            StringBuilder sb = new StringBuilder();

            IContext _context = GetUtahContext(context);

            IHmiObjectCollection alarmclasses = null;
            foreach (object id in list)
            {
                if (id is HmiObjectHandle)
                {
                    string resolvedName = GetNameFromHandle((HmiObjectHandle)id, _context);
                    // The separator is added only once text already exists, so there is no leading
                    // comma.
                    sb.Append(sb.Length == 0 ? resolvedName : (", " + resolvedName));
                }
                else if (id.GetType() == typeof(int))
                {
                    alarmclasses = Helper.GetAlarmClasses(context, list);
                    break;
                }
            }

            if (alarmclasses != null)
            {
                foreach (IHmiObject alarmObject in alarmclasses)
                {
                    // Only members whose BaseHmiObject is an HmiAlarmClass add text, namely their
                    // localized display name.
                    if (alarmObject.BaseHmiObject != null && alarmObject.BaseHmiObject is HmiAlarmClass)
                    {
                        HmiAlarmClass alarmClass = alarmObject.BaseHmiObject as HmiAlarmClass;

                        if (sb.Length > 0)
                            sb.Append(", ");

                        if (alarmClass != null)
                            sb.Append(alarmClass.DisplayNameLocalized);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Prefers the Context of the selected HMI object and otherwise asks the descriptor context
        /// for an IContext service; the result may be null, and callers then resolve nothing.
        /// </summary>
        private static IContext GetUtahContext(ITypeDescriptorContext context)
        {
            IContext _context = null;

            IHmiObject obj = Helper.GetSelectedHmiObject(context.Instance);
            if (obj != null)
                _context = obj.Context;

            if (_context == null)
                _context = context.GetService(typeof(IContext)) as IContext;

            return _context;
        }

        /// <summary>
        /// Returns the localized display name of the object behind the handle. The name is empty
        /// when the context is null or the handle does not resolve to an IHmiObject; the context is
        /// only checked for null and is not used in the lookup.
        /// </summary>
        private static string GetNameFromHandle(HmiObjectHandle handle, IContext context)
        {
            string name = "";

            if (context != null)
            {
                IHmiObject snapIn = handle.GetHmiObject() as IHmiObject;
                if (snapIn != null)
                    name = snapIn.DisplayNameLocalized;
            }

            return name;
        }

        /// <summary>
        /// Produces the int id array for the object target, and an empty array when no IContext is
        /// found. An int[] comes back as the same instance, and a list starting with an int is
        /// copied into a new int[]. Any other list is walked as HmiObjectHandle entries, and the Id
        /// of each alarm class they resolve to is collected.
        /// </summary>
        private static int[] GetAlarmClassArr(ITypeDescriptorContext context, IList elements)
        {
            IContext _context = GetUtahContext(context);

            ArrayList ids = new ArrayList();

            if (_context != null)
            {
                if (elements is int[])
                {
                    return (int[])elements;
                }
                else if (elements != null && elements.Count > 0 && elements[0] is int)
                {
                    return ArrayList.Adapter(elements).ToArray(typeof(int)) as int[];
                }
                else if (elements != null)
                {
                    foreach (HmiObjectHandle h in elements)
                    {
                        IHmiObject snapIn = h.GetHmiObject() as IHmiObject;
                        if (snapIn != null)
                        {
                            IHmiAlarmClass alarmClass = snapIn.BaseHmiObject as IHmiAlarmClass;

                            if (alarmClass != null)
                                ids.Add(Convert.ToInt16(alarmClass.Id));
                        }
                    }
                }
            }

            int[] id = new int[ids.Count];
            ids.CopyTo(id);
            return id;
        }
    }
}
