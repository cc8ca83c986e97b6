namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>The family of an HMI device; the system events are kept per family.</summary>
    public enum HmiDeviceFamily
    {
        /// <summary>
        /// The numbers are explicit, and renumbering changes what any stored or cast value means.
        /// </summary>
        Panel = 0,
        HTP = 1,
        PC = 2
    }
}
