/*
 * Hands out one shared controller alarm collection per controller device and counts how many
 * callers hold it. GetControllerAlarmCollection resolves the device from the member selector, uses
 * the device's core object id as the cache key, reuses or creates the collection, and raises its
 * count. QueryDispose lowers the count, and at zero the collection removes itself from the cache
 * and reports that it may be disposed. Each successful Get therefore has to be balanced by one
 * release for the entry to leave the cache.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections.Generic;

    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    #region RefCountedControllerAlarmCollection class

    /// <summary>
    /// Wraps a ControllerAlarmCoreCollectionWrapper and takes care of reference counting.
    /// </summary>
    internal class RefCountedControllerAlarmCollection : ControllerAlarmCoreCollectionWrapper, IDisposable
    {
        /// <summary>
        /// Outstanding holders; starts at zero and is raised on every hand-out from the cache, so a
        /// fresh collection counts one after its first Get.
        /// </summary>
        int m_RefCount;

        /// <summary>
        /// Back-reference used to drop this instance from the cache once the last holder releases
        /// it.
        /// </summary>
        RefCountingControllerAlarmCollectionCache m_Container;

        /// <summary>
        /// Initializes a new instance of the RefCountedControllerAlarmCollection class.
        /// </summary>
        /// <param name="manager">The object manager containing the objects</param>
        /// <param name="memberSelector">The member selector to use for filtering hosts</param>
        /// <param name="container">The container to remove the collection from when disposed</param>
        /// <exception cref="ArgumentException">
        /// Thrown if container is null.
        /// </exception>
        internal RefCountedControllerAlarmCollection(IHmiObjects manager, IHmiObjectMemberSelector memberSelector, RefCountingControllerAlarmCollectionCache container)
            : base(manager, memberSelector)
        {
            if (container == null)
            {
                throw new ArgumentException("container");
            }

            this.m_Container = container;
        }

        /// <summary>
        /// Marks this collection used externally.
        /// </summary>
        internal void AddRef()
        {
            this.m_RefCount++;
        }

        /// <summary>
        /// Queries if the collection can be disposed.
        /// </summary>
        /// <returns>True if there are no more references to the collection, false otherwise.</returns>
        protected override bool QueryDispose()
        {
            bool disposeNow = false;

            // Each call releases one holder. For example, after two Gets the first call goes 2 to
            // 1 and keeps the collection, and the second goes 1 to 0 and removes it.
            this.m_RefCount--;

            if (this.m_RefCount == 0)
            {
                // Removing the entry before disposal makes a later Get for the same controller
                // build a new collection instead of returning a disposed one.
                this.m_Container.RemoveCollection(this);
                disposeNow = true;
            }

            return disposeNow;
        }
    }

    #endregion

    #region RefCountingControllerAlarmCollectionCache class

    internal class RefCountingControllerAlarmCollectionCache
    {
        private IHmiObjects m_ControllerAlarmManager;
        /// <summary>
        /// Keyed by the controller's core object id, so there is at most one collection per
        /// controller.
        /// </summary>
        private Dictionary<ObjectId, RefCountedControllerAlarmCollection> m_CollectionCache = new Dictionary<ObjectId, RefCountedControllerAlarmCollection>(3);

        internal RefCountingControllerAlarmCollectionCache(IHmiObjects controllerAlarmManager)
        {
            this.m_ControllerAlarmManager = controllerAlarmManager;
        }

        public IHmiObjectCollection GetControllerAlarmCollection(IHmiObjectMemberSelector memberSelector)
        {
            RefCountedControllerAlarmCollection collection = null;
            // A null selector, or one from which no device can be resolved, returns null and
            // counts nothing.
            if (memberSelector != null)
            {
                IHmiObject controller = Helper.GetDeviceFromMemberSelector(memberSelector);
                if (controller != null)
                {
                    ObjectId id = ((ICachedObject)controller).CoreObject.Id;
                    if (this.m_CollectionCache.ContainsKey(id))
                    {
                        collection = this.m_CollectionCache[id];
                    }
                    else
                    {
                        collection = new RefCountedControllerAlarmCollection(this.m_ControllerAlarmManager, memberSelector, this);
                        this.m_CollectionCache[id] = collection;
                    }

                    if (collection != null)
                    {
                        // Counted for both newly created and reused collections.
                        collection.AddRef();
                    }
                }
            }

            return collection;
        }

        internal void RemoveCollection(RefCountedControllerAlarmCollection cachedCollection)
        {
            // The collection does not store its own key, so the entry is found by scanning all
            // cached pairs for the matching instance.
            if (cachedCollection != null && this.m_CollectionCache.ContainsValue(cachedCollection))
            {
                ObjectId id = ObjectId.Null;
                foreach (KeyValuePair<ObjectId, RefCountedControllerAlarmCollection> i in this.m_CollectionCache)
                {
                    if (i.Value == cachedCollection)
                    {
                        id = i.Key;
                    }
                }

                if (ObjectId.Null != id)
                {
                    this.m_CollectionCache.Remove(id);
                }
            }
        }
    }
    
    #endregion
}
