namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>Sort order (rank) of a hit list column.</summary>
    public enum HitListSortOrder
    {
        None = 0,
        /// <summary>
        /// ReOrderSortIndexes assigns ranks from First upward without gaps.
        /// </summary>
        First = 1,
        Second = 2,
        Third = 3
    }
}
