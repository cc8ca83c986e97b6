namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Defining the Names of the AccessCheckFactories for requesting the interfaces in  
    /// the 'Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE.ClassCollection'
    /// </summary>
    public static class AcfNames
    {
        /// <summary>
        /// Access name for the SdalPE
        /// </summary>
        public const string c_AcfSdal = "AcfSdal";

        /// <summary>
        /// Access name for the DiagnosticManager
        /// </summary>
        public const string c_AcfDiagManager = "AcfDiagManager";


    }
}
