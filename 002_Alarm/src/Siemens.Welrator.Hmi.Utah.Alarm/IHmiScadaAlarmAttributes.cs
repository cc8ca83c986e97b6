namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes that alarms of SCADA devices keep in addition.</summary>
    public interface IHmiScadaAlarmAttributes
    {
        /// <summary>The attribute UniqueId.</summary>
        int UniqueId { get; set; }
    }
}
