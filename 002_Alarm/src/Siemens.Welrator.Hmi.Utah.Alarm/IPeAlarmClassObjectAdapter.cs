using System;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Interface for a AlarmClass core adapter.
    /// </summary>
    internal interface IPeAlarmClassObjectAdapter
    {
        /// <summary>
        /// event to notify of changes for device
        /// </summary>
        event EventHandler<ObjectChangedEventArgs> ObjectChangedEvent;

        /// <summary>
        /// name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// display name
        /// </summary>
        ICoreText DisplayName { get; set; }

        /// <summary>
        /// acknowledgement
        /// </summary>
        bool Acknowledgement { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        /// <value>The id.</value>
        int Id { get; set; }

        /// <summary>
        /// Gets an alarm class collection that contains the associated alarms.
        /// </summary>
        ICoreObjectCollection GetAssociatedAlarmsCollection();
    }
}
