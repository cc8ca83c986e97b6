/*
 * Holds the property names of a controller alarm as string constants, each equal to its own
 * identifier, so code that names these properties can share one constant instead of repeating a
 * literal.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The names of the properties of a controller alarm that its adapters report changes of.</summary>
    internal static class WellKnownPropertyNames
    {
        public const string AlarmClass = "AlarmClass";
        public const string AlarmGroup = "AlarmGroup";
        public const string AlarmSRange = "AlarmSRange";
        public const string AlarmText = "AlarmText";
        public const string AlarmText1 = "AlarmText1";
        /// <summary>
        /// The constants are sorted ordinally, which puts AlarmText10 between AlarmText1 and
        /// AlarmText2; the order has no effect on their values.
        /// </summary>
        public const string AlarmText10 = "AlarmText10";
        public const string AlarmText2 = "AlarmText2";
        public const string AlarmText3 = "AlarmText3";
        public const string AlarmText4 = "AlarmText4";
        public const string AlarmText5 = "AlarmText5";
        public const string AlarmText6 = "AlarmText6";
        public const string AlarmText7 = "AlarmText7";
        public const string AlarmText8 = "AlarmText8";
        public const string AlarmText9 = "AlarmText9";
        public const string CommonAlarmClass = "CommonAlarmClass";
        public const string Events = "Events";
        public const string Id = "Id";
        public const string InfoText = "InfoText";
        public const string Name = "Name";
        public const string NormalizationDllName = "NormalizationDllName";
        public const string Parent = "Parent";
        public const string Priority = "Priority";
    }
}
