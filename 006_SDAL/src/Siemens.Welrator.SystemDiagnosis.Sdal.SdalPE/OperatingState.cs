namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The operating state of a CPU as the SDAL core reports it (converted to <c>OnlineOperatingMode</c>
    /// by <see cref="AttributeConverter"/>). The order is the merge priority: a later state wins.
    /// </summary>
    public enum OperatingState
    {
        /// <summary>
        /// The member order is the merge priority, so a new state must be inserted by priority, not
        /// appended at the end.
        /// </summary>
        Undefined,
        Run,
        RUNP,
        RUN_RED,
        RUN_RED_P,
        RUN_RED_PC,
        RUN_RED_DIAG,
        RUN_RED_SP,
        RUN_SYNC,
        Startup,
        WarmRestart,
        ColdRestart,
        INIT,
        Ready,
        Stop,
        STOPST,
        NotLoaded,
        HOLD,
        FAULT,
        DEFECT
    }
}
