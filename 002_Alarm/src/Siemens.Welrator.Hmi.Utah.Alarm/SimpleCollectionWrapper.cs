using System.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Passes every IList member straight to the wrapped list without copying it. Changes made
    /// through the wrapper are seen by every other holder of that list, and read-only or fixed-size
    /// behaviour is the wrapped list's.
    /// </summary>
    public class SimpleCollectionWrapper : IList, System.IDisposable, IHmiObjectHandleEnumerable
    {
        /// <summary>
        /// Constructs an SimpleCollectionWrapper for the given list of objects
        /// </summary>
        /// <param name="hmiObjectHandles">The list of objects to wrap</param>
        public SimpleCollectionWrapper(IList hmiObjectHandles)
        {
            // A null list is accepted here; every member except Dispose then throws
            // NullReferenceException.
            m_objecthandles = hmiObjectHandles;
        }

        /// <summary>
        /// Adds the given object to the underlaying list of objects
        /// </summary>
        /// <param name="value">The object to add</param>
        /// <returns>The position in the list, where the object was added, or -1 if the object can't be added</returns>
        public int Add(object value)
        {
            return m_objecthandles.Add(value);
        }

        /// <summary>
        /// Clears the underlaying List
        /// </summary>
        public void Clear()
        {
            m_objecthandles.Clear();
        }

        /// <summary>
        /// Checks if an object is in the underlaying List
        /// </summary>
        /// <param name="value">The object to check</param>
        /// <returns>True if the object is in the list</returns>
        public bool Contains(object value)
        {
            return m_objecthandles.Contains(value);
        }

        /// <summary>
        /// Retrieves the position of the given object in the underlaying list
        /// </summary>
        /// <param name="value">The object to retrieve the position of</param>
        /// <returns>The position the object has in the list, or -1 if the object cannot be found</returns>
        public int IndexOf(object value)
        {
            return m_objecthandles.IndexOf(value);
        }

        /// <summary>
        /// inserts the given Object at the given posizion in the list
        /// </summary>
        /// <param name="index">The position where the object will be inserted</param>
        /// <param name="value">The object to insert</param>
        public void Insert(int index, object value)
        {
            m_objecthandles.Insert(index, value);
        }

        /// <summary>
        /// When this is true, the wrapped list decides what Add, Insert, Remove and RemoveAt do;
        /// standard fixed-size lists throw NotSupportedException.
        /// </summary>
        public bool IsFixedSize
        {
            get { return m_objecthandles.IsFixedSize; }
        }

        /// <summary>
        /// Checks if the underlaying list is in read only mode
        /// </summary>
        public bool IsReadOnly
        {
            get { return m_objecthandles.IsReadOnly; }
        }

        /// <summary>
        /// Removes the given object from the underlaying list
        /// </summary>
        /// <param name="value">The object to remove</param>
        public void Remove(object value)
        {
            m_objecthandles.Remove(value);
        }

        /// <summary>
        /// Removes the entry at the given position from the underlaying list
        /// </summary>
        /// <param name="index">The position to remove</param>
        public void RemoveAt(int index)
        {
            m_objecthandles.RemoveAt(index);
        }

        /// <summary>
        /// Retrieves or Sets the entry at the given position
        /// </summary>
        public object this[int index]
        {
            get 
            {
                return m_objecthandles[index];
            }
            set
            {
                m_objecthandles[index] = value;
            }
            
        }

        public void CopyTo(System.Array array, int index)
        {
            m_objecthandles.CopyTo(array, index);
        }

        public int Count
        {
            get { return m_objecthandles.Count; }
        }

        public bool IsSynchronized
        {
            get { return m_objecthandles.IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return m_objecthandles.SyncRoot; }
        }

        /// <summary>
        /// Retrieves the enumerator of the underlaying list
        /// </summary>
        /// <returns>The enumerator of the underlaying list</returns>
        public IEnumerator GetEnumerator()
        {
            return m_objecthandles.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Gives the same enumeration as GetEnumerator, for callers that use
        /// IHmiObjectHandleEnumerable.
        /// </summary>
        public IEnumerator GetHmiObjectHandleEnumerator()
        {
            return m_objecthandles.GetEnumerator();
        }        

        /// <summary>
        /// Disposing only drops the reference; the wrapped list and its items are neither cleared
        /// nor disposed. Afterwards every member throws NullReferenceException, while repeated
        /// Dispose calls are harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && m_objecthandles != null)
            {
                m_objecthandles = null;
            }
        }

        IList m_objecthandles = null;
    }
}
