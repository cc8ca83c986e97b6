namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The own diagnostic state of a module as the SDAL core reports it
    /// (converted to <c>OnlineDiagnosticState</c> by <see cref="AttributeConverter"/>).
    /// </summary>
    public enum OwnState
    {
        /// <summary>
        /// Undefined is the zero value, so it is what an unset field holds.
        /// </summary>
        Undefined,
        Ok,
        PredictiveError,
        Defect,
        Error,
        ErrorActive,
        NoModule,
        NotAnalysed,
        Special,
        NotOk,
        InspectionMode,
        MaintenanceDemanded,
        MaintenanceRequired
    }
}
