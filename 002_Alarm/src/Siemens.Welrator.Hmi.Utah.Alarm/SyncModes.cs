namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Whether an analog alarm (or its limit) follows a synchronized limit (the alarm's SynchronizedLimit).</summary>
    public enum SyncModes
    {
        /// <summary>
        /// This is the zero value, so a default-initialized SyncModes means None.
        /// </summary>
        None = 0,
        Synchronized = 1
    }
}
