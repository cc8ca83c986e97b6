namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The view of an HMI object on one device type: its properties with the device's ranges and defaults.</summary>
    public interface IHmiDeviceProxy
    {
        /// <summary>The business object the proxy stands for.</summary>
        IHmiObject BaseHmiObject { get; }

        /// <summary>The range of a property on this device type (RangeAttribute.Empty when the device gives none).</summary>
        IRangeAttribute GetRangeValues(string propertyName);
    }
}
