namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An element of an XML configuration that reports its changes.</summary>
    public interface IStateChangeHandling
    {
        /// <summary>Raised when the element changes.</summary>
        event StateChangedEventHandler StateChanged;

        /// <summary>Whether changes are not reported.</summary>
        bool SuppressStateChangeEvent { get; set; }
    }
}
