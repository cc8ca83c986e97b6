/*
 * Gathers core object collections, each paired with an opaque invalidation flag, so they can later
 * be read back as one flat list of (core object, flag) pairs. Each Add registers a collection in a
 * container fetched lazily from the core context and in a dictionary from collection to flag. It
 * also clears the cached flat list, so the next read of CoreObjectValidityFlagsList rebuilds it.
 * Merging another instance copies its collections with their flags, and Dispose releases the
 * container and drops all cached state.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    internal class CoreObjectCollectionContainerForValidation : IDisposable
    {
        internal CoreObjectCollectionContainerForValidation(ICoreContext coreContext)
        {
            // The context is only used later, when the container is first needed, so a null
            // context is rejected here instead of failing on the first Add.
            if (coreContext == null)
            {
                throw new ArgumentNullException("coreContext");
            }
            m_CoreContext = coreContext;
        }

        private ICoreObjectCollectionContainer CoreCollectionContainer
        {
            get
            {
                // The container is fetched on first use only; after Dispose the field is null
                // again, so a later Add fetches a fresh container.
                if (m_CoreCollectionContainer == null)
                {
                    m_CoreCollectionContainer = m_CoreContext.GetCoreObjectCollectionContainer();
                }
                return m_CoreCollectionContainer;
            }
        }

        private IDictionary<ICoreObjectCollection, object> CollectionValidityList
        {
            get
            {
                if (m_CollectionValidityList == null)
                {
                    m_CollectionValidityList = new Dictionary<ICoreObjectCollection, object>();
                }

                return m_CollectionValidityList;
            }
        }

        internal void Add(ICoreObjectCollection coreObjectCollection, object invalidFlag)
        {
            CoreCollectionContainer.Add(coreObjectCollection);
            // Adding the same collection twice throws here, after the container Add on the
            // previous line has already run.
            CollectionValidityList.Add(coreObjectCollection, invalidFlag);
            // Dropping the cache makes the next read of CoreObjectValidityFlagsList include this
            // collection's objects.
            m_CoreObjectValidityFlagsList = null;
        }

        internal void Add(CoreObjectCollectionContainerForValidation coreObjectCollectionContainerForValidation)
        {
            if (coreObjectCollectionContainerForValidation != null)
            {
                // Reading the other instance's CoreCollectionContainer property creates its
                // container if it had none, so merging an empty instance still fetches a container
                // from its context.
                foreach (ICoreObjectCollection collection in coreObjectCollectionContainerForValidation.CoreCollectionContainer.ContainedCollections)
                {
                    Add(collection, coreObjectCollectionContainerForValidation.GetInvalidFlags(collection));
                }
            }
        }

        private object GetInvalidFlags(ICoreObjectCollection coreObjectCollection)
        {
            // Collections that were never registered through Add give a null flag.
            object invalidFlags = null;
            if (CollectionValidityList.ContainsKey(coreObjectCollection))
            {
                invalidFlags = CollectionValidityList[coreObjectCollection];
            }
            return invalidFlags;
        }

        // Generate a list of CoreObjects with its invalidation flags
        private IList<KeyValuePair<ICoreObject, object>> GetCoreObjectValidityFlagsList()
        {
            IList<KeyValuePair<ICoreObject, object>> coreObjectValidityFlagsList = null;
            // Uses the field instead of the property, so no container is created here; with
            // nothing added, or after Dispose, the result is null rather than an empty list.
            // Example: collections of 3 and 2 objects give 5 pairs, the first 3 carrying the first
            // collection's flag.
            if (m_CoreCollectionContainer != null && m_CoreCollectionContainer.Count > 0)
            {
                coreObjectValidityFlagsList = new List<KeyValuePair<ICoreObject, object>>();
                foreach (ICoreObjectCollection collection in m_CoreCollectionContainer.ContainedCollections)
                {
                    object invalidFlag = GetInvalidFlags(collection);
                    foreach (ICoreObject coreObject in collection)
                    {
                        coreObjectValidityFlagsList.Add(new KeyValuePair<ICoreObject, object>(coreObject, invalidFlag));
                    }
                }
            }

            return coreObjectValidityFlagsList;
        }

        internal IList<KeyValuePair<ICoreObject, object>> CoreObjectValidityFlagsList
        {
            get
            {
                // A null result is not cached, so the list is rebuilt on every read until a
                // collection is added.
                if (m_CoreObjectValidityFlagsList == null)
                {
                    m_CoreObjectValidityFlagsList = GetCoreObjectValidityFlagsList();
                }
                return m_CoreObjectValidityFlagsList;
            }
        }

        public void Dispose()
        {
            // Nothing happens unless a container exists, and the dictionary and cached list are
            // cleared together with it.
            if (m_CoreCollectionContainer != null)
            {
                m_CoreCollectionContainer.Dispose();
                m_CoreCollectionContainer = null;
                m_CollectionValidityList = null;
                m_CoreObjectValidityFlagsList = null;
            }
        }

        private ICoreObjectCollectionContainer m_CoreCollectionContainer = null;
        private ICoreContext m_CoreContext = null;
        private IList<KeyValuePair<ICoreObject, object>> m_CoreObjectValidityFlagsList = null;
        private IDictionary<ICoreObjectCollection, object> m_CollectionValidityList = null;

    }
}
