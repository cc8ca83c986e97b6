namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>How the value of an alarm block is edited in a filter.</summary>
    public enum AlarmBlockDataType
    {
        None,
        /// <summary>
        /// Columns of this type are skipped when the filter string is sliced.
        /// </summary>
        NoEdit,
        Integers,
        HexWord,
        MaskedWord,
        Date,
        Time,
        TextList
    }
}
