namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The device type service of the Utah context: finds a device type class by its name in the loaded
    /// assemblies; its official name is its DisplayName, else its class name.
    /// </summary>
    [UtahLocal]
    [UtahSnapInService]
    public class DeviceTypeService : IDeviceTypeService, ILoadable
    {
        public Type GetDeviceTypeFromTypeName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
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
            return displayName != null ? displayName.DisplayName : deviceType.Name;
        }

        bool ILoadable.Attach(IContext context)
        {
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
