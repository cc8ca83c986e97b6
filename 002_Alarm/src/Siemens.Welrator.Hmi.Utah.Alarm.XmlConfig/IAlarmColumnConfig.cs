namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The column configuration of an alarm view.</summary>
    public interface IAlarmColumnConfig : IConfigBase<AlarmColumn>
    {
        /// <summary>The block configuration the columns show.</summary>
        IMessageBlockConfig ParentMessageBlockConfig { get; set; }
    }
}
