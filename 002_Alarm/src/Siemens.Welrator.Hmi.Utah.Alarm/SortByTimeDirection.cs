namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Sort order of an alarm view by time.</summary>
    public enum SortByTimeDirection
    {
        /// <summary>
        /// This is the zero value, so a default-initialized SortByTimeDirection means Descending.
        /// </summary>
        Descending = 0,
        Ascending = 1
    }
}
