namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>Whether the device evaluates bit-triggered text lists (shown as a check box).</summary>
    public enum BitTextListsAnalysisId
    {
        /// <summary>
        /// Disabled is 0, so an unset value means evaluation is off.
        /// </summary>
        Disabled = 0,
        Enabled = 1
    }
}
