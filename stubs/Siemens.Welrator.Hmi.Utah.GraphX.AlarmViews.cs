// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX, the screen items of a screen): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The screen editor's manager of screen items: the business object of a core object of type "&lt;screen item type&gt;Data"
    /// is the screen-item class of that name from the loaded plug-ins. When the item is loaded, the stored texts of its
    /// element's typed properties (see <see cref="ScreenItemElement"/>) are read into their types.
    /// </summary>
    [UtahManager]
    public partial class ScreenItemManager : HmiObjectManager
    {
        public ScreenItemManager()
            : base(typeof(HmiScreenItem))
        {
        }

        public override bool IsResponsibleFor(ICoreObject coreObject)
        {
            return BusinessType(coreObject) != null;
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            Type type = BusinessType(data);
            ConstructorInfo withData = type.GetConstructor(new[] { typeof(ICoreObject) });
            HmiObject item = (HmiObject)(withData != null ? withData.Invoke(new object[] { data }) : Activator.CreateInstance(type));
            ScreenItemElement.ReadTypedProperties(data);
            return item;
        }

        /// <summary>The core type of all screen items (the primary core type of HmiScreenItem).</summary>
        internal static readonly string CoreTypeName = typeof(HmiScreenItem).FullName + "Data";

        /// <summary>The screen-item class named by the core object's type (without "Data"), or null.</summary>
        internal static Type BusinessType(ICoreObject coreObject)
        {
            string typeName = coreObject.TypeName;
            if (typeName == null || !typeName.EndsWith("Data", StringComparison.Ordinal))
            {
                return null;
            }
            Type type = CoreTypes.Resolve(typeName.Substring(0, typeName.Length - 4));
            return type != null && !type.IsAbstract && typeof(HmiScreenItem).IsAssignableFrom(type) ? type : null;
        }
    }

    /// <summary>
    /// The screen-item element: the typed properties the screen items keep (their names and types as the screen editor
    /// declares them; the values are the project's). A list is stored as text "1,2,5".
    /// </summary>
    public static partial class ScreenItemElement
    {
        private static readonly Dictionary<string, string> s_PropertyTypes = new Dictionary<string, string>
        {
            { "ColumnPropertyInheritance", "Siemens.Welrator.Hmi.Utah.Alarm.ColumnPropertyInheritanceFromProject" },
            { "ViewType", "Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode" },
            { "AlarmSource", "Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource" },
            { "Mode", "Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewModes" },
            { "Columns", "System.Int16[]" },
            { "AlarmClasses", "System.Int32[]" },
            { "VisibleColumns", "System.Int16[]" },
            { "ShowAcknowledgedAlarmClass", "System.Int32[]" },
            { "ShowPendingAlarmClass", "System.Int32[]" },
            { "FitToSize", "System.Boolean" },
            { "ShowColumnHeaders", "System.Boolean" },
            { "VerticalScrollingEnabled", "System.Boolean" },
            { "VerticalScrollBarEnabled", "System.Boolean" },
            { "AutoPopUp", "System.Boolean" },
            { "CaptionActive", "System.Boolean" },
            { "ShowCaption", "System.Boolean" },
            { "ShowToolbar", "System.Boolean" },
            { "CreateStatics", "System.Boolean" },
        };

        /// <summary>The declared type of a screen-item property, or null.</summary>
        public static Type PropertyType(string propertyName)
        {
            string typeName;
            return s_PropertyTypes.TryGetValue(propertyName, out typeName) ? CoreTypes.Resolve(typeName) : null;
        }

        /// <summary>A stored text as a value of the property's declared type (other values as they are).</summary>
        public static object ToPropertyValue(string propertyName, object value)
        {
            Type type = PropertyType(propertyName);
            string text = value as string;
            if (type == null || text == null)
            {
                return value;
            }
            if (type.IsArray)
            {
                string[] parts = text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                Array list = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    list.SetValue(Convert.ChangeType(parts[i].Trim(), type.GetElementType(), CultureInfo.InvariantCulture), i);
                }
                return list;
            }
            return CoreTypes.Convert(text, type);
        }

        /// <summary>Reads the stored texts of the element's typed properties into their types.</summary>
        public static void ReadTypedProperties(ICoreObject item)
        {
            foreach (string name in s_PropertyTypes.Keys)
            {
                object value = item.GetAttributeValue(name);
                if (value is string)
                {
                    item.SetAttributeValue(name, ToPropertyValue(name, value));
                }
            }
        }
    }
}
