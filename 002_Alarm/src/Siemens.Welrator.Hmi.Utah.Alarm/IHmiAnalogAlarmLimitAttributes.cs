namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The attributes of an analog alarm limit's core object.</summary>
    public interface IHmiAnalogAlarmLimitAttributes
    {
        /// <summary>The attribute Hysteresis.</summary>
        int Hysteresis { get; set; }

        /// <summary>The attribute HysteresisInPercent.</summary>
        bool HysteresisInPercent { get; set; }

        /// <summary>The attribute HysteresisMode.</summary>
        HysteresisModes HysteresisMode { get; set; }

        /// <summary>The attribute LimitMode.</summary>
        LimitModes LimitMode { get; set; }

        /// <summary>The attribute LimitValueConstant.</summary>
        string LimitValueConstant { get; set; }

        /// <summary>The attribute LimitValueTag.</summary>
        ICoreObject LimitValueTag { get; set; }

        /// <summary>The attribute LimitValueType.</summary>
        LimitType LimitValueType { get; set; }

        /// <summary>The attribute Suppression.</summary>
        bool Suppression { get; set; }
        /// <summary>The attribute SyncMode.</summary>
        SyncModes SyncMode { get; set; }
    }
}
