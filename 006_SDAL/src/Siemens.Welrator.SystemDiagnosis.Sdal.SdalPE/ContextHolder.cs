using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Holds the SDAL core context of one host (an online target) for the <see cref="RequestManager"/>:
    /// the number of requests using it, the online sequence bracket that keeps it open between requests,
    /// and the cookies that wait for the host. The context is opened when the holder is created and
    /// closed when neither a request nor an open bracket uses it any more.
    /// </summary>
    internal class ContextHolder
    {
        private readonly IAccess m_Access;
        private readonly string m_HostId;
        private readonly List<OnlineCookie> m_OnlineCookies = new List<OnlineCookie>();
        private IContext m_Context;
        /// <summary>
        /// Number of requests using the context. DecrementUsage never lets it go below 0.
        /// </summary>
        private int m_Usage;
        /// <summary>
        /// Stamp of the last event sent to the waiting cookies. SendInfo advances it once per
        /// cookie.
        /// </summary>
        private int m_EventCounter;
        private BracketState m_BracketState = BracketState.Closed;
        private DiagSessionState m_SessionState = DiagSessionState.None;

        public ContextHolder(IAccess access, string hostId)
        {
            if (access == null)
            {
                throw new ArgumentNullException("access");
            }
            if (string.IsNullOrEmpty(hostId))
            {
                throw new ArgumentException("Not defined: hostId");
            }
            m_Access = access;
            m_HostId = hostId;
            m_SessionState = DiagSessionState.Created;
            // The session becomes Opened only when a context was created. With a null context,
            // CloseIfUnused never calls ReleaseContext.
            m_Context = m_Access.CreateContext(hostId);
            if (m_Context != null)
            {
                m_SessionState = DiagSessionState.Opened;
            }
        }

        /// <summary>The SDAL core context of the host; null when the host has no description.</summary>
        public IContext Context
        {
            get { return m_Context; }
        }

        public string HostId
        {
            get { return m_HostId; }
        }

        /// <summary>The online target (host defining object) of this context.</summary>
        public ICoreObject Target { get; set; }

        public void IncrementUsage()
        {
            m_Usage++;
        }

        public void DecrementUsage()
        {
            if (m_Usage > 0)
            {
                m_Usage--;
            }
            CloseIfUnused();
        }

        /// <summary>True while a request or an open online sequence bracket uses the context.</summary>
        public bool IsContextActive()
        {
            return m_Usage > 0 || m_BracketState == BracketState.Open;
        }

        /// <summary>Remembers a cookie that waits for the host (its data access could not be reached yet).</summary>
        public void AddOnlineCookie(OnlineCookie cookie)
        {
            // Null cookies and cookies already held are ignored, so each cookie gets at most one
            // event per SendInfo.
            if (cookie != null && !m_OnlineCookies.Contains(cookie))
            {
                m_OnlineCookies.Add(cookie);
            }
        }

        public void RemoveOnlineCookie(OnlineCookie cookie)
        {
            m_OnlineCookies.Remove(cookie);
        }

        /// <summary>An online sequence starts: the context stays open until the bracket is closed.</summary>
        public void DoBracketOpen()
        {
            m_BracketState = BracketState.Open;
            m_SessionState = (m_Context != null) ? DiagSessionState.Opened : m_SessionState;
        }

        /// <summary>The online sequence ends: the context may be closed once no request uses it.</summary>
        public void DoBracketClose()
        {
            m_BracketState = BracketState.Closed;
            CloseIfUnused();
        }

        /// <summary>Tells the waiting cookies' clients the given result (e.g. a change of the host's online state).</summary>
        public void SendInfo(OnlineAccessResult resultInfo)
        {
            // The loop runs over a copy, so handlers may add or remove cookies without breaking
            // the enumeration.
            foreach (OnlineCookie cookie in m_OnlineCookies.ToArray())
            {
                // The counter advances even for a cookie without a handler, so the delivered
                // stamps may skip numbers.
                EventCounterManager.IncrementEventCounter(ref m_EventCounter);
                // A cookie with an attribute handler never gets the dataset event.
                if (cookie.AttributeEventHandler != null)
                {
                    cookie.AttributeEventHandler(this, new AcfOnlineAccessEventArgs(cookie.AttributeName,
                        cookie.ClientEventData, resultInfo, m_EventCounter, null, DateTime.UtcNow));
                }
                else if (cookie.DatasetEventHandler != null)
                {
                    cookie.DatasetEventHandler(this, new AcfOnlineDatasetAccessEventArgs(cookie.DataRecordId,
                        cookie.ClientEventData, resultInfo, m_EventCounter, null, DateTime.UtcNow));
                }
            }
        }

        private void CloseIfUnused()
        {
            // Closing needs no request, no open bracket and an opened session. The session is
            // Closed afterwards, so a second call does not release the context again.
            if (!IsContextActive() && m_SessionState == DiagSessionState.Opened)
            {
                // If ReleaseContext throws, the session stays Closeable, and later calls do not
                // try to release again.
                m_SessionState = DiagSessionState.Closeable;
                m_Access.ReleaseContext(m_Context);
                m_SessionState = DiagSessionState.Closed;
                TraceHelper.TraceDebug("ContextHolder.CloseIfUnused", "Context of host {0} closed.", m_HostId);
            }
        }

        public override string ToString()
        {
            return "ContextHolder host=" + m_HostId + " usage=" + m_Usage + " bracket=" + m_BracketState
                + " session=" + m_SessionState + " waiting cookies=" + m_OnlineCookies.Count;
        }
    }
}
