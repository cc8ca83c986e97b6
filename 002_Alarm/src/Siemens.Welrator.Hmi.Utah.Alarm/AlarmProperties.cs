namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// The prefixes of the static properties of a device proxy that give the data types a property of an alarm accepts
    /// ("AllowedDataTypes_&lt;property&gt;", "AllowedArrayDataTypes_&lt;property&gt;").
    /// </summary>
    internal static class AlarmProperties
    {
        /// <summary>
        /// Changing these strings changes which static properties are read from the device proxy.
        /// </summary>
        public const string AllowedDataTypes = "AllowedDataTypes";
        public const string AllowedArrayDataTypes = "AllowedArrayDataTypes";
    }
}
