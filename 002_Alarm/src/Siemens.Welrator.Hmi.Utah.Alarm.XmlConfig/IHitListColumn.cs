namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A column of a hit list's column configuration.</summary>
    public interface IHitListColumn : IColumnBase
    {
        /// <summary>Whether the column is one of the fixed hit list columns.</summary>
        bool IsStatic { get; }
    }
}
