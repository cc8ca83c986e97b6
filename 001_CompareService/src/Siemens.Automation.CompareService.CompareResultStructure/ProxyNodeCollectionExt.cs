/*
 * Keeps a list of collection wrappers and funnels their two notification streams into its own pair
 * of events, so one listener can follow many child collections. Add registers each wrapper and
 * subscribes to it. Remove and RemoveAll dispose wrappers and drop them from the list, and Remove
 * and Contains find wrappers by their Parent reference. The field m_ProxyCollectionExtObject holds
 * only the wrapper added last. That wrapper is the one Dispose unsubscribes from and disposes.
 */
using System;
using System.Collections.Generic;

using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    internal class ProxyNodeCollectionExt : IDisposable
    {
        public event EventHandler<ProxyCollectionEventArgs> ProxyNodeCollectionChangedEvent;
        public event EventHandler<BrowsableChangedEventArgs> ProxyNodeChangeEvent;
        List<ProxyCollectionExtObject> m_List;
        ProxyCollectionExtObject m_ProxyCollectionExtObject;
        internal ProxyNodeCollectionExt()
        {
            m_List = new List<ProxyCollectionExtObject>();
        }

        internal ProxyCollectionExtObject this[int index]
        {
            get
            {
                // An index at or past the end yields null instead of throwing. A negative index
                // reaches the list, which throws ArgumentOutOfRangeException.
                if (index < m_List.Count)
                {
                    return m_List[index];
                }
               
                    return null;
                
            }
        }

        #region implement IDisposeable

        /// <summary>
        /// Implement Dispose method of IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Indicates if the Dispose method was already called.
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Performs application-defined tasks associated with
        /// freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing. When called from the finalizer, disposing
            // is false and no managed objects are touched.
            if (!m_Disposed)
            {
                if (disposing && m_ProxyCollectionExtObject != null)
                {
                    m_ProxyCollectionExtObject.ProxyNodeCollectionExtChanged -= 
                        new EventHandler<ProxyCollectionEventArgs>(ProxyollectionExtObject_ProxyNodeCollectionExtChanged);
                    m_ProxyCollectionExtObject.ProxyObjectChangeEvent -=
                        new EventHandler<BrowsableChangedEventArgs>( m_ProxyollectionExtObject_ProxyObjectChangeEvent);
                    m_ProxyCollectionExtObject.Dispose();
                }
            }

            m_Disposed = true;
        }
        
        /// <summary>
        /// Destructor.
        /// </summary>
        ~ProxyNodeCollectionExt()
        {
            Dispose(false);
        }

        #endregion

        public void Add( ProxyCollectionExtObject collection)
        {
            if(collection != null)
            {
                // Each call overwrites this field, so after three wrappers are added only the
                // third is remembered here, though all three stay in m_List and stay subscribed.
                m_ProxyCollectionExtObject = collection;
                m_ProxyCollectionExtObject.ProxyNodeCollectionExtChanged += new EventHandler<ProxyCollectionEventArgs>(ProxyollectionExtObject_ProxyNodeCollectionExtChanged);
                m_ProxyCollectionExtObject.ProxyObjectChangeEvent += new EventHandler<BrowsableChangedEventArgs>(m_ProxyollectionExtObject_ProxyObjectChangeEvent);
                m_List.Add(collection);
            }
            
        }

        public void Remove(IBrowsable collectionParent)
        {
            for (int i = 0; i < m_List.Count; i++)
            {
                // Parent is compared by reference because both operands are interface-typed. Only
                // the first matching wrapper is disposed and removed, and the break ends the loop
                // right after the list has shifted.
                if(m_List[i].Parent == collectionParent)
                {
                    m_List[i].Dispose();
                    m_List.Remove(m_List[i]);
                    break ;                    
                }
            }
        }

        public void RemoveAll()
        {
            // Walking from the end means each removal shifts no entry still to be visited. With
            // three entries, indices 2, 1 and 0 are handled in turn.
            for (int i = m_List.Count - 1; i >= 0; i--)
            {
                m_List[i].Dispose();
                m_List.Remove(m_List[i]);
            }
        }

        /// <summary>
        /// change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_ProxyollectionExtObject_ProxyObjectChangeEvent(object sender, BrowsableChangedEventArgs e)
        {
            if (ProxyNodeChangeEvent != null)
            {
                ProxyNodeChangeEvent(this, e);
            }                
        }

        /// <summary>
        /// collection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ProxyollectionExtObject_ProxyNodeCollectionExtChanged(object sender, ProxyCollectionEventArgs e)
        {
            if(ProxyNodeCollectionChangedEvent != null)
            {
                // The sender is this aggregator, while e still carries the parent set by the
                // originating wrapper.
                ProxyNodeCollectionChangedEvent(this,e);
            }
        }

        public bool Contains(IBrowsable parent)
        {
            for (int i = 0; i < m_List.Count; i++)
            {
                // This is again a reference comparison. A wrapper that has been disposed but is
                // still listed reports a null Parent, so it no longer matches a real node.
                if (m_List[i].Parent == parent)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
