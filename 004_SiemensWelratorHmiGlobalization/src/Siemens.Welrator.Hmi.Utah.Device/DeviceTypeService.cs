/*
 * Looks up HMI device types and catalogue data for the Utah context. A type is found either by its
 * full name in any loaded assembly or by its short name among types in the device namespace. Its
 * official name comes from its DisplayName attribute. The operating system of a runtime type is
 * read from the hardware catalogue entries in the store. Until ILoadable.Attach hands over the
 * context, the catalogue lookup always returns null.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;

    /// <summary>
    /// The device type service of the Utah context: finds a device type class by its name in the loaded
    /// assemblies; its official name is its DisplayName, else its class name. The operating system of a runtime
    /// type is the "RuntimeOS" of the hardware catalogue's entry of that "RuntimeType".
    /// </summary>
    [UtahLocal]
    [UtahSnapInService]
    public class DeviceTypeService : IDeviceTypeService, ILoadable
    {
        private IContext m_Context;

        public Type GetDeviceTypeFromTypeName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            // The first pass takes the full name as given, and the first assembly in load order
            // that knows it wins.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            // The second pass matches the short class name, but only for types in namespaces
            // starting with "Siemens.Welrator.Hmi.Utah.Device", so a same-named class elsewhere is
            // ignored.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    // The types of an assembly that fails to load partly arrive as nulls in this
                    // array, which is why the loop below checks for null.
                    types = exception.Types;
                }
                foreach (Type type in types)
                {
                    if (type != null && type.Name == typeName && type.Namespace != null && type.Namespace.StartsWith("Siemens.Welrator.Hmi.Utah.Device", StringComparison.Ordinal))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        public string GetDeviceOfficalName(Type deviceType)
        {
            if (deviceType == null)
            {
                return null;
            }
            DisplayNameAttribute displayName = Attribute.GetCustomAttribute(deviceType, typeof(DisplayNameAttribute)) as DisplayNameAttribute;
            // With no DisplayName attribute, the bare class name is returned, without its
            // namespace.
            return displayName != null ? displayName.DisplayName : deviceType.Name;
        }

        public string GetDeviceTypeInfoRuntimeOS(string runtimeType)
        {
            // The context is set only by Attach, so a call made before attaching finds no
            // catalogue and returns null.
            if (m_Context == null || string.IsNullOrEmpty(runtimeType))
            {
                return null;
            }
            foreach (ICoreObject entry in m_Context.PeCoreContext.Store.OfType(HwcnMetaService.CatalogEntryTypeName))
            {
                // Convert.ToString turns a missing attribute into an empty string, so entries
                // without a RuntimeType never match the non-empty name. The first matching entry
                // in store order decides.
                if (Convert.ToString(entry.GetAttributeValue("RuntimeType"), CultureInfo.InvariantCulture) == runtimeType)
                {
                    return Convert.ToString(entry.GetAttributeValue("RuntimeOS"), CultureInfo.InvariantCulture);
                }
            }
            return null;
        }

        bool ILoadable.Attach(IContext context)
        {
            // The context is stored before the service is registered, so any caller reaching the
            // service through the context already finds the catalogue available.
            m_Context = context;
            context.AddService(typeof(IDeviceTypeService), this);
            return true;
        }

        void ILoadable.PostAttach()
        {
        }

        PreDetachResult ILoadable.PreDetach(bool canCloseQuery)
        {
            return PreDetachResult.Success;
        }

        void ILoadable.Detach()
        {
        }
    }
}
