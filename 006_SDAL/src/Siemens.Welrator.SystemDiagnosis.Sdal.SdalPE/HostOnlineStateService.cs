using System;
using System.Collections.Generic;
using Siemens.Welrator.SystemDiagnosis.Host;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Keeps the last known state per host id and replays it to each new subscriber, so a late
    /// subscriber starts in sync with the cache.
    /// </summary>
    internal class HostOnlineStateService : IHostOnlineStateService
    {
        #region Member

        private Dictionary<string, HostOnlineState> m_HostOnlineStates
            = new Dictionary<string, HostOnlineState>();

        /// <summary>
        /// Event raised when online state of a host has changed.
        /// </summary>
        private event EventHandler<HostOnlineStateChangedEventArgs> m_HostOnlineStateChanged;

        #endregion

        #region Interface implementation

        /// <summary>
        /// Gets the online state of a host.
        /// </summary>
        /// <param name="hostId">The identifier of a host.</param>
        /// <returns>The online state of the host.</returns>
        public HostOnlineState GetHostOnlineState(string hostId)
        {
            // is the host unknown?
            if (m_HostOnlineStates.ContainsKey(hostId) == false)
            {
                // return as default
                return HostOnlineState.Undefined;
            }
            // return the cached value found
            return m_HostOnlineStates[hostId];
        }

        /// <summary>
        /// Sets the online state for a given host.
        /// </summary>
        /// <param name="hostId">The identifier of the host.</param>
        /// <param name="hostOnlineState">The new online state of the host.</param>
        public void SetHostOnlineState(string hostId, HostOnlineState hostOnlineState)
        {
            // A host's first report always counts as a change, even when it is Undefined, the
            // value GetHostOnlineState already returned for it.
            bool stateChanged = false;

            // is the host known?
            if (m_HostOnlineStates.ContainsKey(hostId) == false)
            {
                // remember value for host
                stateChanged = true;
                // The ContainsKey check keeps Add from throwing on a duplicate key. A null hostId
                // throws from the dictionary.
                m_HostOnlineStates.Add(hostId, hostOnlineState);

            }
            else
            {
                // is the value changed?
                stateChanged = m_HostOnlineStates[hostId] != hostOnlineState;

                // remember new value for host
                m_HostOnlineStates[hostId] = hostOnlineState;
            }

            // raise the change notification event (if needed)
            if (stateChanged == true && m_HostOnlineStateChanged != null)
            {
                // The event is raised after the dictionary is updated, so handlers that call
                // GetHostOnlineState see the new state.
                m_HostOnlineStateChanged(this, new HostOnlineStateChangedEventArgs(hostId, hostOnlineState));
            }
        }

        /// <summary>
        /// Event raised when notifying host online state changes.
        /// </summary>
        public event EventHandler<HostOnlineStateChangedEventArgs> HostOnlineStateChanged
        {
            // implementation: trigger event also for all cached 

            // on adding a new subscriber...
            add
            {
                // ... register it
                m_HostOnlineStateChanged += value;
                // ... synchronize it with the current state by triggering 
                //           for all hosts currently known

                // ... having a separate copy ...
                String[] keys = new String[m_HostOnlineStates.Count];
                // The loop enumerates a copy, so a handler can add hosts through
                // SetHostOnlineState during the replay without breaking it. The subscriber is
                // already registered, so such changes also reach it through the normal event.
                m_HostOnlineStates.Keys.CopyTo(keys, 0);
                // ... iterate through all known hosts ...
                foreach (string hostId in keys)
                {
                    // ... and trigger the event for them (synchronize caches)
                    value(this, new HostOnlineStateChangedEventArgs(hostId, GetHostOnlineState(hostId)));
                }
            }
            // simply removing the subscriber
            remove
            {
                // No final notification is sent on removal.
                m_HostOnlineStateChanged -= value;
            }
        }

        #endregion
    }
}
