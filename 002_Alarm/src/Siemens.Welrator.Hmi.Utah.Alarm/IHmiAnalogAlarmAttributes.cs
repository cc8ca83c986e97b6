namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an analog alarm's core object.</summary>
    public interface IHmiAnalogAlarmAttributes
    {
        /// <summary>The attribute Delay.</summary>
        int Delay { get; set; }

        /// <summary>The attribute DelayTimeUnit.</summary>
        DelayTimeUnits DelayTimeUnit { get; set; }

        /// <summary>The attribute TriggerTag.</summary>
        ICoreObject TriggerTag { get; set; }
        /// <summary>The attribute SyncMode.</summary>
        SyncModes SyncMode { get; set; }
        /// <summary>The attribute SynchronizedLimit.</summary>
        ICoreObject SynchronizedLimit { get; set; }
    }
}
