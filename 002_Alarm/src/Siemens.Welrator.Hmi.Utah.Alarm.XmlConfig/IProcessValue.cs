namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A process value of an alarm view's configuration.</summary>
    public interface IProcessValue : IStateChangeHandling
    {
        /// <summary>The id of the block the process value is shown in.</summary>
        int BlockID { get; set; }
    }
}
