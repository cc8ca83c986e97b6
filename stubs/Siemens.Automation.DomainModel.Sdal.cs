// Stand-in for the engineering platform (Siemens.Automation.DomainModel), the online diagnosis values that
// 006_SDAL converts to: not part of this product. The order of a state is its severity (a merge keeps the highest).
namespace Siemens.Automation.DomainModel
{
    public enum OnlineDiagnosticState
    {
        Unknown,
        Ok,
        NoModuleDiagnosticInformationAvailable,
        DiagnosableModule,
        FaultyModule,
        FaultyPlug,
        FaultyModulePackage,
        DisabledModule,
        NoModule
    }

    public enum OnlineCompareState
    {
        Unknown,
        EqualToOffline,
        EqualToReference,
        RestrictedToOffline,
        RestrictedToReference,
        UnequalToReference,
        UnequalToOffline,
        PartnerPortNotFree,
        MissingConfiguration,
        NotInOffLine,
        NotInHardWare,
        NotPossible,
        NotREsponding,
        NotAnalysed
    }

    // Numbered as the SDAL core's operating states (OperatingState) number the same states.
    public enum OnlineOperatingMode
    {
        Undefined = 0,
        Run = 1,
        Startup = 9,
        Hold = 17,
        Stop = 14,
        Defect = 19,
        NotDefined = 18
    }

    public enum OnlineProtectionLevel
    {
        NotDefined,
        KeyLevel1,
        KeyLevel2,
        KeyLevel3,
        KeyLevel4,
        KeyLevel5
    }

    public enum OnlineKeySwitch
    {
        NotDefined,
        Switch0,
        Switch1,
        Switch2,
        Switch3,
        Switch4
    }

    /// <summary>Identification data I&amp;M0 of a module, as the online views show them.</summary>
    public class OnlineIM0Data
    {
        public int HardwareRevision { get; set; }
        public int IMSupported { get; set; }
        public int IMVersion { get; set; }
        public int ManufacturerId { get; set; }
        public string OrderId { get; set; }
        public int ProfileId { get; set; }
        public int ProfileSpecificType { get; set; }
        public int RevisionCounter { get; set; }
        public string SerialNumber { get; set; }
        public int SoftwareRevision { get; set; }
    }

    /// <summary>Identification data I&amp;M1 (plant designation) of a module.</summary>
    public class OnlineIM1Data
    {
        public string TagFunction { get; set; }
        public string TagLocation { get; set; }
    }
}

namespace Siemens.Automation.DomainModel.ReadModel
{
    /// <summary>Identification data I&amp;M0 of a module as the device reports them.</summary>
    public class IM0Data
    {
        public uint HardwareRevision { get; set; }
        public uint IMSupported { get; set; }
        public uint IMVersion { get; set; }
        public uint ManufacturerId { get; set; }
        public string OrderId { get; set; }
        public uint ProfileId { get; set; }
        public uint ProfileSpecificType { get; set; }
        public uint RevisionCounter { get; set; }
        public string SerialNumber { get; set; }
        public uint SoftwareRevision { get; set; }
    }

    /// <summary>Identification data I&amp;M1 as the device reports them.</summary>
    public class IM1Data
    {
        public string TagFunction { get; set; }
        public string TagLocation { get; set; }
    }
}
