namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an alarm text block's core object.</summary>
    public interface IHmiAlarmTextBlockAttributes
    {
        /// <summary>The attribute Alignment.</summary>
        AlarmTextBlockAlignments Alignment { get; set; }

        /// <summary>The attribute DisplayName.</summary>
        ICoreText DisplayName { get; set; }

        /// <summary>The attribute Flashing.</summary>
        bool Flashing { get; set; }

        /// <summary>The attribute Format.</summary>
        AlarmTextBlockFormats Format { get; set; }

        /// <summary>The attribute Id.</summary>
        AlarmTextBlockIds Id { get; set; }

        /// <summary>The attribute Length.</summary>
        int Length { get; set; }

        /// <summary>The attribute Selected.</summary>
        bool Selected { get; set; }
    }
}
