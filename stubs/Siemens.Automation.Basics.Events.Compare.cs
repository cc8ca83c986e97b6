// Stand-in for the engineering platform (Siemens.Automation.Basics.Events): not part of this product.
// Additions for 001_CompareService.
namespace Siemens.Automation.Basics.Events
{
    using System;

    /// <summary>Holds the listeners of one event.</summary>
    public partial class EventMulticaster
    {
        private Delegate m_Listeners;

        public EventMulticaster(string eventName)
        {
            EventName = eventName;
        }

        public string EventName { get; private set; }

        public void AddListener(Delegate listener)
        {
            m_Listeners = Delegate.Combine(m_Listeners, listener);
        }

        public void RemoveListener(Delegate listener)
        {
            m_Listeners = Delegate.Remove(m_Listeners, listener);
        }
    }
}
