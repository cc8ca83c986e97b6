namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System.ComponentModel;

    /// <summary>Shows and reads the bit-text-list analysis setting of a device by its member names.</summary>
    public class BitTextListsAnalysisTypeConverter : EnumConverter
    {
        /// <summary>
        /// Converts by member name, e.g. the text "Enabled" to and from Enabled.
        /// </summary>
        public BitTextListsAnalysisTypeConverter()
            : base(typeof(BitTextListsAnalysisId))
        {
        }
    }
}
