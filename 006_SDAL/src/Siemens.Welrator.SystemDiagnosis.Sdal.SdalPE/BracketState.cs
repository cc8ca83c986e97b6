namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Only two states exist; anything not Open is Closed.
    /// </summary>
    internal enum BracketState
    {
        Open,

        Closed   
    }
}
