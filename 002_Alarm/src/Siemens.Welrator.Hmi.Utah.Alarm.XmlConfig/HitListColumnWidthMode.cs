namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>How the width of a hit list column is given.</summary>
    public enum HitListColumnWidthMode
    {
        /// <summary>
        /// LoadInitState gives this mode to every static column.
        /// </summary>
        Static = 0,
        UseCharWidth = 1
    }
}
