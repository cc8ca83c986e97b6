namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame.Events;

    /// <summary>
    /// Calls HookEvents when the first listener subscribes to ObjectChangedEvent and UnHookEvents
    /// when the last one leaves, so the member objects are hooked only while someone listens.
    /// </summary>
    public abstract class HookObjectChangedEventsBase
    {
        /// <summary>
        /// Subscription management: register for ChangedEvents
        /// The public event doesn't lock, because locking causes overhead.
        /// </summary>
        private EventHandler<ObjectChangedEventArgs> _objectChangedEvent;

        //-----------------------------------------------------------------------------
        /// <summary>
        /// The main task of this function is to hook the member objects to propagate
        /// the changed event from a hmi group to its members
        /// </summary>
        protected abstract void HookEvents();

        //-----------------------------------------------------------------------------
        protected abstract void UnHookEvents();

        //------------------------------
        /// <summary>
        /// Synchronized registering and unregistering of listener eventhandlers
        /// </summary>
        private event EventHandler<ObjectChangedEventArgs> m_ObjectChangedEvent
        {
            add
            {
                // Locks on the instance itself, so any outside code that locks this object
                // contends with these accessors.
                lock (this)
                {
                    _objectChangedEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _objectChangedEvent -= value;
                }
            }
        }

        //------------------------------
        /// <summary>
        /// Does the registering and unregistering of the upper-events to low-events
        /// </summary>
        public event EventHandler<ObjectChangedEventArgs> ObjectChangedEvent
        {
            add
            {
                bool shouldHookLower = false;
                // Checked before the handler is added, because afterwards the field is no longer
                // null and the first listener could not be told apart from later ones.
                if (_objectChangedEvent == null)
                {
                    shouldHookLower = true;
                }

                _objectChangedEvent += value;

                // Only HOOK lower-events IF we have to..., 
                // NOT on every hook...
                // Hook FIRST on 1. hooking, and unhook LAST on 1. unhooking...
                if (shouldHookLower)
                {
                    this.OnChangedEventListenerStateChanged(true);
                }
            }

            remove
            {
                // Unhook LAST on 1. unhooking...
                _objectChangedEvent -= value;
                // Null after the removal means no listener is left, so the lower events are
                // unhooked.
                if (_objectChangedEvent == null)
                {
                    this.OnChangedEventListenerStateChanged(false);
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Depending on hooked => we call we will hook or unhook our events.
        /// </summary>
        //-----------------------------------------------------------------------------
        private void OnChangedEventListenerStateChanged(bool hooked)
        {
            // true comes from the first subscription, false from the removal of the last one.
            if (hooked == true)
            {
                this.HookEvents();
                return;
            }

            this.UnHookEvents();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// FireObjectChangedEvent - function
        /// </summary>
        //-----------------------------------------------------------------------------
        protected void FireObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // With no listener the call does nothing.
            if (_objectChangedEvent != null)
            {
                _objectChangedEvent(sender, e);
            }
        }
    }
}
