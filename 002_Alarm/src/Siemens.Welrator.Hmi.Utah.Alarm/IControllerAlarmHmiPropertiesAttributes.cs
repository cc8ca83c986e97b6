namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The HMI properties of a controller alarm, kept in their own core object.</summary>
    public interface IControllerAlarmHmiPropertiesAttributes
    {
        /// <summary>The attribute NormalizationDllName.</summary>
        string NormalizationDllName { get; set; }

        /// <summary>The attribute ProtocolTag.</summary>
        ICoreObject ProtocolTag { get; set; }

        /// <summary>The attribute Report.</summary>
        bool Report { get; set; }

        /// <summary>The attribute ReportFlagChanged.</summary>
        bool ReportFlagChanged { get; set; }
    }
}
