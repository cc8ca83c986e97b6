namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>The HMI device types: a type by its name, and the name the user sees.</summary>
    public interface IDeviceTypeService
    {
        /// <summary>The device type of that (full or short) type name; null when there is none.</summary>
        Type GetDeviceTypeFromTypeName(string typeName);

        /// <summary>The official name of a device type.</summary>
        string GetDeviceOfficalName(Type deviceType);

        /// <summary>The operating system of a runtime type (such as "SCADA RT"); null when it is not known.</summary>
        string GetDeviceTypeInfoRuntimeOS(string runtimeType);
    }
}
