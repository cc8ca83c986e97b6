namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>The interface through which the engineering station reaches the device (e.g. "PN/IE", "MPI/DP").</summary>
    public class DeviceInterfaceInfo
    {
        public DeviceInterfaceInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            // The name is the display text; it is null when constructed with null.
            return Name;
        }
    }
}
