namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A column that a filter string can name.</summary>
    public interface IFilterColumn
    {
        /// <summary>How the column's filter value is edited.</summary>
        AlarmBlockDataType EditorType { get; }

        /// <summary>The column's part of the filter (SQL).</summary>
        string FilterStringSql { get; set; }

        /// <summary>Takes the column's part out of a whole filter string.</summary>
        void SliceFilterString(string wholeString);
    }
}
