// Stand-in for the engineering platform (Siemens.Welrator.HwConfiguration.Hmi.Model): not part of this product.
// The hardware configuration's model of an HMI device.
namespace Siemens.Welrator.HwConfiguration.Hmi.Model
{
    /// <summary>How a device formats times.</summary>
    public enum TimeFormattingEnum
    {
        TimeFormatLocal = 0,
        TimeFormatWinCC = 1,
        hh = 2
    }

    /// <summary>Which time a device shows.</summary>
    public enum TimeDisplayEnum
    {
        TimeDisplayLocal = 0,
        TimeDisplayUTC = 1,
        TimeDisplayUTCOffset = 2
    }
}
