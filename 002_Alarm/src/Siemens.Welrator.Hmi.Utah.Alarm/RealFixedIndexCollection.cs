/*
 * Maps logical text indexes of an alarm object to positions in a fixed-index link collection on a
 * core object. The mapping lives in the TextIndexMap of an IHmiAlarmAttributes set, keyed by the
 * index as an invariant-culture string, with the collection position as value. The indexer getter
 * resolves index to position to linked object; the setter unlinks or links the object, records its
 * position and, once the collection is full, lets it reorganize and rewrites the map to match.
 * Every access fetches a fresh linked collection and disposes it after use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class RealFixedIndexCollection
    {

        public ICoreObject this[int index]
        {
            get
            {
                ICoreObject coreObject = null;
                // For a deleted core object the getter returns null and the setter does nothing.
                if (!m_CoreObject.IsDeleted)
                {
                    // Keys use the invariant culture, so index 3 is always looked up as "3"
                    // whatever the current culture.
                    string indexString = index.ToString(CultureInfo.InvariantCulture);
                    if (m_HmiAlarmAttributesToStoreTextIndexes.TextIndexMap.Contains(indexString))
                    {
                        int i = (int)m_HmiAlarmAttributesToStoreTextIndexes.TextIndexMap[indexString];
                        using (ICoreObjectCollection fixedIndexCollection = this.FixedIndexCollection)
                        {
                            // A map entry pointing at or beyond the end of the collection gives
                            // null instead of an exception.
                            if (fixedIndexCollection != null && fixedIndexCollection.Count > i)
                            {
                                coreObject = fixedIndexCollection[i];
                            }
                        }
                    }
                }
                return coreObject;
            }
            set
            {

                // The comparison is by reference, so assigning the object already mapped to this
                // index changes nothing.
                if (!m_CoreObject.IsDeleted && value != this[index])
                {
                    // The map is edited in place and assigned back to the attribute set at the
                    // end, so the updated map is stored there.
                    CoreMap newCoreMap = m_HmiAlarmAttributesToStoreTextIndexes.TextIndexMap;

                    using (ICoreObjectCollection fixedIndexCollection = this.FixedIndexCollection)
                    {
                        if (fixedIndexCollection != null)
                        {
                            string indexString = index.ToString(CultureInfo.InvariantCulture);
                            if (newCoreMap.Contains(indexString))
                            {
                                // The object at the old position is unlinked first; a null value
                                // also drops the key, while a non-null value overwrites it below.
                                fixedIndexCollection.RemoveAt((int)newCoreMap[indexString]);
                                if (value == null)
                                {
                                    newCoreMap.Remove(indexString);
                                }
                            }

                            if (value != null)
                            {
                                // An object already linked is reused at its existing position
                                // instead of being linked twice, so two indexes can map to the
                                // same position.
                                int i = fixedIndexCollection.IndexOf(value);
                                if (-1 == i)
                                {
                                    i = fixedIndexCollection.Add(value);
                                }
                                // Only a valid position from IndexOf or Add is recorded in the
                                // map.
                                if (-1 != i)
                                {
                                    newCoreMap[indexString] = i;
                                }
                            }

                        }
                        // Runs even when the collection was null; the method fetches the
                        // collection again and does nothing if it is null or not full.
                        ReorganizeAndSynchronizeCollectionAndIndexTable(newCoreMap);
                        m_HmiAlarmAttributesToStoreTextIndexes.TextIndexMap = newCoreMap;
                    }
                }
            }
        }

        /// <summary>
        /// Reads by raw collection position, bypassing both the text index map and the IsDeleted
        /// check; a position at or beyond Count gives null.
        /// </summary>
        public ICoreObject GetDirectAccess(int index)
        {
            ICoreObject coreObject = null;
            using (ICoreObjectCollection fixedIndexCollection = this.FixedIndexCollection)
            {
                if (fixedIndexCollection != null && fixedIndexCollection.Count > index)
                {
                    coreObject = fixedIndexCollection[index];
                }               
            }
            return coreObject;
        }

        private void ReorganizeAndSynchronizeCollectionAndIndexTable(CoreMap coreMap)
        {
            using (ICoreObjectCollection coreObjectCollection = this.FixedIndexCollection)
            {
                // Reorganizing only happens once the link count equals the relation's cardinality,
                // that is, when the collection is full.
                if (coreObjectCollection != null && coreObjectCollection.Count == ((ICoreLinkCollection)coreObjectCollection).RelationInfo.Cardinality)
                {
                    // Element i of the result becomes the new position for the key that mapped to
                    // position i. Example: map {"1": 0, "5": 1} and result [1, 0] give {"1": 1,
                    // "5": 0}.
                    int[] originalIndexes = ((IFixedIndexCollection)coreObjectCollection).Reorganize();
                    if (originalIndexes != null)
                    {
                        // Behold, the textIndexMap has to be synchronized with the indexes in the IndexCollection
                        string keyOfOldIndexOfNewElement = null;
                        string[] keysOfOldIndexes = new string[originalIndexes.Length];
                        foreach (DictionaryEntry item in coreMap)
                        {
                            int oldIndex = (int)item.Value;
                            // Out-of-range positions are ignored, and when several keys share a
                            // position only the first one enumerated is remapped; the others keep
                            // their old values.
                            if (oldIndex >= 0 && oldIndex < keysOfOldIndexes.Length && keysOfOldIndexes[oldIndex] == null)
                            {
                                keysOfOldIndexes[oldIndex] = (string)item.Key;
                            }
                        }
                        for (int i = 0; i < originalIndexes.Length; i++)
                        {
                            keyOfOldIndexOfNewElement = keysOfOldIndexes[i];
                            // Positions with no key in the map are skipped.
                            if (!string.IsNullOrEmpty(keyOfOldIndexOfNewElement))
                            {
                                coreMap[keyOfOldIndexOfNewElement] = originalIndexes[i];
                                keyOfOldIndexOfNewElement = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Arguments are stored without checks; a null core object or empty relation name makes
        /// FixedIndexCollection return null.
        /// </summary>
        public RealFixedIndexCollection(ICoreObject coreObject, string fixedIndexRelationName, IHmiAlarmAttributes attributeSetToStoreIndexes)
        {
            m_CoreObject = coreObject;
            m_FixedIndexRelationName = fixedIndexRelationName;
            m_HmiAlarmAttributesToStoreTextIndexes = attributeSetToStoreIndexes;
        }

        #region Members
        string m_FixedIndexRelationName;
        IHmiAlarmAttributes m_HmiAlarmAttributesToStoreTextIndexes;
        ICoreObject m_CoreObject;
        #endregion

        private ICoreObjectCollection FixedIndexCollection
        {
            get
            {
                ICoreObjectCollection fixedIndexCollection = null;
                if (m_CoreObject != null && !string.IsNullOrEmpty(m_FixedIndexRelationName))
                {
                    GetLinkedObjectsFlags glof = 0;
                    // No GetLinkedObjects flags are passed; the returned collection is owned by
                    // the caller, which disposes it in a using block.
                    fixedIndexCollection = m_CoreObject.GetLinkedObjects(m_FixedIndexRelationName, glof);
                }
                return fixedIndexCollection;
            }

        }
    }
}
