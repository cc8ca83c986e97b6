namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>The core data of an HMI device.</summary>
    public class HmiDeviceData
    {
        /// <summary>The type name of the core objects of devices.</summary>
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData";

        /// <summary>The system events of a device (its children of that kind).</summary>
        public const string ChildRelationToHmiSystemEventData = "ChildRelationToHmiSystemEventData";
    }
}
