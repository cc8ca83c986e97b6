namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display format of an alarm text block.</summary>
    public enum AlarmTextBlockFormats
    {
        Explicit,
        BitPattern,
        DateLocal,
        DateLocalLong,
        DateLocalShort,
        DateShortLocal,
        DateShortLocalLong,
        DateShortLocalShort,
        DurationDTimeHLocal,
        DurationDTimeHMLocal,
        DurationDTimeHMSLocal,
        DurationDTimeSLocal,
        DurationHMLocal,
        DurationHMSLocal,
        DurationTimeSLocal,
        HMS,
        HMSms,
        HMWithDuration,
        HMmsWithDuration,
        LongTime,
        MS,
        MSWithDuration,
        ShortTime,
        TimeAmPmHLocal,
        TimeAmPmHMLocal,
        TimeAmPmHMSLocal,
        TimeAmPmHMSwMsLocal,
        TimeOffsetTimeHLocal,
        TimeOffsetTimeHMLocal,
        TimeOffsetTimeHMSLocal,
        TimeOffsetTimeHMSwMsLocal
    }
}
