namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An HMI device (a panel or a PC runtime) as a business object: the owner of the alarm objects, texts and tags.</summary>
    public partial interface IHmiDevice : IHmiObject
    {
        /// <summary>The time the system events of the device were imported ("yyyy.MM.dd HH:mm:ss").</summary>
        string SystemEventCreationTime { get; set; }
    }
}
