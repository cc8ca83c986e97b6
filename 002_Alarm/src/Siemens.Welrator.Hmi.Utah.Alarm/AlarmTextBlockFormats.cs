/*
 * Gives the display formats of alarm text blocks single-bit flag values, so a set of formats is
 * built with bitwise OR. AlarmTemplates builds the formats its date, time and duration blocks
 * offer this way.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display format of an alarm text block.</summary>
    [Flags]
    public enum AlarmTextBlockFormats
    {
        /// <summary>
        /// Each member is its own power of two, from bit 0 to bit 30. Bit 31 is unused, so any
        /// combination stays a positive int.
        /// </summary>
        Explicit = 0x1,
        BitPattern = 0x2,
        DateLocal = 0x4,
        DateLocalLong = 0x8,
        DateLocalShort = 0x10,
        DateShortLocal = 0x20,
        DateShortLocalLong = 0x40,
        DateShortLocalShort = 0x80,
        /// <summary>
        /// Example: DurationDTimeHLocal 0x100 OR DurationDTimeHMLocal 0x200 gives 0x300, which
        /// holds both.
        /// </summary>
        DurationDTimeHLocal = 0x100,
        DurationDTimeHMLocal = 0x200,
        DurationDTimeHMSLocal = 0x400,
        DurationDTimeSLocal = 0x800,
        DurationHMLocal = 0x1000,
        DurationHMSLocal = 0x2000,
        DurationTimeSLocal = 0x4000,
        HMS = 0x8000,
        HMSms = 0x10000,
        HMWithDuration = 0x20000,
        HMmsWithDuration = 0x40000,
        LongTime = 0x80000,
        MS = 0x100000,
        MSWithDuration = 0x200000,
        ShortTime = 0x400000,
        TimeAmPmHLocal = 0x800000,
        TimeAmPmHMLocal = 0x1000000,
        TimeAmPmHMSLocal = 0x2000000,
        TimeAmPmHMSwMsLocal = 0x4000000,
        TimeOffsetTimeHLocal = 0x8000000,
        TimeOffsetTimeHMLocal = 0x10000000,
        TimeOffsetTimeHMSLocal = 0x20000000,
        TimeOffsetTimeHMSwMsLocal = 0x40000000
    }
}
