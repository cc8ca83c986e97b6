namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An alarm that exists only on the HMI device (discrete, analog, user and system events).</summary>
    public interface IHmiOnlyAlarm : IHmiAlarm
    {
        // the field dialogs of 004 read the alarm's process values (HmiOnlyAlarm has them)
        HmiObjectHandle ProcessValue1 { get; set; }
        HmiObjectHandle ProcessValue2 { get; set; }
        HmiObjectHandle ProcessValue3 { get; set; }
        HmiObjectHandle ProcessValue4 { get; set; }
        HmiObjectHandle ProcessValue5 { get; set; }
        HmiObjectHandle ProcessValue6 { get; set; }
        HmiObjectHandle ProcessValue7 { get; set; }
        HmiObjectHandle ProcessValue8 { get; set; }
        HmiObjectHandle ProcessValue9 { get; set; }
        HmiObjectHandle ProcessValue10 { get; set; }

        /// <summary>
        /// Gives the process values as one collection of core objects, for loops over all of them
        /// instead of the ten named properties.
        /// </summary>
        ICoreObjectCollection GetProcessValueCollection();
    }
}
