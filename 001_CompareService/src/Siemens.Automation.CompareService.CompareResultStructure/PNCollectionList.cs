using System;
using System.Collections.Generic;
using System.Collections;
using Siemens.Automation.Basics.Browsing;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// List of proxy nodes.
    /// </summary>
    internal class PNCollectionList : CollectionBase
    {
        public PNCollectionList() {}

        /// <summary>
        /// Get object by index and return ProxyNode object.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ProxyNode this[int index]
        {
            get
            {
                // Null slots and items that are not a ProxyNode both come back as null through the
                // "as" cast. An index outside 0..Count-1 throws from the underlying list.
                if( List[ index ] !=null )
                {
                    return List[index] as ProxyNode ;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Insert a object.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, ProxyNode value)
        {
            // A negative index is ignored without an error. An index above Count still throws from
            // the underlying list.
            if (index >=0)
            {
                List.Insert(index, value);
            }
        }

        /// <summary>
        /// Remove a object which is in the list.
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool Remove(ProxyNode csObject)
        {
            // Returns false instead of throwing when the node is absent. Only the first matching
            // entry is removed.
            if (List.Contains(csObject))
            {
                List.Remove(csObject);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Insert the targetObject after the refObject.
        /// </summary>
        /// <param name="refObject"></param>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public bool InsertAfter(ProxyNode refObject, ProxyNode targetObject)
        {
            if (List.Contains(refObject))
            {
                int index = List.IndexOf(refObject);
                // index+1 places the target directly after the reference. When the reference is
                // last, this equals Count and the target is appended.
                List.Insert(index+1, targetObject);
                return true;
            }
            else
            {
                // An absent reference throws rather than returning false, so whenever the method
                // returns, the result is true.
                throw new NotSupportedException(" " + refObject + " is not in the list");
            }
        }

        /// <summary>
        /// Insert the targetObject before the refObject.
        /// </summary>
        /// <param name="refObject"></param>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public bool InsertBefore(ProxyNode refObject, ProxyNode targetObject)
        {
            int index = List.IndexOf(refObject);
            if (index >= 0)
            {
                if (index == 0)
                {
                    List.Insert(0, targetObject);
                }
                else
                {
                    List.Insert(index, targetObject);
                }
                return true;
            }
            else
            {
                throw new NotSupportedException(" " + refObject + " is not in the list/ "+
                    targetObject + " can't be inserted before " + refObject + "");
            }
        }

        /// <summary>
        /// Add a object to the list.
        /// </summary>
        /// <param name="value"></param>
        public void Add(ProxyNode value)
        {
            // Null values are dropped silently, so Count only reflects nodes that were actually
            // stored.
            if (value!=null)
            {
                List.Add(value);
            }
        }

        public bool Contains(IBrowsable value)
        {
            // The cast throws InvalidCastException for an IBrowsable that is not a ProxyNode. Null
            // passes the cast.
            return List.Contains((ProxyNode)value);
        }

        public int IndexOf(IBrowsable value)
        {
            return List.IndexOf((ProxyNode)value);
        }
    }
}
