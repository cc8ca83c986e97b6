namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The states that a diagnostic session can be in.
    /// </summary>
    internal enum DiagSessionState
    {
        /// <summary>
        /// None is zero, so it is the value of a field never assigned.
        /// </summary>
        None     = 0,
        Created  = 1,
        Opened   = 2,
        Closed   = 3,
        Closeable = 4,
        Disposed = 5
    };
}
