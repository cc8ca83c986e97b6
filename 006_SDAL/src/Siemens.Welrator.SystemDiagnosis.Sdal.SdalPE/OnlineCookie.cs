using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The cookie of one online access of <see cref="AcfSdal"/>: an attribute (by name) or a data record
    /// (by id; int.MaxValue for peripheral data) of an online object, the client's handler and data,
    /// and the state and request handle of its subscription at the SDAL core.
    /// </summary>
    internal class OnlineCookie : IAcfOnlineAccessCookie
    {
        public OnlineCookie()
        {
            // A new cookie starts in None. RequestManager's Start methods accept only Created, so
            // the state must be set before a cookie is passed in.
            State = AcfOnlineAccessCookieState.None;
        }

        public string AttributeName { get; set; }

        public EventHandler<AcfOnlineAccessEventArgsBase> AttributeEventHandler { get; set; }

        public EventHandler<AcfOnlineDatasetAccessEventArgsBase> DatasetEventHandler { get; set; }

        /// <summary>
        /// Holds int.MaxValue (RequestManager.PeripheralData) for peripheral data.
        /// </summary>
        public int DataRecordId { get; set; }

        public uint DatasetLength { get; set; }

        public object ClientEventData { get; set; }

        public ICoreObject CoreObject { get; set; }

        public AcfOnlineAccessCookieState State { get; set; }

        /// <summary>
        /// Set only when a subscription was actually created. It stays null after a dummy start.
        /// </summary>
        public IRequestHandle RequestHandle { get; set; }

        public override string ToString()
        {
            // Attribute cookies print their name; dataset cookies print "DataRecord <id>".
            return (AttributeName ?? ("DataRecord " + DataRecordId)) + "@" + CoreObject + " (" + State + ")";
        }
    }
}
