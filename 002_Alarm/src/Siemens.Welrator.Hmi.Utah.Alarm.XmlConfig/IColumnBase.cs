namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A column of an XML configuration.</summary>
    public interface IColumnBase : IStateChangeHandling
    {
        /// <summary>The id of the block the column shows.</summary>
        int BlockID { get; set; }

        /// <summary>The alarm text block the column shows.</summary>
        IHmiObject HmiObject { get; set; }
    }
}
