namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The categories of the property grid of alarm text blocks.</summary>
    internal static class CategoryConstants
    {
        /// <summary>
        /// Internal, so only this assembly can use these names.
        /// </summary>
        internal const string General = "General";
        internal const string Format = "Format";
    }
}
