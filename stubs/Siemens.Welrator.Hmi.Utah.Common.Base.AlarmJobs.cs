// Stand-in for the engineering platform (Utah HMI object framework, Common.Base): not part of this product.
// What the alarm jobs need of the property grid's side of the framework: a handle shows as the name of its
// object, and a property shows and takes its values through the type converter its ApplicableType names.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    public partial class HmiContext
    {
        /// <summary>
        /// Follows the objects created through the core context: the business object of a new object of a manager is
        /// initialized with the create parameters' custom initializer (as the framework does on creation).
        /// </summary>
        public void FollowCreatedObjects()
        {
            Store.InstanceCreated += (sender, e) =>
            {
                HmiObject created = e.CreateParams.CustomInitializer != null && GetManager(e.Object) != null ? GetHmiObject(e.Object) : null;
                if (created != null)
                {
                    created.InitializeForCreate(new InitializeParams(e.CreateParams.CustomInitializer, null));
                }
            };
        }
    }

    [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
    public partial class HmiObjectHandle
    {
    }

    /// <summary>
    /// A typed name becomes the handle of the object of that name (of the converter's business type, on the edited
    /// object's device when it has one); an object of another kind (e.g. a PLC object) is offered to the converter
    /// plug-ins of the loaded assemblies, and the first that is responsible converts it. An empty text is the empty handle;
    /// without a context (no edited object, no project to look in) it takes no text.
    /// </summary>
    public partial class HmiObjectHandleTypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string) && context != null) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string name = value as string;
            if (name == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            if (name.Length == 0)
            {
                return HmiObjectHandle.Empty;
            }
            HmiObject edited = context != null ? context.Instance as HmiObject : null;
            HmiContext hmiContext = edited != null ? edited.Context as HmiContext : null;
            if (hmiContext == null)
            {
                throw new NotSupportedException("No project to look up '" + name + "' in.");
            }
            ICoreObject other = null;
            foreach (ICoreObject obj in hmiContext.Store.AllObjects())
            {
                if (obj.Name != name || obj.IsDeleted)
                {
                    continue;
                }
                HmiObject found = hmiContext.GetManager(obj) != null ? hmiContext.GetHmiObject(obj) : null;
                bool onDevice = edited.Device == null || (found != null && ReferenceEquals(found.Device, edited.Device));
                if (found != null && onDevice && (HmiType == null || HmiType.IsInstanceOfType(found)))
                {
                    return found.Handle;
                }
                if (found == null && other == null)
                {
                    other = obj;
                }
            }
            if (other != null)
            {
                HmiObjectHandle otherHandle = new HmiObjectHandle(other);
                foreach (IHmiObjectHandleTypeConverterPlugin plugin in Plugins())
                {
                    HmiObjectHandle converted;
                    if (plugin.IsResponsibleForConvertFrom(context, otherHandle, out converted) && plugin.ConvertFrom(context, otherHandle, out converted))
                    {
                        return converted;
                    }
                }
            }
            throw new FormatException("'" + name + "' is no " + (HmiType != null ? HmiType.Name : "object") + " of this device.");
        }

        private static IEnumerable<IHmiObjectHandleTypeConverterPlugin> Plugins()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (!type.IsAbstract && typeof(IHmiObjectHandleTypeConverterPlugin).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        yield return (IHmiObjectHandleTypeConverterPlugin)Activator.CreateInstance(type);
                    }
                }
            }
        }
    }

    /// <summary>A limit given as a constant: the text is the constant; a limit shows as its constant or its tag's name.</summary>
    public partial class LimitConstantTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? new Limit(LimitType.Constant, text, HmiObjectHandle.Empty) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Limit limit = value as Limit;
            if (destinationType == typeof(string) && limit != null)
            {
                return limit.LimitType == LimitType.Tag ? (HmiObjectHandle.IsNullOrEmpty(limit.Tag) || limit.Tag.CoreObject == null ? string.Empty : limit.Tag.CoreObject.Name) : limit.Constant;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// The descriptors the framework hands the property grid: a property without a converter of its own gets the
    /// one that its ApplicableType attribute (or a proxy's ApplicableTypes attribute) names, when that class is loaded.
    /// </summary>
    public static class HmiPropertyDescriptors
    {
        public static PropertyDescriptorCollection WithApplicableTypeConverters(PropertyDescriptorCollection properties)
        {
            if (properties == null)
            {
                return null;
            }
            PropertyDescriptor[] result = new PropertyDescriptor[properties.Count];
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor property = properties[i];
                TypeConverterAttribute own = (TypeConverterAttribute)property.Attributes[typeof(TypeConverterAttribute)];
                bool ownConverter = own != null && !string.IsNullOrEmpty(own.ConverterTypeName) && !own.Equals(TypeDescriptor.GetAttributes(property.PropertyType)[typeof(TypeConverterAttribute)]);
                Type converterType = ownConverter ? null : ApplicableConverter(property);
                result[i] = converterType != null ? new ConverterPropertyDescriptor(property, converterType) : property;
            }
            return new PropertyDescriptorCollection(result);
        }

        /// <summary>
        /// The converter class named by the property's ApplicableType attribute ("Full.Name, Assembly"; of several, the
        /// default one) or by a proxy's ApplicableTypes attribute, found among the loaded assemblies.
        /// </summary>
        private static Type ApplicableConverter(PropertyDescriptor property)
        {
            PropertyInfo info = property.ComponentType.GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            object[] attributes = info != null ? info.GetCustomAttributes(true) : new object[0];
            string name = null;
            foreach (object attribute in attributes)
            {
                ApplicableTypeAttribute applicable = attribute as ApplicableTypeAttribute;
                ApplicableTypesAttribute applicables = attribute as ApplicableTypesAttribute;
                if (applicable != null && (name == null || applicable.IsDefault))
                {
                    name = applicable.TypeConverter;
                }
                else if (applicables != null && name == null && applicables.Arguments != null && applicables.Arguments.Length > 2)
                {
                    name = applicables.Arguments[2] as string;
                }
            }
            Type type = string.IsNullOrEmpty(name) ? null : FindType(name.Split(',')[0].Trim());
            return type != null && typeof(TypeConverter).IsAssignableFrom(type) ? type : null;
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>A property as it is, with another converter.</summary>
        private sealed class ConverterPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor m_Inner;
            private readonly Type m_ConverterType;
            private TypeConverter m_Converter;

            public ConverterPropertyDescriptor(PropertyDescriptor inner, Type converterType)
                : base(inner)
            {
                m_Inner = inner;
                m_ConverterType = converterType;
            }

            public override TypeConverter Converter
            {
                get { return m_Converter ?? (m_Converter = (TypeConverter)Activator.CreateInstance(m_ConverterType)); }
            }

            public override Type ComponentType { get { return m_Inner.ComponentType; } }
            public override bool IsReadOnly { get { return m_Inner.IsReadOnly; } }
            public override Type PropertyType { get { return m_Inner.PropertyType; } }
            public override bool CanResetValue(object component) { return m_Inner.CanResetValue(component); }
            public override object GetValue(object component) { return m_Inner.GetValue(component); }
            public override void ResetValue(object component) { m_Inner.ResetValue(component); }
            public override void SetValue(object component, object value) { m_Inner.SetValue(component, value); }
            public override bool ShouldSerializeValue(object component) { return m_Inner.ShouldSerializeValue(component); }
        }
    }

    /// <summary>
    /// The property grid's way of writing a property of a business object: the text goes through the property's
    /// converter, then the grid checks what the platform checks (read-only state, the name rule, the character
    /// restrictions of the property, the limits the object's limits service gives), asks the object whether the
    /// value is valid, and writes it through the descriptor (of the device proxy where the object has one).
    /// </summary>
    public static class HmiPropertyGrid
    {
        public static bool SetValue(HmiObject hmiObject, string propertyName, string text, out string message)
        {
            message = null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(hmiObject, new Attribute[] { BrowsableAttribute.Yes })[propertyName];
            if (property == null)
            {
                message = "The object has no property " + propertyName + ".";
                return false;
            }
            object owner = ((ICustomTypeDescriptor)hmiObject).GetPropertyOwner(property);
            if (property.IsReadOnly || hmiObject.IsReadonly(propertyName))
            {
                message = "The property " + propertyName + " is read-only.";
                return false;
            }
            object value;
            try
            {
                value = property.Converter.ConvertFrom(new HmiTypeDescriptorContext(hmiObject, property), CultureInfo.InvariantCulture, text);
            }
            catch (Exception ex)
            {
                message = (ex.InnerException ?? ex).Message;
                return false;
            }
            if (!CheckText(property, value as string, out message) || !CheckLimits(hmiObject, property, value, out message) || !CheckRange(property, value, out message))
            {
                return false;
            }
            MultiLanguageString reason;
            if (!hmiObject.IsValid(propertyName, value, out reason))
            {
                message = reason != null ? reason.ToString() : "The value " + text + " is not valid for " + propertyName + ".";
                return false;
            }
            try
            {
                property.SetValue(owner, value);
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                message = inner.Message;
                return false;
            }
            return true;
        }

        /// <summary>A name must not be empty; a text keeps to the property's character restriction (length, pattern, forbidden characters).</summary>
        private static bool CheckText(PropertyDescriptor property, string text, out string message)
        {
            message = null;
            if (text == null)
            {
                return true;
            }
            if (property.Name == "Name" && text.Length == 0)
            {
                message = "The name must not be empty.";
                return false;
            }
            foreach (Attribute attribute in property.Attributes)
            {
                if (attribute.GetType().Name != "CharacterRestrictionAttribute")
                {
                    continue;
                }
                int min = Convert.ToInt32(Read(attribute, "MinTextLength") ?? 0, CultureInfo.InvariantCulture);
                int max = Convert.ToInt32(Read(attribute, "MaxTextLength") ?? 0, CultureInfo.InvariantCulture);
                string pattern = Read(attribute, "RegularExpression") as string;
                char[] dead = Read(attribute, "DeadCharacters") as char[];
                if (text.Length < min || (max > 0 && text.Length > max))
                {
                    message = "The text must have " + min + " to " + (max > 0 ? max.ToString(CultureInfo.InvariantCulture) : "any number of") + " characters.";
                }
                else if (!string.IsNullOrEmpty(pattern) && !Regex.IsMatch(text, pattern))
                {
                    message = "The text does not match " + pattern + ".";
                }
                else if (dead != null && text.IndexOfAny(dead) >= 0)
                {
                    message = "The text must not contain " + text[text.IndexOfAny(dead)] + ".";
                }
            }
            return message == null;
        }

        private static object Read(Attribute attribute, string name)
        {
            PropertyInfo property = attribute.GetType().GetProperty(name);
            return property != null ? property.GetValue(attribute, null) : null;
        }

        /// <summary>An enum value must be one of those the device offers (the Range of the property, of the device proxy where the object has one).</summary>
        private static bool CheckRange(PropertyDescriptor property, object value, out string message)
        {
            message = null;
            RangeAttribute range = (RangeAttribute)property.Attributes[typeof(RangeAttribute)];
            if (!(value is Enum) || range == null || range.ValidObjects == null || Array.IndexOf(range.ValidObjects, value) >= 0)
            {
                return true;
            }
            message = "The value " + value + " is not in the device's range: " + string.Join(", ", range.ValidObjects) + ".";
            return false;
        }

        /// <summary>A number must lie within the limits that the object's limits service gives for the property.</summary>
        private static bool CheckLimits(HmiObject hmiObject, PropertyDescriptor property, object value, out string message)
        {
            message = null;
            IHmiLimitsService limitsService = hmiObject.GetService(typeof(IHmiLimitsService)) as IHmiLimitsService;
            if (limitsService == null || !(value is int || value is uint || value is short || value is ushort || value is byte || value is long || value is double || value is float))
            {
                return true;
            }
            Limits limits = limitsService[property];
            if (limits.Lower == null && limits.Upper == null)
            {
                return true;
            }
            double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if ((limits.Lower != null && number < Convert.ToDouble(limits.Lower, CultureInfo.InvariantCulture))
                || (limits.Upper != null && number > Convert.ToDouble(limits.Upper, CultureInfo.InvariantCulture)))
            {
                message = "The value must lie between " + limits.Lower + " and " + limits.Upper + ".";
                return false;
            }
            return true;
        }
    }
}
