/*
 * Constant strings, one per diagnostic attribute, each holding the same text as its field name and
 * kept in alphabetical order. As C# constants, the strings are compiled into every assembly that
 * uses them, so changing a value takes effect elsewhere only after those assemblies are rebuilt;
 * renaming a field leaves the attribute name it stands for unchanged.
 */
namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The names of the diagnostic attributes that the ACFs read and merge.
    /// </summary>
    public static class DiagAttributes
    {
        public const string ActualProtection = "ActualProtection";
        /// <summary>
        /// Inside this class the simple names CompareState and OwnState mean these constants, not
        /// the enums of the same names in this namespace, so code added here must qualify those
        /// enum types to reach them.
        /// </summary>
        public const string CompareState = "CompareState";
        public const string DiagComponentStateDetail = "DiagComponentStateDetail";
        public const string DiagDiagnosticChannelText = "DiagDiagnosticChannelText";
        public const string DiagDiagnosticIdentifierRelatedText = "DiagDiagnosticIdentifierRelatedText";
        public const string DiagDiagnosticManufacturerSpecificText = "DiagDiagnosticManufacturerSpecificText";
        public const string DiagDiagnosticStandardText = "DiagDiagnosticStandardText";
        public const string DiagOwnState = "DiagOwnState";
        public const string DiagPullPlugText = "DiagPullPlugText";
        public const string DiagRackFaultText = "DiagRackFaultText";
        public const string DiagSubordinateCompareState = "DiagSubordinateCompareState";
        public const string DiagSubordinateState = "DiagSubordinateState";
        public const string DiagSummaryCompareState = "DiagSummaryCompareState";
        public const string DiagSummaryIOState = "DiagSummaryIOState";
        public const string DiagSummaryState = "DiagSummaryState";
        public const string KeySwitch = "KeySwitch";
        public const string OperatingMode = "OperatingMode";
        public const string OwnCompareState = "OwnCompareState";
        public const string OwnState = "OwnState";
        public const string ParameterizedProtection = "ParameterizedProtection";
        public const string PreviousOperatingMode = "PreviousOperatingMode";
        public const string SubordinateCompareState = "SubordinateCompareState";
    }
}
