namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A column of an alarm view's column configuration.</summary>
    public interface IAlarmColumn : IColumnBase
    {

    }
}
