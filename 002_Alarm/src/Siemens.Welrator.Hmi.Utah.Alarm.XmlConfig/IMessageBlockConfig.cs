namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The block configuration of an alarm view's alarm line.</summary>
    public interface IMessageBlockConfig : IConfigBase<MessageBlock>
    {
        /// <summary>Whether the columns take their widths from the project.</summary>
        bool UseProjectSettingsForColumnWidth { get; set; }

        /// <summary>The block of the given id, or null.</summary>
        MessageBlock GetByID(AlarmBlockID id);
    }
}
