namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>How a process value of an alarm is handed to an operation message: not at all, as its value or as its text.</summary>
    public enum PassProcessValueAs
    {
        /// <summary>
        /// The XML stores these by name, so renaming a member breaks reading saved configurations.
        /// </summary>
        UnUsed = 0,
        Value = 1,
        Text = 2
    }
}
