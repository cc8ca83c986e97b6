using System;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Interface to describe a controller alarm adapter.
    /// </summary>
    internal interface IControllerAlarmHmiPropertiesAdapter : IHmiAlarmAttributes, IControllerAlarmHmiPropertiesAttributes, IAttributeSet
    {
        /// <summary>
        /// Event to notify if properties were modified.
        /// </summary>
        event EventHandler<ObjectChangedEventArgs> ObjectChangedEvent;

        /// <summary>
        /// Gets a value indicating whether report flag was read from controller alarm or from HMI attributes.
        /// </summary>
        bool ReadReportFlagFromControllerAlarmHmiPropertiesAdapter { get; }

        /// <summary>
        /// Gets the generic attribute set for dynamic path properties. This attribute set is only available for SCADA systems.
        /// </summary>
        IGenericAttributeSet DynamicAttributes { get; }

        /// <summary>
        /// Gets the generic attribute set to store links for dynamic path properties.
        /// </summary>
        IGenericAttributeSet DynamicLinkAttributes { get; }

        /// <summary>
        /// Gets the underlying alien core object, depending on whether the adapter was taken from HmiControllerAlarm or not. Can be null.
        /// </summary>
        ICoreObject AlienCoreObject { get; }

        /// <summary>
        /// Gets the underlying core object (ControllerAlarmHmiProperties). Can be null.
        /// </summary>
        ICoreObject ControllerAlarmHmiProperties_CoreObject { get; }
    }
}
