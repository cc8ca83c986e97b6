namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Lifecycle of an online access cookie: created by an OmBrowseStart, then one of two
    /// GetAttribute start kinds depending on the OARE count, then disposed.
    /// </summary>
    internal enum AcfOnlineAccessCookieState
    {
        None,                        /// may be not operational
        Created,                     /// we had an OmBrowseStart
        NormalStartGetAttributeCalled,
                                     /// a GetAttribute call with at most 8 OAREs has been done
                                     /// the viewlist can become invalid afterwards
        DummyStartGetAttributeCalled,
                                     /// a GetAttribute call with 9 or more OAREs has been done
                                     /// we have created a new one in the method SetStartObject
                                     /// to ensure that the viewlist and its displaytable will become valid
        Disposed
    }
}
