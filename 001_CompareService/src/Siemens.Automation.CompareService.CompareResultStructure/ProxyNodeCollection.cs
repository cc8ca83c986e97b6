using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.Browsing;
using System.Collections;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// This class implements IbrowsableCollection interface.
    /// </summary>
    public sealed class ProxyNodeCollection : IBrowsableCollection
    {
        /// <summary>
        /// The node that owns this collection. Add and Insert set it as ParentNode on every node
        /// they store.
        /// </summary>
        private PNCollectionList  m_CollectionList = null;
        private ProxyNode m_Parent = null;

        /// <summary>
        /// Created only inside the assembly, by the owning node, which passes itself as parent.
        /// </summary>
        internal ProxyNodeCollection(ProxyNode obCurrentObject)
        {
            m_Parent = obCurrentObject;
            m_CollectionList = new PNCollectionList();
        }


        /// <summary>
        /// Return the count of the m_CollectionList.
        /// </summary>
        public int Count
        {
            get { return m_CollectionList.Count; }
        }

        /// <summary>
        /// The node that owns this collection.
        /// </summary>
        public IBrowsable Parent
        {
            get { return m_Parent; }
        }

        #region <-CollectionAndlist Indexing function->

        /// <summary>
        /// Return the value by the index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IBrowsable this[ int index ]
        {
            get
            {
                return m_CollectionList[ index ];
            }
        }

        /// <summary>
        /// add a new object to collection.
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool Add(ProxyNode csObject)
        {
            // A null node is refused with false instead of an exception, and the list stays
            // unchanged.
            if (csObject == null)
            {
                return false;
            }
            else
            {
                // The parent link is set here, so callers adding children never set ParentNode
                // themselves.
                csObject.ParentNode = m_Parent;
                m_CollectionList.Add(csObject);
                return true;
            }
        }

        /// <summary>
        /// insert a new object to collection.
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool Insert(int index, ProxyNode csObject)
        {
            if (csObject == null)
            {
                return false;
            }
            else
            {
                // Same parent rule as Add. The index is passed to the list without a range check
                // here.
                csObject.ParentNode = m_Parent;
                m_CollectionList.Insert(index, csObject);
                return true;
            }
        }

        /// <summary>
        /// remove a exsit object from the collection.
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool Remove(ProxyNode csObject)
        {
            if (csObject == null)
            {
                return false;
            }
            else
            {
                // Only the list entry is removed. The removed node's ParentNode still points to
                // this collection's parent.
                return m_CollectionList.Remove(csObject);
            }
        }

        /// <summary>
        /// insert a new object after exsit object.
        /// </summary>
        /// <param name="refObject"></param>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public bool InsertAfter(ProxyNode refObject, ProxyNode targetObject)
        {
            if (refObject == null || targetObject == null)
            {
                return false;
            }
            else
            {
                // Unlike Add and Insert, this does not set ParentNode on targetObject. The result
                // is whatever the list reports.
                return m_CollectionList.InsertAfter(refObject, targetObject);
            }
        }

        /// <summary>
        /// insert a new object before exsit object in the parent.
        /// </summary>
        /// <param name="refObject"></param>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public bool InsertBefore(ProxyNode refObject, ProxyNode targetObject)
        {
            if (refObject == null || targetObject == null)
            {
                return false;
            }
            else
            {
                return m_CollectionList.InsertBefore(refObject, targetObject);
            }
        }
        #endregion

        #region <-ICollection Members->

        /// <summary>
        /// useless.
        /// </summary>
        public bool IsSynchronized
        {
            get { return true; }
        }

        /// <summary>
        /// useless.
        /// </summary>
        public object SyncRoot
        {
            get { return true; }
        }

        /// <summary>
        /// Copy objects from the list to array. 
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        void System.Collections.ICollection.CopyTo( Array array, int index )
        {
            if (array != null)
            {
                // Copies only when every entry fits from index on. For example, with length 5 and
                // index 3, two entries are copied but three copy nothing. A null or too small
                // array is ignored without an exception.
                if (array.Length - index >= m_CollectionList.Count)
                {
                    ((System.Collections.ICollection)m_CollectionList).CopyTo(array, index);
                }
            }
        }

        #endregion

        #region <-Ienumerator and Collection list function->

        /// <summary>
        /// Get enumerator of the m_CollectionList.
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return m_CollectionList.GetEnumerator();
        }

        #endregion

        #region IBrowsableCollection Members

        /// <summary>
        /// The browsing members below have fixed values. Setters ignore the value, and filter and
        /// sorter calls report success but change nothing.
        /// </summary>
        public BrowsableCollectionBehavior Behavior
        {
            get
            {
                return BrowsableCollectionBehavior.Independency;
            }
        }

        public bool ContainsLinkedObjects
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        public int PageSize
        {
            get
            {
                return 0;
            }
            set
            {

            }
        }

        /// <summary>
        /// Each call returns a new array of three null entries.
        /// </summary>
        public string[] PreloadAttributes
        {
            get
            {
                return new string[3];
            }
            set
            {

            }
        }

        public bool ApplyFilter(IBrowsingFilter filter)
        {
            return true;
        }

        public bool ApplySorter(IBrowsingSorter sorter)
        {
            return true;
        }

        public IBrowsingFilter CloneFilter()
        {
            return null;
        }

        public IBrowsingSorter CloneSorter()
        {
            return null;
        }


        /// <summary>
        /// Determines whether a item is in the collection.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(IBrowsable value)
        {
            return m_CollectionList.Contains(value);
        }

        public int IndexOf(IBrowsable value)
        {
            return m_CollectionList.IndexOf(value);
        }

        /// <summary>
        /// Every index counts as a link, matching ContainsLinkedObjects.
        /// </summary>
        public bool IsLink(int index)
        {
            return true; 
        }

        public void Refresh()
        {

        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Disposing only drops the references, and the child nodes are not disposed. After this,
        /// any member that reaches the list throws NullReferenceException.
        /// </summary>
        private void Dispose(bool flag)
        {
            if(flag)
            {
                m_CollectionList=null;
                m_Parent=null;
            }
        }

        #endregion
    }
}
