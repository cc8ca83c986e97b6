namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>Which column properties of an alarm view come from the project's settings (the older names and the newer ones).</summary>
    public enum ColumnPropertyInheritanceFromProject
    {
        /// <summary>
        /// The names share values in pairs, so ToString may show either name of a pair.
        /// </summary>
        None = 0,
        UseProjectSettingsForWidth = 1,
        ColumnWidth = 1,
        UseProjectSettingsForWidthAndAllColumnProperties = 2,
        Colors = 2
    }
}
