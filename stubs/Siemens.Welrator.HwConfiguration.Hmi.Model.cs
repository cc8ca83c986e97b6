// Stand-in for the engineering platform (Siemens.Welrator.HwConfiguration.Hmi.Model): not part of this product.
// The hardware configuration's model of an HMI device.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    /// <summary>How a device formats times.</summary>
    public enum TimeFormattingEnum
    {
        TimeFormatLocal = 0,
        TimeFormatWinCC = 1,
        hh_colon_mm_dot_ss_dot_ffffff = 2
    }

    /// <summary>Which time a device shows.</summary>
    public enum TimeDisplayEnum
    {
        TimeDisplayLocal = 0,
        TimeDisplayUTC = 1,
        TimeDisplayUTCOffset = 2
    }
}

namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    /// <summary>The runtime of an HMI application.</summary>
    public enum HmiApplicationRtId
    {
        None = 0,
        HTP = 1,
        RTAdvanced = 2,
        RTProfessional = 3,
        // 004_SiemensWelratorHmiGlobalization: the SCADA runtimes the font editor asks for
        ScadaSrv = 4,
        ScadaClient = 5
    }

    /// <summary>The attributes of an HMI application (the runtime of a device) in the hardware configuration.</summary>
    public partial interface IHmiApplicationAttributes
    {
        HmiApplicationRtId Runtime { get; set; }
        string RuntimeType { get; set; }
    }

    /// <summary>The core data of an HMI application.</summary>
    public static partial class HmiApplicationData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData";
    }
}
