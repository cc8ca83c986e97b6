/*
 * Bundles a collection change notification with the node whose child collection changed, so a
 * listener can tell which parent the change belongs to. Parent returns the stored node, while
 * HasHints and Hints read through to the wrapped arguments each time they are accessed.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    internal class ProxyCollectionEventArgs : EventArgs
    {
        IBrowsable m_Parent;

        /// <summary>
        /// The argument of the proxyCollection's event.
        /// </summary>
        BrowsableCollectionChangedEventArgs m_BrowsabelCollectionChangeEventArgs;

        /// <summary>
        /// Both references are kept exactly as passed. The change arguments must be non-null before
        /// HasHints or Hints is read.
        /// </summary>
        internal ProxyCollectionEventArgs(BrowsableCollectionChangedEventArgs eventArugus, IBrowsable parent)
        {
            m_BrowsabelCollectionChangeEventArgs = eventArugus;
            m_Parent = parent;
        }

        public IBrowsable Parent
        {
            get 
            {
                return m_Parent;
            }
        }

        public bool HasHints
        { 
            get
            {
                return m_BrowsabelCollectionChangeEventArgs.HasHints; 
            }            
        }

        public IList<BrowsableCollectionEventArgs> Hints
        { 
            get
            { 
                return m_BrowsabelCollectionChangeEventArgs.Hints;
            } 
        }
    }
}
