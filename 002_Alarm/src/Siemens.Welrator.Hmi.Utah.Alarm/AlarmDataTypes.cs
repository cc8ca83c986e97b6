/*
 * Gives each tag data type an alarm may use an integer code. Some codes have more than one name,
 * and those names are equal values.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Data types of the tags that an alarm may use.</summary>
    public enum AlarmDataTypes
    {
        None = 0,
        Bool = 1,
        Byte = 2,
        Word = 3,
        DWord = 4,
        SInt = 5,
        Int = 6,
        DInt = 7,
        USInt = 8,
        UInt = 9,
        UDInt = 10,
        Real = 11,
        Time = 12,
        TimeOfDay = 13,
        /// <summary>
        /// Time_Of_Day shares code 13 with TimeOfDay.
        /// </summary>
        Time_Of_Day = 13,
        DateTime = 14,
        /// <summary>
        /// Int8, Int16, Int32, UInt16 and UInt32 reuse the codes of SInt, Int, DInt, UInt and
        /// UDInt.
        /// </summary>
        Int8 = 5,
        Int16 = 6,
        Int32 = 7,
        UInt16 = 9,
        UInt32 = 10,
        EdValue = 15
    }
}
