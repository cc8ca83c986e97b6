namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>
    /// The blocks (columns) of an alarm line in an alarm view or hit list, by the block ids the XML configurations store:
    /// system blocks 0x10000 + n (Date 65537, Time 65538 ... as in Constraints' default configurations), alarm text blocks
    /// 0x20000 + n, process value blocks 0x30000 + n (the ranges MessageBlock.TypeOfBlock classifies). The BlockId_ names are
    /// the filter's names of blocks (FilterStringTypeConverter looks up their filter columns): the date of the state change
    /// (DATETIME, shown as dates), the time of day (TIMEDATE, shown as times), the class and the state.
    /// </summary>
    public enum AlarmBlockID
    {
        None = 0,
        /// <summary>
        /// 0x10000 is 65536, so system block n is 65536 + n: DateInA 65537, AlarmComment 65564.
        /// </summary>
        DateInA = 65537,
        TimeInA = 65538,
        Duration = 65539,
        TimeInDaylightSaving = 65540,
        AlarmState = 65541,
        AcknowledgeStatus = 65542,
        AlarmNumber = 65543,
        AlarmClass = 65544,
        AlarmCategory = 65545,
        PlcNumber = 65546,
        AlarmComments = 65551,
        InfoText = 65552,
        LoopInAlarm = 65553,
        AlarmPriority = 65554,
        AlarmLockText = 65555,
        AlarmSuppressionText = 65556,
        ComingGoingText = 65557,
        ZoneDescription = 65558,
        ZoneId = 65559,
        MessageNumber = 65560,
        EventTime = 65561,
        State = 65562,
        Source = 65563,
        AlarmComment = 65564,
        /// <summary>
        /// Text block n is 0x20000 + n = 131072 + n.
        /// </summary>
        TextBlock1 = 131073,
        TextBlock2 = 131074,
        TextBlock3 = 131075,
        TextBlock4 = 131076,
        TextBlock5 = 131077,
        TextBlock6 = 131078,
        TextBlock7 = 131079,
        TextBlock8 = 131080,
        TextBlock9 = 131081,
        TextBlock10 = 131082,
        /// <summary>
        /// Process value block n is 0x30000 + n = 196608 + n, so ProcessValue10 is 196618.
        /// </summary>
        ProcessValue1 = 196609,
        ProcessValue2 = 196610,
        ProcessValue3 = 196611,
        ProcessValue4 = 196612,
        ProcessValue5 = 196613,
        ProcessValue6 = 196614,
        ProcessValue7 = 196615,
        ProcessValue8 = 196616,
        ProcessValue9 = 196617,
        ProcessValue10 = 196618,
        /// <summary>
        /// Aliases share their target's value, so converting 65538 to a name may give TimeInA or
        /// BlockId_Date.
        /// </summary>
        BlockId_Date = TimeInA,
        BlockId_StateChanged = DateInA,
        BlockId_AlarmClass = AlarmClass,
        BlockId_EventState = AlarmState
    }
}
