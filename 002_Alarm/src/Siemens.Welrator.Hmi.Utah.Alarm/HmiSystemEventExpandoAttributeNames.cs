namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The names of the expando attributes of a system event.</summary>
    internal static class HmiSystemEventExpandoAttributeNames
    {
        /// <summary>Whether the system event is a normal event (true) or an error event.</summary>
        public const string IsNormalEvent = "IsNormalEvent";
    }
}
