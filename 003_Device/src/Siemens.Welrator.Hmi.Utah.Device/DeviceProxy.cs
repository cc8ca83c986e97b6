namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The view of one HMI object on one device type. The generated proxies re-expose the object's
    /// properties with the device's ranges ([Range]), defaults ([DefaultValue]) and editors; this base
    /// reads the object's values by name and answers the range and default questions from those attributes.
    /// </summary>
    public abstract class DeviceProxy : IHmiDeviceProxy, IHmiInstanceProxy, IPropertyAccess
    {
        /// <summary>
        /// Name tolerates a null object, but the other members that reach the object need one.
        /// </summary>
        private IHmiObject m_BaseHmiObject;

        /// <summary>
        /// The object can be replaced later through BaseHmiObject.
        /// </summary>
        protected DeviceProxy(IHmiObject baseHmiObject)
        {
            m_BaseHmiObject = baseHmiObject;
        }

        /// <summary>The business object the proxy stands for.</summary>
        [Browsable(false)]
        public virtual IHmiObject BaseHmiObject
        {
            get { return m_BaseHmiObject; }
            set { m_BaseHmiObject = value; }
        }

        /// <summary>Creates the proxy of this device type for another object of the same type (the proxy is the prototype).</summary>
        public abstract IHmiDeviceProxy CreateProxy(IHmiObject hmiObject);

        /// <summary>The name of the object.</summary>
        public string Name
        {
            get { return m_BaseHmiObject != null ? m_BaseHmiObject.Name : null; }
            set { m_BaseHmiObject.Name = value; }
        }

        /// <summary>A property by name: the proxy's own property if it has one, else the object's value.</summary>
        public object this[string propertyName]
        {
            get
            {
                PropertyInfo property = FindProperty(propertyName);
                // A proxy property shadows the object's value of the same name. Any other name is
                // read through GetIndexedValue and comes back as object.
                return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(this, null) : GetIndexedValue(propertyName, typeof(object));
            }
            set
            {
                PropertyInfo property = FindProperty(propertyName);
                // A name without a writable proxy property, e.g. the read-only CanBeDeleted, is
                // written straight to the object. The object must then implement IPropertyAccess,
                // or the cast throws.
                if (property != null && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, value, null);
                }
                else
                {
                    ((IPropertyAccess)m_BaseHmiObject)[propertyName] = value;
                }
            }
        }

        /// <summary>
        /// The object's value of a property, as the given type. A value that the object does not hold
        /// is the proxy's [DefaultValue] of that property, else the type's empty value.
        /// </summary>
        public object GetIndexedValue(string propertyName, Type type)
        {
            // An object without IPropertyAccess reads as holding nothing, so every property yields
            // its default.
            IPropertyAccess access = m_BaseHmiObject as IPropertyAccess;
            object value = access != null ? access[propertyName] : null;
            // Only null counts as unset; a stored 0 or empty string is returned as it is.
            if (value == null)
            {
                PropertyResults result;
                value = GetDefaultValue(propertyName, out result);
                // With no [DefaultValue], a value type gets its zero (e.g. 0 for int, false for
                // bool) and a reference type gets null. This keeps the unboxing casts in the
                // generated getters from throwing on null.
                if (result != PropertyResults.OK)
                {
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
                }
            }
            // Both a stored value and a default are converted to the requested type.
            return ConvertTo(value, type);
        }

        /// <summary>The device's default of a property (its [DefaultValue]); result tells whether the device gives one.</summary>
        public object GetDefaultValue(string propertyName, out PropertyResults result)
        {
            PropertyInfo property = FindProperty(propertyName);
            // Only the proxy's own property carries the device default. A name the proxy lacks, or
            // a property without the attribute, reports NoDefaults.
            DefaultValueAttribute defaultValue = property != null ? (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute)) : null;
            if (defaultValue == null)
            {
                result = PropertyResults.NoDefaults;
                return null;
            }
            result = PropertyResults.OK;
            // For example, [DefaultValue(30)] on an int property gives 30.
            // [DefaultValue(typeof(Size), "37,53")] already holds a Size and passes through
            // unchanged.
            return ConvertTo(defaultValue.Value, property.PropertyType);
        }

        /// <summary>The range of a property on this device ([Range] of the proxy's property), or RangeAttribute.Empty.</summary>
        public IRangeAttribute GetRangeValues(string propertyName)
        {
            PropertyInfo property = FindProperty(propertyName);
            if (property != null)
            {
                // The first attribute implementing IRangeAttribute is used, and inherited
                // attributes count too.
                foreach (object attribute in property.GetCustomAttributes(true))
                {
                    IRangeAttribute range = attribute as IRangeAttribute;
                    if (range != null)
                    {
                        return range;
                    }
                }
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute.Empty;
        }

        /// <summary>The lowest value of a property on this device.</summary>
        public object GetMinValue(string propertyName, out PropertyResults result)
        {
            IRangeAttribute range = GetRangeValues(propertyName);
            // A null bound reports NotFound and returns null; the same applies to the other bound
            // below.
            result = range.MinValue != null ? PropertyResults.OK : PropertyResults.NotFound;
            return range.MinValue;
        }

        /// <summary>The highest value of a property on this device.</summary>
        public object GetMaxValue(string propertyName, out PropertyResults result)
        {
            IRangeAttribute range = GetRangeValues(propertyName);
            result = range.MaxValue != null ? PropertyResults.OK : PropertyResults.NotFound;
            return range.MaxValue;
        }

        /// <summary>The colours this device shows; null when it shows every colour.</summary>
        protected virtual Color[] DeviceColors
        {
            get { return null; }
        }

        /// <summary>The colour of the device nearest to the given one.</summary>
        public Color GetNearestColor(Color color)
        {
            // Without a device palette, the colour is returned unchanged.
            Color[] colors = DeviceColors;
            if (colors == null || colors.Length == 0)
            {
                return color;
            }
            Color nearest = colors[0];
            // The distance is squared RGB and ignores alpha. For example, (250,0,0) is 25 from red
            // and 62500 from black. The maximum, 3·255² = 195075, fits int. On a tie the earlier
            // colour stays, since only a smaller distance replaces it.
            int best = int.MaxValue;
            foreach (Color candidate in colors)
            {
                int r = candidate.R - color.R;
                int g = candidate.G - color.G;
                int b = candidate.B - color.B;
                int distance = r * r + g * g + b * b;
                if (distance < best)
                {
                    best = distance;
                    nearest = candidate;
                }
            }
            return nearest;
        }

        /// <summary>The font families this device shows; null when it shows every installed font.</summary>
        protected virtual string[] DeviceFontFamilies
        {
            get { return null; }
        }

        /// <summary>The font of the device nearest to the given one (same size and style, a family the device has).</summary>
        public Font GetNearestFont(Font font)
        {
            string[] families = DeviceFontFamilies;
            // A null font, no device list, or a family the device has keeps the given font
            // instance.
            if (font == null || families == null || families.Length == 0 || Array.IndexOf(families, font.FontFamily.Name) >= 0)
            {
                return font;
            }
            // Otherwise the device's first family is used, keeping size, style and unit. The new
            // Font belongs to the caller.
            return new Font(families[0], font.Size, font.Style, font.Unit);
        }

        private PropertyInfo FindProperty(string propertyName)
        {
            // The search covers the runtime type, so the generated subclasses' properties are
            // found. Names match exactly and case-sensitively, and indexers are skipped.
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.Name == propertyName && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }
            return null;
        }

        private static object ConvertTo(object value, Type type)
        {
            // Null, an object target, or a value already of the type passes through unchanged.
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsEnum)
            {
                string text = value as string;
                // Enum text is parsed ignoring case, e.g. "enabled" gives Enabled. Numbers go
                // through Enum.ToObject.
                return text != null ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
            }
            string s = value as string;
            if (s != null)
            {
                // a text that the type cannot be read from (e.g. the default text of a text object's handle) stays the text
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                return converter.CanConvertFrom(typeof(string)) ? converter.ConvertFromInvariantString(s) : s;
            }
            // Any other value must be IConvertible, e.g. a long 30 becomes an int 30. The
            // invariant culture keeps the result independent of the user's settings.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #region IHmiInstanceProxy: the proxy stands for its object (the framework hands it out as the object's Proxy)

        /// <summary>
        /// Every IHmiObject member forwards to the object, except Proxy and InstanceProxy, which
        /// return this proxy. Callers therefore keep seeing the device's ranges and defaults.
        /// </summary>
        Siemens.Automation.ObjectFrame.ICoreObject ICachedObject.CoreObject { get { return m_BaseHmiObject.CoreObject; } }
        HmiObjectHandle ICachedObject.Handle { get { return m_BaseHmiObject.Handle; } }
        Siemens.Automation.ObjectFrame.ICoreObject IHmiObject.CoreObject { get { return m_BaseHmiObject.CoreObject; } }
        HmiObjectHandle IHmiObject.Handle { get { return m_BaseHmiObject.Handle; } }
        IHmiObject IHmiObject.BaseHmiObject { get { return m_BaseHmiObject; } }
        IHmiObject IHmiObject.Device { get { return m_BaseHmiObject.Device; } }
        IHmiObjects IHmiObject.Manager { get { return m_BaseHmiObject.Manager; } }
        IContext IHmiObject.Context { get { return m_BaseHmiObject.Context; } }
        IHmiInstanceProxy IHmiObject.Proxy { get { return this; } }
        bool IHmiObject.IsDeleted { get { return m_BaseHmiObject.IsDeleted; } }
        Siemens.Automation.ObjectFrame.ICoreObject IHmiObject.Target { get { return m_BaseHmiObject.Target; } }
        IManagerHost IHmiObject.ManagerHost { get { return m_BaseHmiObject.ManagerHost; } }
        HmiObjectHandle IHmiObject.Parent { get { return m_BaseHmiObject.Parent; } }
        bool IHmiObject.IsUndeletable { get { return m_BaseHmiObject.IsUndeletable; } set { m_BaseHmiObject.IsUndeletable = value; } }
        Type IHmiObject.HmiType { get { return m_BaseHmiObject.HmiType; } }
        string IHmiObject.SubType { get { return m_BaseHmiObject.SubType; } }
        IHmiInstanceProxy IHmiObject.InstanceProxy { get { return this; } }
        string IHmiObject.DisplayNameLocalized { get { return m_BaseHmiObject.DisplayNameLocalized; } }
        IHmiObject IHmiObject.Environment { get { return m_BaseHmiObject.Environment; } }

        void IHmiObject.Delete()
        {
            m_BaseHmiObject.Delete();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return m_BaseHmiObject.GetService(serviceType);
        }

        /// <summary>
        /// As a type-descriptor context, the proxy is its own instance and has no container or
        /// descriptor. Changes are always allowed.
        /// </summary>
        IContainer ITypeDescriptorContext.Container { get { return null; } }
        object ITypeDescriptorContext.Instance { get { return this; } }
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return null; } }

        bool ITypeDescriptorContext.OnComponentChanging()
        {
            return true;
        }

        void ITypeDescriptorContext.OnComponentChanged()
        {
        }

        #endregion

        #region IPropertyAccess: the properties as this device shows them

        object IPropertyAccess.GetProperty(string propertyName, out PropertyResults result)
        {
            // This reports OK in every case. A property with no value and no default reads as
            // null.
            result = PropertyResults.OK;
            return this[propertyName];
        }

        PropertyResults IPropertyAccess.SetProperty(string propertyName, object value)
        {
            this[propertyName] = value;
            return PropertyResults.OK;
        }

        PropertyDescriptor IPropertyAccess.GetPropertyDescriptor(string propertyName)
        {
            // Descriptors come from the proxy, so editors see the proxy's attributes rather than
            // the object's.
            return TypeDescriptor.GetProperties(this)[propertyName];
        }

        #endregion
    }
}
