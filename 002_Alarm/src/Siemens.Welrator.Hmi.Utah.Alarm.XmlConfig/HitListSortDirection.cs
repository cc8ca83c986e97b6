namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>Sort direction of a hit list column.</summary>
    public enum HitListSortDirection
    {
        /// <summary>
        /// None and Unsorted are the same value, so either one matches a column with SortIndex 0.
        /// </summary>
        None = 0,
        Unsorted = 0,
        Ascending = 1,
        Descending = 2
    }
}
