namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of a system event's core object.</summary>
    public interface IHmiSystemEventAttributes
    {
        /// <summary>The attribute UserModified.</summary>
        bool UserModified { get; set; }
    }
}
