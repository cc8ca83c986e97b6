using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Responsible for caching Hmi Controller Alarm objects and retrieving them, 
    /// when needed from the cache.
    /// </summary>
    internal class HmiControllerAlarmCache : IHmiControllerAlarmCache
    {
        /// <summary>
        /// Retrieve the Hmi Controller Alarm object
        /// </summary>
        /// <param name="device">Device object associated to Hmi controller alarm</param>
        /// <param name="peControllerAlarm">Core object</param>
        /// <returns>Hmi Controller Alarm object</returns>
        public IHmiObject GetHmiControllerAlarm(IHmiObject device, ICoreObject peControllerAlarm)
        {
            IHmiObject foundHMIControllerAlarm = null;

            if (null != peControllerAlarm)
            {
                // Fetching the inner dictionary creates and registers an empty one for the device
                // if none exists, so even a lookup that finds nothing leaves one entry per device.
                // It is null only when device is null.
                IDictionary<ObjectId, WeakReference> pEControllerAlarmHmiControllerAlarmDictionary = GetPeControllerAlarmHmiControllerAlarmDictionary(device);

                if (null != pEControllerAlarmHmiControllerAlarmDictionary)
                {
                    ObjectId objectId = peControllerAlarm.Id;

                    if (pEControllerAlarmHmiControllerAlarmDictionary.ContainsKey(objectId))
                    {
                        WeakReference weakReference = pEControllerAlarmHmiControllerAlarmDictionary[objectId];

                        // The alarm object has been collected. The stale entry is dropped so a
                        // later AddHmiControllerAlarm can register a new object under the same id,
                        // and null is returned.
                        if (null == weakReference.Target)
                        {
                            pEControllerAlarmHmiControllerAlarmDictionary.Remove(objectId);
                        }
                        else
                        {
                            foundHMIControllerAlarm = weakReference.Target as IHmiObject;
                        }
                    }
                }
            }

            return foundHMIControllerAlarm;
        }

        /// <summary>
        /// Adds an Hmi Controller Alarm object to the cache
        /// </summary>
        /// <param name="device">Device to which the Hmi controller alarm is added</param>
        /// <param name="peControllerAlarm">Pe controller alarm core object</param>
        /// <param name="hmiControllerAlarm">Hmi controller alarm </param>
        public void AddHmiControllerAlarm(IHmiObject device, ICoreObject peControllerAlarm, IHmiObject hmiControllerAlarm)
        {
            if ((null != device) && (null != peControllerAlarm) && (null != hmiControllerAlarm))
            {
                IDictionary<ObjectId, WeakReference> pEControllerAlarmHmiControllerAlarmDictionary = GetPeControllerAlarmHmiControllerAlarmDictionary(device);
                ObjectId objectId = peControllerAlarm.Id;

                // Dictionary.Add throws on an existing key, so the first object registered for an
                // id is kept and later ones are ignored.
                if (pEControllerAlarmHmiControllerAlarmDictionary.ContainsKey(objectId))
                {
                    // avoid duplicate addition
                    return;
                }

                // Held weakly so the cache never keeps an alarm object alive; a collected entry
                // stays until a lookup finds and removes it.
                pEControllerAlarmHmiControllerAlarmDictionary.Add(objectId, new WeakReference(hmiControllerAlarm));
            }
        }

        /// <summary>
        /// Retrieve the Prototype's Hmi Controller Alarm object
        /// </summary>
        /// <param name="device">Device to which the Hmi controller alarm belongs</param>
        /// <returns>Hmi Controller Alarm object</returns>
        public IHmiObject GetHmiControllerAlarmPrototype(IHmiObject device)
        {
            IHmiObject foundHMIControllerAlarmPrototype = null;

            // A null device maps to ObjectId.Null, so all calls without a device share one
            // prototype slot.
            ObjectId objectId = ObjectId.Null;

            if (null != device)
            {
                // device must implement ICachedObject; otherwise the cast throws
                // InvalidCastException.
                objectId = ((ICachedObject)device).CoreObject.Id;
            }

            if (DeviceHmiControllerAlarmPrototypeDictionary.ContainsKey(objectId))
            {
                WeakReference weakReferencePrototype = DeviceHmiControllerAlarmPrototypeDictionary[objectId];

                if (null == weakReferencePrototype.Target)
                {
                    // A collected prototype is removed so AddHmiControllerAlarmPrototype can store
                    // a fresh one for this device.
                    DeviceHmiControllerAlarmPrototypeDictionary.Remove(objectId);
                }
                else
                {
                    foundHMIControllerAlarmPrototype = weakReferencePrototype.Target as IHmiObject;
                }
            }

            return foundHMIControllerAlarmPrototype;
        }

        /// <summary>
        /// Adds an Hmi Controller Alarm object to the dictionary
        /// </summary>
        /// <param name="device">Device to which the Hmi controller alarm is added</param>
        /// <param name="hmiControllerAlarmPrototype">Prototype Hmi controller alarm</param>
        public void AddHmiControllerAlarmPrototype(IHmiObject device, IHmiObject hmiControllerAlarmPrototype)
        {
            ObjectId objectId = ObjectId.Null;

            if (null != device)
            {
                objectId = ((ICachedObject)device).CoreObject.Id;
            }

            // Dictionary.Add would throw on a repeated device id, including repeated
            // ObjectId.Null.
            if (DeviceHmiControllerAlarmPrototypeDictionary.ContainsKey(objectId))
            {
                // avoid duplicate addition
                return;
            }

            DeviceHmiControllerAlarmPrototypeDictionary.Add(objectId, new WeakReference(hmiControllerAlarmPrototype));
        }


        /// <summary>
        /// Provides access to the dictionary containing hmi controller alarm objects,
        /// accessed via device objectId and CoreObject ObjectId of PE controller alarm
        /// </summary>;
        /// <param name="device">Device to which the hmi controller alarm belongs</param>
        /// <returns>Dictionary object containing hmi controller alarm objects</returns>
        private IDictionary<ObjectId, WeakReference> GetPeControllerAlarmHmiControllerAlarmDictionary(IHmiObject device)
        {
            IDictionary<ObjectId, WeakReference> pEControllerAlarmHmiControllerAlarmDictionary = null;

            if (null != device)
            {
                // With as, a device that is not an ICachedObject yields null and the CoreObject
                // access throws NullReferenceException.
                ObjectId objectId = (device as ICachedObject).CoreObject.Id;

                if (DeviceHmiControllerAlarmDictionary.ContainsKey(objectId))
                {
                    pEControllerAlarmHmiControllerAlarmDictionary = DeviceHmiControllerAlarmDictionary[objectId];
                }
                else
                {
                    pEControllerAlarmHmiControllerAlarmDictionary = new Dictionary<ObjectId, WeakReference>();
                    DeviceHmiControllerAlarmDictionary.Add(objectId, pEControllerAlarmHmiControllerAlarmDictionary);
                }
            }

            return pEControllerAlarmHmiControllerAlarmDictionary;
        }


        /// <summary>
        /// The outer key is the device's core object id and the inner key is the PE controller
        /// alarm's core object id. Both levels are created on first use.
        /// </summary>
        private IDictionary<ObjectId, IDictionary<ObjectId, WeakReference>> DeviceHmiControllerAlarmDictionary
        {
            get
            {
                if (null == m_DeviceHmiControllerAlarmDictionary)
                {
                    m_DeviceHmiControllerAlarmDictionary = new Dictionary<ObjectId, IDictionary<ObjectId, WeakReference>>();
                }
                return m_DeviceHmiControllerAlarmDictionary;
            }
        }

        private IDictionary<ObjectId, WeakReference> DeviceHmiControllerAlarmPrototypeDictionary
        {
            get
            {
                if (null == m_DeviceHmiControllerAlarmPrototypeDictionary)
                {
                    m_DeviceHmiControllerAlarmPrototypeDictionary = new Dictionary<ObjectId, WeakReference>();
                }
                return m_DeviceHmiControllerAlarmPrototypeDictionary;
            }
        }

        private IDictionary<ObjectId, IDictionary<ObjectId, WeakReference>> m_DeviceHmiControllerAlarmDictionary;
        private IDictionary<ObjectId, WeakReference> m_DeviceHmiControllerAlarmPrototypeDictionary;
    }
}
