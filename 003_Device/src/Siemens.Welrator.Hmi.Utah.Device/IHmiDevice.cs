namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An HMI device (a panel or a PC runtime) as a business object: the owner of the alarm objects, texts and tags.</summary>
    public partial interface IHmiDevice : IHmiObject
    {
        /// <summary>The time the system events of the device were imported ("yyyy.MM.dd HH:mm:ss").</summary>
        string SystemEventCreationTime { get; set; }

        /// <summary>The device's languages in the order the runtime uses them online, separated by ';'.</summary>
        string OnlineLanguageOrder { get; set; } // 004_SiemensWelratorHmiGlobalization: the language editor sets it (was get only)

        /// <summary>How the device formats times and which time it shows.</summary>
        Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum TimeFormatting { get; }
        /// <summary>
        /// Get-only here. HmiDevice has setters for both, but they are reached only through the
        /// class.
        /// </summary>
        Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum TimeDisplay { get; }

        /// <summary>The runtime of the device and its runtime type name.</summary>
        Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationRtId Runtime { get; }
        /// <summary>
        /// Read-only here and in HmiDevice alike.
        /// </summary>
        string RuntimeType { get; }

        /// <summary>The device's type (its device type identifier).</summary>
        Type DeviceType { get; }

        /// <summary>True while the device is migrated.</summary>
        bool DeviceInMigration { get; }

        /// <summary>The number of a communication partner (a PLC) of the device; registers the partner when it is new.</summary>
        int GetPartnerId(Siemens.Automation.ObjectFrame.ICoreObject partner);

        /// <summary>Forgets the partners that no connection of the device names any more.</summary>
        void CleanUpPartners();
    }
}
