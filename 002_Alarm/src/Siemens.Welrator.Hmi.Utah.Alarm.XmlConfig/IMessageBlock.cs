namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A block of the alarm line of an alarm view.</summary>
    public interface IMessageBlock : IStateChangeHandling
    {
        /// <summary>The id of the block.</summary>
        int TypeOfBlock { get; set; }

        /// <summary>The alarm text block of the block.</summary>
        IHmiObject HmiObject { get; set; }

        /// <summary>Whether the block is shown.</summary>
        bool Visible { get; set; }

        /// <summary>The hit list column of the block.</summary>
        IHitListColumn ToHitListColumn();
    }
}
