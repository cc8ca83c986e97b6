namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>When the trigger tag of an alarm is read.</summary>
    public enum AcquisitionModes
    {
        Cyclic = 0,
        OnDemand = 1,
        OnChange = 2,
        Kept = 3,
        None = 4,
        AlarmTrigger = 5
    }
}
