namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>What an alarm view shows.</summary>
    [Flags]
    public enum AlarmViewBasicSource
    {
        None = 0,
        ReportAlarms = 1,
        ReportSystemMessages = 2,
        /// <summary>
        /// ReportAlarms | ReportSystemMessages, i.e. 1 | 2 = 3.
        /// </summary>
        ReportBoth = 3,
        Alarms = ReportAlarms, // the device proxies' name of ReportAlarms
        UserArchives = 4 // the device proxies: the entries of user archives
    }
}
