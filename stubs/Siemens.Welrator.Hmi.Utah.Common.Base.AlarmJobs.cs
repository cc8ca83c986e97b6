// Stand-in for the engineering platform (Utah HMI object framework, Common.Base): not part of this product.
// What the alarm jobs need of the property grid's side of the framework: a handle shows as the name of its
// object, and a property shows and takes its values through the type converter its ApplicableType names.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
    public partial class HmiObjectHandle
    {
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

        /// <summary>The converter class named by the property's ApplicableType attribute ("Full.Name, Assembly"), found among the loaded assemblies.</summary>
        private static Type ApplicableConverter(PropertyDescriptor property)
        {
            foreach (Attribute attribute in property.Attributes)
            {
                string name = null;
                ApplicableTypeAttribute applicable = attribute as ApplicableTypeAttribute;
                ApplicableTypesAttribute applicables = attribute as ApplicableTypesAttribute;
                if (applicable != null)
                {
                    name = applicable.TypeConverter;
                }
                else if (applicables != null && applicables.Arguments != null && applicables.Arguments.Length > 2)
                {
                    name = applicables.Arguments[2] as string;
                }
                Type type = string.IsNullOrEmpty(name) ? null : FindType(name.Split(',')[0].Trim());
                if (type != null && typeof(TypeConverter).IsAssignableFrom(type))
                {
                    return type;
                }
            }
            return null;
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
}
