// Stand-in for the engineering platform (Siemens.Welrator.HwConfiguration.Hmi.Model): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    /// <summary>The runtime of an HMI application (device).</summary>
    public enum HmiApplicationRtId
    {
        None = 0,
        HTP = 1,
        RTAdvanced = 2,
        RTProfessional = 3,
        ScadaSrv = 4,
        ScadaClient = 5,
    }

    /// <summary>The core data of an HMI application.</summary>
    public static partial class HmiApplicationData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData";
    }
}
