/*
 * Turns one browsing collection and its owning node into a relay of change notifications. The
 * constructor subscribes to whichever event interfaces the collection implements. The two handlers
 * re-raise those events from this object: collection changes are wrapped in
 * ProxyCollectionEventArgs carrying the parent, and object changes pass through unchanged. Dispose
 * detaches both handlers, disposes the collection and drops the parent.
 */
using System;

using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    internal class ProxyCollectionExtObject: IDisposable
    {
        public event EventHandler<ProxyCollectionEventArgs> ProxyNodeCollectionExtChanged;
        public event EventHandler<BrowsableChangedEventArgs> ProxyObjectChangeEvent;
        IBrowsableCollection m_Collection;
        IBrowsable m_Parent;
        IBrowsableCollectionEvents m_ChangeEvent;

        public IBrowsable Parent
        {
            get { return m_Parent; }
        }

        internal IBrowsableCollection ProxyNodeCollection
        {
            get{return m_Collection;}
        }

        public  ProxyCollectionExtObject(IBrowsableCollection collection, IBrowsable parent)
        {
            m_Collection = collection;
            m_Parent = parent;
            // Both casts use as, so a collection that implements neither event interface is still
            // accepted; it just raises nothing through this object.
            m_ChangeEvent = collection as IBrowsableCollectionEvents;
            if (m_ChangeEvent != null)
            {
                m_ChangeEvent.CollectionChangedEvent += new BrowsableCollectionChangedEventHandler(m_ChangeEvent_CollectionChangedEvent);
            }
            m_BrowsableChangeEvent = collection as IBrowsableEvents;
            if(m_BrowsableChangeEvent != null)
            {
                m_BrowsableChangeEvent.ObjectChangedEvent += new BrowsableChangedEventHandler(m_BrowsableChangeEvent_ObjectChangedEvent);
            }            
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (m_ChangeEvent != null)
            {
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method, so this detaches the handler added in the constructor.
                m_ChangeEvent.CollectionChangedEvent -= new BrowsableCollectionChangedEventHandler(m_ChangeEvent_CollectionChangedEvent);
            }
            if (m_BrowsableChangeEvent != null)
            {
                m_BrowsableChangeEvent.ObjectChangedEvent -= new BrowsableChangedEventHandler(m_BrowsableChangeEvent_ObjectChangedEvent);
            }
            // The null check plus reset means a second Dispose does not dispose the collection
            // again.
            if (m_Collection != null)
            {
                m_Collection.Dispose();
                m_Collection = null; 
            }
            m_Parent = null;
        }

        /// <summary>
        /// Its initializer runs before the constructor body, so the assignment made there is kept.
        /// </summary>
        private IBrowsableEvents m_BrowsableChangeEvent = null;

        /// <summary>
        /// object changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_BrowsableChangeEvent_ObjectChangedEvent(object sender, BrowsableChangedEventArgs e)
        {
            if (ProxyObjectChangeEvent != null)
            {
                ProxyObjectChangeEvent(this, e);
            }
        }

        /// <summary>
        /// collection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ChangeEvent_CollectionChangedEvent(object sender, BrowsableCollectionChangedEventArgs e)
        {
            if(ProxyNodeCollectionExtChanged != null)
            {
                // The sender becomes this wrapper rather than the collection. e keeps the hints,
                // and m_Parent tells listeners whose children changed.
                ProxyNodeCollectionExtChanged(this, new ProxyCollectionEventArgs(e, m_Parent));
            }
        }

        #endregion
    }
    

}
