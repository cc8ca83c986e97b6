namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>Which of the time and date clauses a filter has.</summary>
    public enum TimeAndDateClauseExistenz
    {
        /// <summary>
        /// Time 1 and Date 2 combine bitwise into Both 3.
        /// </summary>
        None = 0,
        NothingExist = 0,
        TimeExist = 1,
        Only_Time = 1,
        DateExist = 2,
        Only_Date = 2,
        BothExist = 3,
        All = 3
    }
}
