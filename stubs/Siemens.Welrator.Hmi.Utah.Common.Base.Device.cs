// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Base): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;

    /// <summary>A business object's properties by name, as the device proxies read and write them.</summary>
    public partial interface IPropertyAccess
    {
        object this[string propertyName] { get; set; }
    }

    /// <summary>An object that keeps its properties in a table (screens and screen items).</summary>
    public partial interface IPropertyTable
    {
    }

    public abstract partial class HmiObject
    {
        /// <summary>A property by name: the business type's property of that name if it has one, else the attribute of the core object.</summary>
        public object this[string propertyName]
        {
            get
            {
                PropertyInfo property = FindOwnProperty(propertyName);
                if (property != null)
                {
                    return property.GetValue(this, null);
                }
                return CoreObject != null ? CoreObject.GetAttributeValue(propertyName) : null;
            }
            set
            {
                PropertyInfo property = FindOwnProperty(propertyName);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(this, value, null);
                }
                else if (CoreObject != null)
                {
                    CoreObject.SetAttributeValue(propertyName, value);
                }
            }
        }

        private PropertyInfo FindOwnProperty(string propertyName)
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.Name == propertyName && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>The core object's attribute of that name as the given type (kept as text in the project file); the type's empty value when it is not set.</summary>
        protected T GetAttribute<T>(string name)
        {
            object value = CoreObject != null ? CoreObject.GetAttributeValue(name) : null;
            if (value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            string text = value as string;
            if (text != null)
            {
                if (typeof(T) == typeof(Type))
                {
                    return (T)(object)Type.GetType(text);
                }
                if (typeof(T) == typeof(HmiObjectHandle))
                {
                    return default(T);
                }
                ConstructorInfo fromText = typeof(T).GetConstructor(new Type[] { typeof(string) });
                if (fromText != null && !typeof(T).IsPrimitive)
                {
                    return (T)fromText.Invoke(new object[] { text });
                }
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        protected void SetAttribute(string name, object value)
        {
            if (CoreObject != null)
            {
                CoreObject.SetAttributeValue(name, value);
            }
        }
    }

    /// <summary>The flashing frequencies of the runtime.</summary>
    public enum FlashingTypeXML
    {
        Slow = 0,
        Medium = 1,
        Fast = 2
    }

    public partial class ScriptEventAttribute
    {
        /// <summary>The script event by the member of an event enum (its number is the index).</summary>
        public ScriptEventAttribute(object eventId)
            : this(Convert.ToInt32(eventId, CultureInfo.InvariantCulture))
        {
        }
    }

    public partial class PropertyAdapterAttribute
    {
        /// <summary>The adapter by its type.</summary>
        public PropertyAdapterAttribute(Type adapterType)
            : this(adapterType.AssemblyQualifiedName)
        {
        }
    }

    public static partial class TypeResolver
    {
        private static readonly Dictionary<string, string> s_Registered = new Dictionary<string, string>();

        /// <summary>Names the assembly of a business type (the device proxies register their target types; the first registration wins).</summary>
        public static void RegisterType(string typeName, string assemblyName)
        {
            lock (s_Registered)
            {
                if (!s_Registered.ContainsKey(typeName))
                {
                    s_Registered.Add(typeName, assemblyName);
                }
            }
        }

        /// <summary>The assembly registered for a business type, or null.</summary>
        public static string GetRegisteredAssembly(string typeName)
        {
            lock (s_Registered)
            {
                string assemblyName;
                return s_Registered.TryGetValue(typeName, out assemblyName) ? assemblyName : null;
            }
        }
    }

    public abstract partial class HmiObject
    {
        /// <summary>Whether the object may be pasted (a deleted one may not).</summary>
        public virtual bool CanPaste
        {
            get { return !IsDeleted; }
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceBackColorAttribute : Attribute
    {
        public AnimationAppearanceBackColorAttribute(params object[] args)
        {
            Arguments = args;
        }

        public AnimationAppearanceBackColorAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceFlashingAttribute : Attribute
    {
        public AnimationAppearanceFlashingAttribute(params object[] args)
        {
            Arguments = args;
        }

        public AnimationAppearanceFlashingAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AnimationAppearanceForeColorAttribute : Attribute
    {
        public AnimationAppearanceForeColorAttribute(params object[] args)
        {
            Arguments = args;
        }

        public AnimationAppearanceForeColorAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ApplicableTypesAttribute : Attribute
    {
        public ApplicableTypesAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ApplicableTypesAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class AvailableDataTypeAttribute : Attribute
    {
        public AvailableDataTypeAttribute(params object[] args)
        {
            Arguments = args;
        }

        public AvailableDataTypeAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public partial class ColorToRGBConverter : ColorConverter
    {
    }

    public partial class DecimalTypeConverter : DecimalConverter
    {
    }

    public partial class DoubleTypeConverter : DoubleConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DirectionAttribute : Attribute
    {
        public DirectionAttribute(params object[] args)
        {
            Arguments = args;
        }

        public DirectionAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public enum PropertyDirections
    {
        HmiWrite = 0,
        Output = 1,
        OutputOnly = 2,
        Read = 3
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class FontPropertyNameAttribute : Attribute
    {
        public FontPropertyNameAttribute(params object[] args)
        {
            Arguments = args;
        }

        public FontPropertyNameAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
        public object FontPropertyName { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class HandleAsAttribute : Attribute
    {
        public HandleAsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public HandleAsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IgnoreReferenceAttribute : Attribute
    {
        public IgnoreReferenceAttribute(params object[] args)
        {
            Arguments = args;
        }

        public IgnoreReferenceAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class MaxTextLengthAttribute : Attribute
    {
        public MaxTextLengthAttribute(params object[] args)
        {
            Arguments = args;
        }

        public MaxTextLengthAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
        public object MaxTextLength { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoCompareAttribute : Attribute
    {
        public NoCompareAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NoCompareAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoLanguagePropertyAttribute : Attribute
    {
        public NoLanguagePropertyAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NoLanguagePropertyAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoReplaceAttribute : Attribute
    {
        public NoReplaceAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NoReplaceAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NonReusableAttribute : Attribute
    {
        public NonReusableAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NonReusableAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class OpenReferenceCopyAttribute : Attribute
    {
        public OpenReferenceCopyAttribute(params object[] args)
        {
            Arguments = args;
        }

        public OpenReferenceCopyAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertiesInfoForReportsAttribute : Attribute
    {
        public PropertiesInfoForReportsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public PropertiesInfoForReportsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertyChangedEventAttribute : Attribute
    {
        public PropertyChangedEventAttribute(params object[] args)
        {
            Arguments = args;
        }

        public PropertyChangedEventAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptEventGroupAttribute : Attribute
    {
        public ScriptEventGroupAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ScriptEventGroupAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public enum ScriptEventIndexes
    {
        Activate = 0,
        Deactivate = 1
    }

    public enum ScriptEventType
    {
        Activate = 0,
        Deactivate = 1
    }

    public enum ScriptEventId
    {
        FWCv_Activate = 0,
        FWCv_Deactivate = 1
    }

    /// <summary>The type of the elements of a list property (for its editor).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class UnderlyingTypeInfoAttribute : Attribute
    {
        public UnderlyingTypeInfoAttribute(Type underlyingType)
        {
            UnderlyingType = underlyingType;
        }

        public Type UnderlyingType { get; private set; }
    }

    public enum EventType
    {
        Acknowledge = 0,
        Coming = 1,
        Going = 2,
        LoopInAlarm = 3
    }

    public enum ObjectPickerTypes
    {
        LibraryObject = 0,
        ShowAllObjects = 1
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class SupportedDynamicTypesAttribute : Attribute
    {
        public SupportedDynamicTypesAttribute(params object[] args)
        {
            Arguments = args;
        }

        public SupportedDynamicTypesAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [Flags]
    public enum SupportedDynamicTypes
    {
        All = 0x1,
        AlwaysAllow = 0x2,
        Animation = 0x4,
        BackColor = 0x8,
        COM_BOOLEC_TYPE = 0x10,
        COM_BOOLTN_TYPE = 0x20,
        COM_BOOL_TYPE = 0x40,
        COM_COMMON_PROXY_TYPE = 0x80,
        COM_COR_BOOLEC_TYPE = 0x100,
        COM_DPU_BOOL_TYPE = 0x200,
        COM_FDL_BOOL_TYPE = 0x400,
        COM_I4_TYPE = 0x800,
        COM_INT32_TYPE = 0x1000,
        COM_OPC_BOOL_TYPE = 0x2000,
        COM_UI4_TYPE = 0x4000,
        COM_UINT32_TYPE = 0x8000,
        Constant = 0x10000,
        ContextualValue = 0x20000,
        Default = 0x40000,
        Direct = 0x80000,
        Double = 0x100000,
        DoubleDyn = 0x200000,
        EdgeStyle = 0x400000,
        Events = 0x800000,
        Expression = 0x1000000,
        FromGlobal = 0x2000000,
        Geometry = 0x4000000,
        HmiVariableWrite = 0x8000000,
        IntegerDyn = 0x10000000,
        Legacy_PropertyList = 0x20000000,
        Lightbox = 0x1,
        Link = 0x2,
        Movement = 0x4,
        None = 0x0,
        Number = 0x8,
        OtherObject = 0x10,
        Placeholder = 0x20,
        PlcTagLocalUserVariable = 0x40,
        PlcTagLocalUserVariable16Bits = 0x80,
        PlcTagLocalUserVariable8Bits = 0x100,
        Property = 0x200,
        STRING_TYPE = 0x400,
        ScreenChange = 0x800,
        Script = 0x1000,
        SizeDyn = 0x2000,
        StaticTag = 0x4000,
        String = 0x8000,
        Tag = 0x10000,
        TagFloat = 0x20000,
        TagUINT16 = 0x40000,
        TagValue = 0x80000,
        VBScript = 0x100000,
        Various = 0x200000,
        VisualValue = 0x400000
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class TextObjectPropertiesAttribute : Attribute
    {
        public TextObjectPropertiesAttribute(params object[] args)
        {
            Arguments = args;
        }

        public TextObjectPropertiesAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
        public object FontPropertyName { get; set; }
        public object WordWrap { get; set; }
    }

    public partial class UIFontTypeConverter : FontConverter
    {
    }

    public partial class UIImageTypeConverter : ImageConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class UnsortedEnumDisplayAttribute : Attribute
    {
        public UnsortedEnumDisplayAttribute(params object[] args)
        {
            Arguments = args;
        }

        public UnsortedEnumDisplayAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ColorPropertyNamesAttribute : Attribute
    {
        public ColorPropertyNamesAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ColorPropertyNamesAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
        public object Pipette_BackColor { get; set; }
        public object Pipette_BorderBackColor { get; set; }
        public object Pipette_BorderColor { get; set; }
        public object Pipette_BorderStyle { get; set; }
        public object Pipette_BorderWidth { get; set; }
        public object Pipette_TextColor { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DefaultEventListAttribute : Attribute
    {
        public DefaultEventListAttribute(params object[] args)
        {
            Arguments = args;
        }

        public DefaultEventListAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptPropertyNameForScreenItemsAttribute : Attribute
    {
        public ScriptPropertyNameForScreenItemsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ScriptPropertyNameForScreenItemsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ScriptPropertyTypeForScreenItemsAttribute : Attribute
    {
        public ScriptPropertyTypeForScreenItemsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ScriptPropertyTypeForScreenItemsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }
}
