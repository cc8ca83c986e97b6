namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The view of an HMI object on one device type: its properties with the device's ranges and defaults.</summary>
    public interface IHmiDeviceProxy
    {
        /// <summary>The business object the proxy stands for.</summary>
        IHmiObject BaseHmiObject { get; set; }

        /// <summary>Creates the proxy of this device type for another object of the same type.</summary>
        IHmiDeviceProxy CreateProxy(IHmiObject hmiObject);

        /// <summary>The range of a property on this device type (RangeAttribute.Empty when the device gives none).</summary>
        IRangeAttribute GetRangeValues(string propertyName);

        /// <summary>The lowest value of a property on this device type; result is OK when the device gives one.</summary>
        object GetMinValue(string propertyName, out PropertyResults result);

        /// <summary>The highest value of a property on this device type; result is OK when the device gives one.</summary>
        object GetMaxValue(string propertyName, out PropertyResults result);
    }
}
