/*
 * Describes the controller alarm type to the browsing framework. It reports no base types, loads
 * an icon from a resource in another assembly, and builds its localized names from fixed strings.
 * The attribute name and plural arguments do not change the result.
 */
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;

using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal class BrowsableTypeInfoHmiControllerAlarm : IBrowsableTypeInfo
    {
        #region IBrowsableTypeInfo Members

        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            // Returns null rather than an empty array, so callers must handle null.
            return null;
        }

        public ImageResource GetIcon()
        {
            // The assembly is loaded by name on every call, and Assembly.Load throws if it cannot
            // be found.
            return new ImageResource(Assembly.Load(@"Siemens.Welrator.Hmi.Global"),
                                              @"Siemens.Welrator.Hmi.Utah.Alarm.HmiControllerAlarmData",
                                              "$this.Icon");
        }

        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            return new MultiLanguageString(GetNameOfNameAttribute());
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            return new MultiLanguageString(TypeName);
        }

        public string GetNameOfNameAttribute()
        {
            return "Name";
        }

        public string TypeName
        {
            get
            {
                // The full namespace-qualified name is used for both the singular and the plural
                // type name.
                return typeof (HmiControllerAlarm).FullName;
            }
        }

        #endregion
    }
}
