namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A text block of the alarm line (a column of the alarm views).</summary>
    public interface IHmiAlarmTextBlock : IHmiObject
    {
        /// <summary>The id of the text block.</summary>
        AlarmTextBlockIds Id { get; }

        /// <summary>The text of the block's name.</summary>
        HmiObjectHandle DisplayName { get; set; }

        /// <summary>Whether the block is shown.</summary>
        bool Selected { get; set; }
    }
}
