/*
 * Holds the names of the alarm text block properties and of the device properties they depend on,
 * as string constants whose values spell their own identifiers exactly. Being const, each value is
 * copied into the calling code at compile time, and the internal class keeps every user in this
 * assembly.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The names of the properties of alarm text blocks and of the device properties they depend on.</summary>
    internal static class PropertyConstants
    {
        /// <summary>
        /// Ten numbered names run from 1 to 10 without gaps, so "AlarmText" + n gives the same
        /// string as the constant for n.
        /// </summary>
        internal const string AlarmText1 = "AlarmText1";
        internal const string AlarmText2 = "AlarmText2";
        internal const string AlarmText3 = "AlarmText3";
        internal const string AlarmText4 = "AlarmText4";
        internal const string AlarmText5 = "AlarmText5";
        internal const string AlarmText6 = "AlarmText6";
        internal const string AlarmText7 = "AlarmText7";
        internal const string AlarmText8 = "AlarmText8";
        internal const string AlarmText9 = "AlarmText9";
        internal const string AlarmText10 = "AlarmText10";
        internal const string CpuNumber = "CpuNumber";
        internal const string DisplayName = "DisplayName";
        internal const string Format = "Format";
        internal const string Id = "Id";
        internal const string Length = "Length";
        internal const string Name = "Name";
        internal const string PlcNumber = "PlcNumber";
        internal const string Preview = "Preview";
        internal const string Selected = "Selected";
        internal const string TimeDisplay = "TimeDisplay";
        internal const string TimeFormatting = "TimeFormatting";
    }
}
