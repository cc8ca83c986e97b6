namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The compare state of a module (online against offline configuration) as the SDAL core reports it
    /// (converted to <c>OnlineCompareState</c> by <see cref="AttributeConverter"/>).
    /// </summary>
    public enum CompareState
    {
        /// <summary>
        /// Members are numbered implicitly from 0 in this order. Inserting one shifts the values of
        /// all later members and of the aliases at the end.
        /// </summary>
        Undefined,
        MatchOfflineType,
        NoMatch,
        MatchReferenceType,
        ModuleNotPossible,
        NoModule,
        NotConfigured,
        PartnerPortNotFree,
        ModuleNotResponding,
        NotAnalysed,
        Different,
        Memender,
        NotComparable,
        MemenderNotEqual,
        DifferentDeviceMulfunction,

        /// <summary>The device manager's name of a match.</summary>
        Ok = MatchOfflineType,

        /// <summary>The device manager's name of a mismatch.</summary>
        Unequal = NoMatch
    }
}
