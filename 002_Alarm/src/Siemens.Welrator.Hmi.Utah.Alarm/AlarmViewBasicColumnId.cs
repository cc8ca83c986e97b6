/*
 * Numbers the columns an alarm view can show. Several columns have more than one name for the same
 * value.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The columns of an alarm view (basic).</summary>
    [Flags]
    public enum AlarmViewBasicColumnId
    {
        None = 0,
        Number = 1,
        /// <summary>
        /// AlarmNumber is the same column as Number.
        /// </summary>
        AlarmNumber = 1,
        Time = 2,
        Date = 3,
        DateTime = 4,
        State = 5,
        Status = 5,
        /// <summary>
        /// State, Status and AlarmState all name column 5.
        /// </summary>
        AlarmState = 5,
        Text = 6,
        AlarmText = 6,
        Diagnosable = 7,
        IsDiagnosable = 7,
        AlarmClass = 8,
        ClassName = 8,
        Ack = 9,
        AcknowledgementGroup = 10,
        Group = 10,
        Device = 11,
        Comment = 12,
        Clear = 13,
        /// <summary>
        /// EventId through VarState (14 to 18) each have only one name.
        /// </summary>
        EventId = 14,
        EventState = 15,
        MessageStaNo = 16,
        OperatorID = 17,
        VarState = 18
    }
}
