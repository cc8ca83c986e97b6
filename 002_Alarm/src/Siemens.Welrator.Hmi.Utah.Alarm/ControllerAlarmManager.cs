using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.DomainModel;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Communication;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.AlarmServices.Interfaces;
using Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    #region ControllerAlarmManager

    // =============
    // == Manager ==
    // =============

    #region Class ControllerAlarmManager

    /// <summary>
    /// The ControllerAlarmManager is responsible for creation
    /// of the business logic objects of the type HmiControllerAlarm
    /// via <see cref="HmiControllerAlarmCache"/>.
    /// The <see cref="HmiControllerAlarm.CreateHmiControllerAlarm"/> creates an instance of type
    /// <see cref="HmiControllerAlarm"/> and returns it.
    /// </summary>
    [UtahManagerAttribute]
    [UtahLocalAttribute]
    public class ControllerAlarmManager : HmiObjectManager, IRealListener
    {
        #region members

        #region Dynamics related

        /// <summary>
        /// The associated Alarm Service
        /// </summary>
        private IAlarmServices m_PeAlarmService;

        private IHmiObjects m_TagManager;

        private RefCountingControllerAlarmCollectionCache m_ControllerAlarmCollectionCache;

        private IHmiControllerAlarmCache m_HmiControllerAlarmCache;

        /// <summary>
        /// Holds all HmiObjectListener for each HmiObject With Real-Listener
        /// </summary>
        private Dictionary<ObjectId, Dictionary<ObjectId, IHmiObjectEvents>> m_ListenerRegistryDictionary = null;
        #endregion Dynamics related

        #endregion members

        #region constructor

        //===========================================================================================

        /// <summary>
        /// Constructor
        /// </summary>
        public ControllerAlarmManager() : base(typeof(HmiControllerAlarm))
        {
        }

        #endregion constructor

        #region Create HmiControllerAlarm

        //================================================================================

        /// <summary>
        /// The PreCreateBusinessLogic class method must resolve the managed object
        /// from the CoreObject for currently managed HmiControllerAlarm objects.
        /// To do so, it first needs to pertain whether the data parameter is actually
        /// a ControllerAlarmHmiPropertiesData object. If this is the case, the method
        /// will determine the device and the CoreObject of the managed HmiControllerAlarm
        /// from this ControllerAlarmHmiPropertiesData object.
        /// If not, the method will assume that data refers to the managed HmiControllerAlarm's CoreObject.
        /// After that, the method must return the already created managed HmiControllerAlarm
        /// regarding to the CoreObject and the device. There can only reside one managed HmiControllerAlarm
        /// per device and a device can host several manager objects. That is why the nested manager type,
        /// the HmiObject type and the device must be determined, furthermore.
        /// The creation of the managed HmiControllerAlarm will be taken care of by the HmiControllerAlarmCache,
        /// that takes the data and device as input.
        /// </summary>
        /// <param name="data">CoreObject for which the managed object should be created.</param>
        /// <param name="device">Reference to the Device object on which the processed object resides.</param>
        /// <returns>HmiObject as business logic according to managed object</returns>
        protected override HmiObject PreCreateBusinessLogic(ref ICoreObject data, ref IHmiObject device)
        {
            if (data != null)
            {
                // If data is a properties object, both ref arguments are rewritten: the device
                // comes from the properties object, and data becomes its linked controller alarm.
                // The caller therefore continues with the alarm core object, so the cache is keyed
                // by the alarm and not by its properties. Null data is passed on unchanged.
                if (data.IsTypeOf(typeof(ControllerAlarmHmiPropertiesData)))
                {
                    device = HmiObjectConstants.GetHmiDeviceFromCoreObject(data);
                    data = data.GetLinkedObject(ControllerAlarmHmiPropertiesData.CoreAlarmRelation);
               }
            }
            // Looks up the business object for this device and alarm pair; CreateBusinessLogic
            // adds objects under the same pair.
            return (HmiObject)HmiControllerAlarmCache.GetHmiControllerAlarm(device, data);
        }
        //===========================================================================================

        /// <summary>
        /// Creates the business class - in this case HmiControllerAlarm.
        /// The <see cref="HmiControllerAlarm.CreateHmiControllerAlarm"/> method
        /// is used to create the instance of type <see cref="HmiControllerAlarm"/>
        /// and return it.
        /// Then the created instance is added to the cache via <see cref="AddHmiControllerAlarm"/>.
        /// </summary>
        /// <param name="data">CoreObject for which the new manageable object should be created.</param>
        /// <param name="device">Reference to the Device object that hosts the new manageable object(s).</param>
        /// <returns>new manageable object</returns>
        protected override HmiObject CreateBusinessLogic(ICoreObject data,
                                                         IHmiObject device)
        {

            HmiControllerAlarm hmiControllerAlarm = null;
            hmiControllerAlarm = HmiControllerAlarm.CreateHmiControllerAlarm();
            // Register under exactly the device and data pair that PreCreateBusinessLogic looks
            // up. A different key would make the next lookup miss and produce a second object for
            // the same alarm on the same device.
            HmiControllerAlarmCache.AddHmiControllerAlarm(device, data, hmiControllerAlarm);

            return hmiControllerAlarm;
        }

        #endregion Create HmiControllerAlarm

        /// <summary>
        /// Handler method for the core object created event.
        /// This method is provided by HmiObjectManager and overridden by ControllerAlarmmanager.
        /// Overridden to avoid the preloading of ControllerAlarmHmiProperties.
        /// </summary>
        /// <param name="sender">Associated core object manager events.</param>
        /// <param name="e">Event argument containing the core object.</param>
        protected override void HandleCoreObjectCreated(object sender, CoreObjectEventArgs e)
        {
            if (e.Object != null)
            {
                ICoreObject ctrlAlm = e.Object;
                IBrowsable browsableParent = ctrlAlm.GetParent() as IBrowsable;
                // Only objects with a browsable parent are handled. Parents whose browsable type
                // name contains the given text are skipped, so those objects never reach the base
                // handler. A null or non-browsable parent is skipped as well.
                if (browsableParent != null &&
                    !browsableParent.GetBrowsableType().TypeName.Contains("Siemens.Welrator.Hmi.Utah.Alarm.Hmi"))
                {
                    base.HandleCoreObjectCreated(sender, e);
                }
            }
        }

        #region HmiObjects

        //=========================================================================================

        /// <summary>
        /// Via creation of a RefCountingControllerAlarmCollectionCache object, the class method
        /// GetHmiObjectCollection is called.
        /// </summary>
        /// <param name="memberSelector">Member selector to return only these HmiObjects
        /// that match the given member selector.</param>
        /// <returns>HmiObjectCollection containing the requested HmiObjects</returns>
        /// <example>Return a collection of HmiObjects in a RefCount to safely
        /// release the references when done.
        /// <code>
        /// using (IHmiObjectCollection objects = ((IHmiObjects)this).GetHmiObjectCollection(null))
        /// {
        ///     // ... Do something with objects
        /// }
        /// // The references to objects are now released.
        /// </code>
        /// </example>
        public override IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector)
        {
            // The collection comes from a ref-counting cache; callers dispose it, as in the
            // example, to release their references.
            return ControllerAlarmCollectionCache.
                        GetControllerAlarmCollection(memberSelector);
        }

        /// <summary>
        /// Get the RefCountingControllerAlarmCollectionCache
        /// </summary>
        private RefCountingControllerAlarmCollectionCache ControllerAlarmCollectionCache
        {
            get
            {
                // Created on first use with this manager as owner, then reused for the manager's
                // lifetime.
                if (m_ControllerAlarmCollectionCache == null)
                {
                    m_ControllerAlarmCollectionCache = new RefCountingControllerAlarmCollectionCache(this);
                }
                return m_ControllerAlarmCollectionCache;
            }
        }

        #endregion HmiObjects

        #region Validation

        #region Runtime Transfer

        //=================================================================================================

        /// <summary>
        /// Return the default <see cref="IAttributeSetInfo">prelaod attribute set info objects</see>.
        /// The default preload attributes are necessary to perform a runtime transfer.
        /// Performing a Runtime Transfer without preloading the attributes of the core objects will result
        /// in a MesttException.
        /// </summary>
        /// <returns>Default <see cref="IAttributeSetInfo">preload attribute set info objects</see>.</returns>
        public override IAttributeSetInfo[] GetDefaultPreloadAttributeSets()
        {
            // no preloading here!
            return null;
        }

        #endregion Runtime Transfer

        #endregion Validation

        #region Dynamics related

        /// <summary>
        /// See base documentation in Basesclass <see cref="HmiObjectManager"/> .
        /// This document should only contain the diffs to the Baseclass.
        /// </summary>
        protected override bool SupportsDynamics(IHmiObject hmiObject)
        {
            bool retVal = false;

            // Dynamics are supported only for controller alarms on a SCADA device; any other
            // object, including null, yields false.
            if (hmiObject is HmiControllerAlarm && ((HmiControllerAlarm)hmiObject).IsScadaDevice)
            {
                retVal = true;
            }


            return retVal;
        }

        //===============================================================================================
        /// <summary>
        /// Retrieves the instance which handles the real-event-system for a specific HmiObject.
        /// </summary>
        /// <returns>
        /// The Event system of the HmiObject (if the Runtime layer has alredy created it) or null if
        /// an Event is not yet created or the object is no HmiObjectRealEvents.
        /// </returns>
        public override IHmiObjectEvents GetObjectEvents(HmiObjectHandle handle)
        {
            IHmiObjectEvents hmiObjectEvents = null;
            IHmiObject device = HmiObjectConstants.GetHmiDeviceFromHandle(handle);

            // Without a device no lookup is made and null is returned.
            if (device != null)
            {
                // Check if an event instance is present within the event-objects-registry.
                Dictionary<ObjectId, IHmiObjectEvents> dic = GetListenerRegistryOfDevice(device.CoreObject);

                if (dic != null)
                {
                    // TryGetValue leaves the result null when the id is not registered, which
                    // leads to the fallback below.
                    dic.TryGetValue(handle.CoreObject.Id, out hmiObjectEvents);
                }

                // After looking into the registry it couldn't be found: try to retrieve
                // the Instance via overridden function of each HmiObject.
                // All AlarmEvents are created during "HmiControllerAlarm\InitializeSubData()".
                if (hmiObjectEvents == null)
                {
                    HmiObject hmiObj = handle.GetHmiBaseObject() as HmiObject;
                    hmiObjectEvents = hmiObj.GetObjectEvents();
                }
            }
            return hmiObjectEvents;
        }

        //===============================================================================================

        /// <summary>
        /// Called by the Runtime layer in <see cref="HmiObject.ProcessObjectEvents"/> when triggering
        /// a event.
        /// An event can be triggered by csheet/runtime as well as <see cref="GetObjectEvents"/> or
        /// <see cref="IHmiObjectState.CreateObjectEvents"/>.
        /// </summary>
        /// <param name="o">An HmiObject that has a manager that handles the Real-Listener-Subscription-System.</param>
        /// <param name="events">HmiObjectEvents passed by the Runtime layer to hold the event callback.</param>
        public override void ObjectEventsChanged(HmiObject o, ObjectEvents events)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o");
            }

            // Registration is per device; an object whose handle yields no device is neither
            // stored nor removed.
            IHmiObject device = HmiObjectConstants.GetHmiDeviceFromHandle(o.Handle);
            if (device != null)
            {
                Dictionary<ObjectId, IHmiObjectEvents> dic = GetListenerRegistryOfDevice(device.CoreObject);

                // Non-null events register or replace the object's entry. Null events remove the
                // object's id from the registries of all devices, not only from this one.
                if (events != null)
                {
                    if (dic == null)
                    {
                        // Creating the device registry also creates the outer dictionary.
                        // ListenerRegistryCount enumerates that dictionary without a null check,
                        // so this step must stay before the count.
                        dic = CreateListenerRegistryOfDevice(device.CoreObject);
                    }

                    // The count is read before this object's entry is stored, so the deleted-event
                    // handlers are subscribed only on the change from zero entries to one across
                    // all devices. Storing first would make the count at least 1, and the handlers
                    // would never be subscribed. RemoveObjectFromRegistry unsubscribes when the
                    // count returns to zero.
                    if (ListenerRegistryCount == 0)
                    {
                        // register event only ONCE! 
                        // all other HmiController can be deleted with this one event -> therefor no neccessary to register more events. 
                        ICoreObjectManagerDelayedEvents objectManagerEvents = Context.PeCoreContext.GetObjectManagerEvents(PeCreationObjectTypeInfo);
                        if (objectManagerEvents != null)
                        {
                            objectManagerEvents.ObjectDeletedEvent += HandleCoreObjectDeleted;
                        }
                        // Do the same for AdditionalPECoreObjects:
                        if (AdditionalPECoreObjectTypes != null)
                        {
                            // The same single subscription applies to every additional core object
                            // type.
                            for (int i = 0; i < AdditionalPECoreObjectTypes.Length; i++)
                            {
                                objectManagerEvents = Context.PeCoreContext.GetObjectManagerEvents(AdditionalPECoreObjectTypes[i]);
                                if (objectManagerEvents != null)
                                {
                                    objectManagerEvents.ObjectDeletedEvent += HandleCoreObjectDeleted;
                                }
                            }
                        }
                    }

                    // The indexer replaces an earlier entry for the same id, so registering an
                    // object again does not change the count.
                    dic[o.CoreObject.Id] = events;
                }
                else
                {
                    // remove storage:
                    RemoveObjectFromRegistry(o.CoreObject);
                }
            }
        }
        //=================================================================================================

        /// <summary>
        /// Creates a HmiObjectListenerRegistry with a given view hmi device.
        /// This HmiObjectListenerRegistry contains all HmiObjects and its
        /// HmiObjectListeners from a view hmi device.
        /// The create method does not check whether there already exists a
        /// HmiObjectListenerRegistry of the given view hmi device.
        /// </summary>
        /// <param name="device">
        ///     The specific core object of the view hmi device.
        /// </param>
        /// <return>
        ///     The create method returns the created HmiObjectListenerRegistry if all the
        ///     given parameter are valid or null if one parameter is invalid or a error occurs
        ///     while creating the HmiObjectListerRegistry.
        /// </return>
        private Dictionary<ObjectId, IHmiObjectEvents> CreateListenerRegistryOfDevice(ICoreObject device)
        {
            Dictionary<ObjectId, IHmiObjectEvents> dic = null;

            if (device != null)
            {
                if (m_ListenerRegistryDictionary == null)
                {
                    m_ListenerRegistryDictionary = new Dictionary<ObjectId,
                        Dictionary<ObjectId, IHmiObjectEvents>>();
                }

                // Returns the existing registry if there is one, so a second call for a device
                // never drops registered entries. A null device yields null.
                if (!(m_ListenerRegistryDictionary.ContainsKey(device.Id)))
                {
                    dic = new Dictionary<ObjectId, IHmiObjectEvents>();
                    m_ListenerRegistryDictionary[device.Id] = dic;
                }
                else
                {
                    dic = m_ListenerRegistryDictionary[device.Id];
                }
            }

            return dic;
        }
        //===============================================================================================

        /// <summary>
        /// Get the ListenerRegistry of the given view hmi device.
        /// </summary>
        /// <param name="device">
        ///     The device of the ListenerRegistry.
        /// </param>
        /// <return>
        ///     The return value is a reference to
        ///         dictionary(ObjectId, HmiObjectListener)
        ///     or null if one of the following conditions occurred:
        ///         - one of the parameter are invalid (null)
        ///         - ListenerRegistry of the given view is not defined yet
        ///             (no listener of the view defined yet)
        /// </return>
        private Dictionary<ObjectId, IHmiObjectEvents> GetListenerRegistryOfDevice(ICoreObject device)
        {
            Dictionary<ObjectId, IHmiObjectEvents> dic = null;

            if (device != null)
            {
                if (m_ListenerRegistryDictionary != null)
                {
                    if (m_ListenerRegistryDictionary.ContainsKey(device.Id))
                    {
                        dic = m_ListenerRegistryDictionary[device.Id];
                    }
                }
            }

            return dic;
        }
        //===============================================================================================
        /// <summary>
        /// Remove a specific core object, its id and its associated listener from all
        /// view-hmi-ListenerRegistries.
        /// This removes each entry in all ListenerRegistries which key is
        /// equal to a given core object's id.
        /// </summary>
        /// <param name="o">
        ///     The core object which includes the id which should be removed.
        /// </param>
        protected override void RemoveObjectFromRegistry(ICoreObject o)
        {
            // Before any registry exists there is nothing to remove and nothing to unsubscribe.
            if (m_ListenerRegistryDictionary != null)
            {
                Dictionary<ObjectId, IHmiObjectEvents> dic = null;
                // The id is removed from every device registry; inner dictionaries that become
                // empty stay in place.
                foreach (KeyValuePair<ObjectId, Dictionary<ObjectId,
                    IHmiObjectEvents>> kvp in m_ListenerRegistryDictionary)
                {
                    dic = kvp.Value;
                    // removed existing ObjectId and ITriggerEvent from ListenerRegistry
                    if (dic != null)
                    {
                        dic.Remove(o.Id);
                    }
                }

                // Checked after removal. When no entry is left on any device, the deleted-event
                // handlers subscribed in ObjectEventsChanged are detached, mirroring the
                // subscription made when the first entry was added.
                if (ListenerRegistryCount == 0)
                {
                    // remove event only ONCE! 
                    ICoreObjectManagerDelayedEvents objectManagerEvents = Context.PeCoreContext.GetObjectManagerEvents(PeCreationObjectTypeInfo);
                    if (objectManagerEvents != null)
                    {
                        objectManagerEvents.ObjectDeletedEvent -= HandleCoreObjectDeleted;
                    }
                    // Do the same for AdditionalPECoreObjects:
                    if (AdditionalPECoreObjectTypes != null)
                    {
                        for (int i = 0; i < AdditionalPECoreObjectTypes.Length; i++)
                        {
                            objectManagerEvents = Context.PeCoreContext.GetObjectManagerEvents(AdditionalPECoreObjectTypes[i]);
                            if (objectManagerEvents != null)
                            {
                                objectManagerEvents.ObjectDeletedEvent -= HandleCoreObjectDeleted;
                            }
                        }
                    }
                }
            }
        }

        //===============================================================================================
        /// <summary>
        /// gets the ListenerRegistry count. the count for each device is not relytime, so the summary is important because NullRef Exceptions will occur.
        /// </summary>
        private int ListenerRegistryCount
        {
            get
            {
                // Sums the entries over all devices; for example, 2 objects on one device and 1 on
                // another give 3. It enumerates m_ListenerRegistryDictionary directly, so it may
                // only be read once that dictionary exists.
                int count = 0;
                Dictionary<ObjectId, IHmiObjectEvents> dic = null;
                foreach (KeyValuePair<ObjectId, Dictionary<ObjectId,
                    IHmiObjectEvents>> kvp in m_ListenerRegistryDictionary)
                {
                    dic = kvp.Value;
                    if (dic != null)
                    {
                        count += dic.Count;
                    }
                }
                return count;
            }
        }
        void IRealListener.HandleEvent(string eventId, object sender, EventArgs args)
        {
            // args must be PEEventProxyEventArgs; any other type makes the cast throw
            // InvalidCastException. A null or empty list of affected objects ends the handling.
            IList<ObjectId> affectedObjects = ((PEEventProxyEventArgs)args).AffectedObjects;
            if (affectedObjects != null && affectedObjects.Count > 0)
            {
                // Event ids are compared with ordinal, case-sensitive equality; other ids are
                // ignored.
                if (eventId.Equals("HmiConnectionDataCreated"))
                {
                    // The search below stops at the first non-prototype connection or the first
                    // textual reference, whichever comes first in the affected list.
                    IHmiConnection connection = null;
                    HmiTextualReference hmiTextualReference = null;

                    // identify hmiconnection as well as hmiTextualReference
                    foreach (ObjectId objId in affectedObjects)
                    {
                        ICoreObject coreObj = Context.PeCoreContext.LookupInstance(objId);
                        if (coreObj != null)
                        {
                            IHmiObject hmiObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObj);
                            connection = hmiObject as IHmiConnection;
                            if (connection != null && !connection.IsPrototype)
                            {
                                // found connection, no need to search further
                                break;
                            }
                            if (hmiObject is HmiTextualReference)
                            {
                                hmiTextualReference = (HmiTextualReference)hmiObject;
                                // found textual reference, no need to search further
                                break;
                            }
                        }
                    }

                    // Controller alarm handling runs only for an integrated connection that has a
                    // partner and a partner subtype not containing "S71200". The textual reference
                    // branch runs only when this condition fails.
                    if (connection != null &&
                        connection.IsIntegrated &&
                        connection.Partner != null &&
                        connection.PartnerSubtype != null &&
                        !connection.PartnerSubtype.Contains("S71200"))
                    {
                        IHmiObject device = connection.Device;
                        if (device != null)
                        {
                            // The raw data tag and partner registration are limited to SCADA
                            // devices whose connection supports controller alarms and whose PlcId
                            // equals the literal exactly. Alarm groups and common alarm classes
                            // are handled for every device that passes the outer check.
                            if (IsScadaDevice(device) &&
                                connection.SupportedAlarmType == PlcAlarmTypes.ControllerAlarm &&
                                connection.PlcId.Equals("WELRATOR S7 PROTOCOL SUITE"))
                            {
                                // create raw data tags for executed controller-alarms
                                CreateControllerAlarmRawDataTag(connection);

                                RegisterCommunicationPartner(device, connection.Partner);
                            }

                            // check state of HmiAlarmGroups
                            HandleHmiAlarmGroupsForControllerAlarms(device);

                            HandleCommonAlarmClasses(device);
                        }
                    }
                    else if (hmiTextualReference != null)
                    {
                        IHmiObject device = hmiTextualReference.Device;
                        if (device != null)
                        {
                            // Alarm classes, alarm groups and partners are reset only when the
                            // device has no connection left. A null collection or any remaining
                            // connection leaves everything as it is.
                            IHmiObjectCollection connectionCol = Helper.GetConnectionCollection(device, true);

                            if ((connectionCol != null) &&
                                (connectionCol.Count == 0))
                            {
                                // The previously last connection of this device was removed
                                ResetHmiAlarmClasses(device);

                                ResetHmiAlarmGroupsForControllerAlarms(device);

                                ((IHmiDevice)device).CleanUpPartners();
                            }
                        }
                    }
                }
                else if (eventId.Equals("AlarmClassDataCreated"))
                {
                    // Check, whether the newly created alarm class is common.
                    foreach (ObjectId objId in affectedObjects)
                    {
                        ICoreObject coreObj = Context.PeCoreContext.LookupInstance(objId);
                        if (coreObj != null)
                        {
                            IAlarmClassData alarmClassData = coreObj.GetAttributeSet(typeof(IAlarmClassData)) as IAlarmClassData;
                            if (alarmClassData != null)
                            {
                                ICoreObject parent = coreObj.GetParent();
                                // Only alarm classes placed directly below the project are
                                // propagated. Each project device with at least one connection
                                // gets an associated HmiAlarmClass; devices without connections
                                // are skipped.
                                if (parent != null &&
                                    parent.GetObjectType().IsTypeOf(typeof(ProjectData)))
                                {
                                    List<IHmiObject> devices = Helper.GetHmiDevicesFromProject(parent);
                                    if (devices != null && devices.Count > 0)
                                    {
                                        foreach (IHmiObject device in devices)
                                        {
                                            // get Connections of device:
                                            IHmiObjectCollection hmiConnections = Helper.GetConnectionCollection(device, true);
                                            if (hmiConnections != null && hmiConnections.Count > 0)
                                            {
                                                // Providing the 'Common' attribute, the alarm class is created in the AlarmClassManager. 
                                                // Now, we have to check, if there is a special machine to which the alarm class is common.
                                                HmiAlarmClass.GetOrCreateAssociatedHmiAlarmClass(device, coreObj, true);
                                            } // end - count of connections > 0
                                        } // end - foreach
                                    } // end - check of device-list
                                }
                            } // end - check for alarm class instance
                        } // end - check of coreobject instance
                    } // end - foreach
                } // end - AlarmClassDataCreated
            } // end - if (affectedObject.Count > 0)
        }

        # region Management of controller responsable objects
        /// <summary>
        /// Creates a raw data tag for controller alarms.
        /// </summary>
        /// <param name="connection">Connection to be analyzed.</param>
        private void CreateControllerAlarmRawDataTag(IHmiConnection connection)
        {
            // ok, lets create RAW-Data tag:
            if (Helper.GetEventRawDataTagForConnection(connection.CoreObject) == null)
            {
                // This runs only when the connection has no event raw data tag yet, so repeated
                // connection events create at most one per connection.
                IHmiObject device = connection.Device;
                IHmiObject defaultRawDataFolder = TagManager.GetDefaultParent(device);
                IDataTypeGroup rawDataTypeGroup = ((IHmiTagManager)TagManager).DataTypeGroupHelper.GetRAWDataType();

                // If the default tag folder or the raw data type is missing, no tag is created and
                // no error is raised.
                if (defaultRawDataFolder != null && rawDataTypeGroup != null)
                {
                    // create tag in background:
                    CreateHmiObjectParameterObject param = new CreateHmiObjectParameterObject();
                    param.Name = "RDT_RawEvent";
                    param.InitData = new HybridDictionary();
                    param.InitData.Add("Connection", connection.Handle);
                    param.InitData.Add("DataTypeGroup", rawDataTypeGroup);

                    // create tag:
                    IHmiObject hmi = TagManager.CreateHmiObject(defaultRawDataFolder.Handle, param);
                    if (hmi != null)
                    {
                        // set property 'rdt_mode':
                        IPropertyAccess propHelper = hmi as IPropertyAccess;
                        // The type and the link to the connection's RawDataTags are set only when
                        // creation returned an object.
                        propHelper.SetProperty("RDT_Type", RawDataMode.EventRDT);

                        // register raw data tag to connection:
                        connection.CoreObject.AddLink(HmiConnectionData.RawDataTags, hmi.CoreObject);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the HmiAlarmGroups regarding the usage of the controller alarms.
        /// If no controller alarm is deployed during engineering, i.e. the connection has the subprotocol ALARM,
        /// HmiAlarmGroups are deletable. If the controller alarm subprotocol is set at the connection,
        /// the HmiAlarmGroups get undeletable and controller alarms are automatically deployed.
        /// </summary>
        /// <param name="device">HMI device object</param>
        private void HandleHmiAlarmGroupsForControllerAlarms(IHmiObject device)
        {
            for (int index = 1; index < 17; index++) // 1 to 16: 16 controller alarm groups are allowed
            {
                // Existing groups are only flagged undeletable; missing groups are created through
                // the helper, and the flag is not set on them here.
                IHmiAlarmGroup group = Helper.GetHmiAlarmGroup(device, index);

                if (group == null)
                {
                    // create HmiAlarmGroup
                    group = Helper.CreateHmiAlarmGroup(device, index);
                }
                else
                {
                    // group already exists:
                    // set undeletable-flag
                    group.IsUndeletable = true;
                }
            }
        }

        /// <summary>
        /// reseting the hmi-alarm-groups regarding the controller alarms after deleting all connections
        /// </summary>
        /// <param name="device">device, the groups are located at</param>
        private void ResetHmiAlarmGroupsForControllerAlarms(IHmiObject device)
        {
            // here we need to delete the deletable state of the hmi-alarm-groups:
            for (int index = 1; index < 17; index++) // 1 to 16: 16 controller alarm groups are allowed
            {
                IHmiAlarmGroup group = Helper.GetHmiAlarmGroup(device, index);

                // Only existing groups are changed. Missing groups are not recreated, unlike in
                // HandleHmiAlarmGroupsForControllerAlarms.
                if (group != null)
                {
                    group.IsUndeletable = false;
                }
            }
        }

        /// <summary>
        /// Provide the common HmiAlarmClasses for the device. 
        /// Analyze the common alarm classes and check, if the alarm class can be assigned to this device.
        /// </summary>
        /// <param name="device">Accessed HMI device</param>
        private void HandleCommonAlarmClasses(IHmiObject device)
        {
            IAlarmClass[] CommonAlarmClasses = Helper.GetCommonAlarmClasses(device);
            // Every common alarm class found for the device gets an associated HmiAlarmClass; a
            // null array does nothing.
            if (CommonAlarmClasses != null)
            {
                foreach (IAlarmClass commonAlarmClass in CommonAlarmClasses)
                {
                    HmiAlarmClass.GetOrCreateAssociatedHmiAlarmClass(device, commonAlarmClass.CoreObject, true);
                }
            }
        }

        /// <summary>
        /// Resetting the system implemented HmiAlarmClasses 
        /// This leads to a tidying up HmiAlarmClasses.
        /// </summary>
        /// <param name="device">Accessed HMI device</param>
        private void ResetHmiAlarmClasses(IHmiObject device)
        {
            // make the system created common alarm classes deletable again
            using (IHmiObjectCollection hmiClasses = Helper.GetAlarmClassesFromDevice(device))
            {
                // The using block disposes the collection after the loop to release its
                // references.
                if (hmiClasses != null && hmiClasses.Count > 0)
                {
                    foreach (IHmiObject hmiAlarmClass in hmiClasses)
                    {
                        IHmiAlarmClass myHmiAlarmClass = hmiAlarmClass.BaseHmiObject as IHmiAlarmClass;
                        // A class becomes deletable only when it has both Id >= 5 and a non-empty
                        // CommonAlarmClass handle. For example, a class with Id 4, or one with Id
                        // 7 and no common class, keeps its flag.
                        if (myHmiAlarmClass != null &&
                            myHmiAlarmClass.Id >= 5 &&  // system created alarm classes start at 5
                            !HmiObjectHandle.IsNullOrEmpty(myHmiAlarmClass.CommonAlarmClass))
                        {
                            myHmiAlarmClass.IsUndeletable = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Communication partner register in the partner association.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="partner"></param>
        private void RegisterCommunicationPartner(IHmiObject device, ICoreObject partner)
        {
            // A null partner is ignored; the returned id is not used.
            if (partner != null)
            {
                ((IHmiDevice)device).GetPartnerId(partner);
            }
        }
        #endregion Management of controller responsable objects

        /// <summary>
        /// determines whether the device is SCADA device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private bool IsScadaDevice(IHmiObject device)
        {
            bool retVal = false;

            // evaluate for scada
            if (!Context.IsImportActive && !Context.IsMigrationActive)
            {
                // Outside import and migration, a device counts as SCADA when its device-dependent
                // properties contain a descriptor named "ProtocolTag", matched case-sensitively.
                // No property collection means the device is not SCADA.
                PropertyDescriptorCollection propertyDescriptorCollection = GetDeviceDependentProperties(device);
                if (propertyDescriptorCollection != null)
                {
                    // Merkmal im DevicePropertyService abgelegt
                    retVal = null != propertyDescriptorCollection.Find("ProtocolTag", false);
                }
            }
            else
            {
                // during import/migration we use another approach..
                retVal = Helper.IsScadaFamilyMemberInMigration(device);
            }
            return retVal;
        }

        #endregion Dynamics related

        #region Properties

        /// <summary>
        /// Gets <see cref="IHmiControllerAlarmCache">HmiControllerAlarmCache</see>
        /// </summary>
        private IHmiControllerAlarmCache HmiControllerAlarmCache
        {
            get
            {
                if (m_HmiControllerAlarmCache == null)
                {
                    m_HmiControllerAlarmCache = new HmiControllerAlarmCache();
                }

                return m_HmiControllerAlarmCache;
            }
        }

        /// <summary>
        /// Gets associated IAlarmService
        /// </summary>
        private IAlarmServices PeAlarmService
        {
            get
            {
                if (m_PeAlarmService == null)
                {
                    // Resolved from the context on first use and cached for later calls.
                    m_PeAlarmService = Helper.GetAlarmService(Context);
                }
                return m_PeAlarmService;
            }
        }

        /// <summary>
        /// Strongly typed tag manager.
        /// </summary>
        private IHmiObjects TagManager
        {
            get
            {
                if (m_TagManager == null)
                {
                    // The host entry for TypeResolver.Tag must implement IHmiObjects, or the cast
                    // throws InvalidCastException; CreateControllerAlarmRawDataTag additionally
                    // casts it to IHmiTagManager.
                    m_TagManager = (IHmiObjects)ManagerHost[TypeResolver.Tag];
                }
                return m_TagManager;
            }
        }

        #endregion Properties
    }


    #endregion

    #endregion ControllerAlarmManager

    #region Reflection
    /// <summary>
    /// Implements a simple dynamics adapter: For most target values, the Value of an ControllerAlarmHmiProperties object can be referenced directly.
    /// This object dynamically delegates all method calls to corresponding ControllerAlarmHmiProperties methods, if a
    /// ControllerAlarmHmiProperties object exists. If it does not exist, retrieving values will return null, calling methods will have no effect.
    /// </summary>
    internal class DynamicsAdapter : IGenericAttributeSet, IAttributeSet
    {
        /// <summary>
        /// Null until a read or write resolves the properties object. Once set, it is kept and the
        /// delegates are not called again.
        /// </summary>
        ICoreObject m_ControllerAlarmHmiProperties_CoreObject;
        CoreObjectReturnDelegate CreateHmiPropertiesCoreObject_Delegate;
        CoreObjectReturnDelegate GetHmiPropertiesCoreObject_Delegate;
        Type m_AttributeSetInterface;

        /// <summary>
        /// Constructs the dynamics adapter.
        /// </summary>
        /// <param name="attributeSetInterface">Type representing the ControllerAlarmHmiProperties Core Object interface to work with.</param>
        /// <param name="CreateControllerAlarmHmiProperties_CoreObject">A method that creates a new ControllerAlarmHmiProperties CoreObject.</param>
        /// <param name="GetControllerAlarmHmiProperties_CoreObject">A method that delivers a ControllerAlarmHmiProperties CoreObject; if there is no such object, null must be returned.</param>
        internal DynamicsAdapter(Type attributeSetInterface, CoreObjectReturnDelegate CreateControllerAlarmHmiProperties_CoreObject, CoreObjectReturnDelegate GetControllerAlarmHmiProperties_CoreObject)
        {
            m_AttributeSetInterface = attributeSetInterface;
            CreateHmiPropertiesCoreObject_Delegate = CreateControllerAlarmHmiProperties_CoreObject;
            GetHmiPropertiesCoreObject_Delegate = GetControllerAlarmHmiProperties_CoreObject;
        }

        /// <summary>
        /// Returns an object implementing the IGenericAttributeSet interface; if there is no ControllerAlarmHmiProperties CoreObject, this is the instance itself, otherwise, it is the IGenericAttributeSet of the ControllerAlarmHmiProperties object.
        /// </summary>
        public IGenericAttributeSet GenericAttributeSet
        {
            get
            {
                IGenericAttributeSet retval = null;

                if (m_ControllerAlarmHmiProperties_CoreObject != null)
                {
                    retval = (IGenericAttributeSet)m_ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(m_AttributeSetInterface);
                }
                else
                {
                    retval = this;
                }

                return retval;
            }
        }

        #region IGenericAttributeSet Members

        public int AttributeCount
        {
            get
            {
                // AttributeCount, GetEnumerator, Names and Values never call a delegate. They
                // report nothing (0, null, an empty list) until a GetAttribute or SetAttribute
                // call has resolved the object.
                if (m_ControllerAlarmHmiProperties_CoreObject != null)
                {
                    return GenericAttributeSet.AttributeCount;
                }
                else
                {
                    return 0;
                }
            }
        }

        public object GetAttribute(int index)
        {
            // Reads look the object up but never create it; when none exists, the result is null.
            if (m_ControllerAlarmHmiProperties_CoreObject == null)
            {
                m_ControllerAlarmHmiProperties_CoreObject = GetHmiPropertiesCoreObject_Delegate();
            }

            if (m_ControllerAlarmHmiProperties_CoreObject != null)
            {
                return GenericAttributeSet.GetAttribute(index);
            }
            else
            {
                return null;
            }
        }

        public object GetAttribute(string name)
        {
            if (m_ControllerAlarmHmiProperties_CoreObject == null)
            {
                m_ControllerAlarmHmiProperties_CoreObject = GetHmiPropertiesCoreObject_Delegate();
            }

            if (m_ControllerAlarmHmiProperties_CoreObject != null)
            {
                return GenericAttributeSet.GetAttribute(name);
            }
            else
            {
                return null;
            }
        }

        public IGenericAttributeSetEnumerator GetEnumerator()
        {
            if (m_ControllerAlarmHmiProperties_CoreObject != null)
            {
                return GenericAttributeSet.GetEnumerator();
            }
            else
            {
                return null;
            }
        }

        public System.Collections.ICollection Names
        {
            get
            {
                if (m_ControllerAlarmHmiProperties_CoreObject != null)
                {
                    return GenericAttributeSet.Names;
                }
                else
                {
                    return new ArrayList();
                }
            }
        }

        public void SetAttribute(int index, object value)
        {
            // Writes get or create the object first, so GenericAttributeSet below refers to the
            // properties object rather than to this adapter.
            GetOrCreateControllerAlarmHmiProperties_CoreObject();

            GenericAttributeSet.SetAttribute(index, value);
        }

        public void SetAttribute(string name, object value)
        {
            GetOrCreateControllerAlarmHmiProperties_CoreObject();

            GenericAttributeSet.SetAttribute(name, value);
        }

        private ICoreObject GetOrCreateControllerAlarmHmiProperties_CoreObject()
        {
            if (m_ControllerAlarmHmiProperties_CoreObject == null)
            {
                // Lookup comes before creation, so an existing properties object is reused and
                // never created twice.
                m_ControllerAlarmHmiProperties_CoreObject = GetHmiPropertiesCoreObject_Delegate();

                if (m_ControllerAlarmHmiProperties_CoreObject == null)
                {
                    m_ControllerAlarmHmiProperties_CoreObject = CreateHmiPropertiesCoreObject_Delegate();
                }
            }

            return m_ControllerAlarmHmiProperties_CoreObject;
        }

        public System.Collections.ICollection Values
        {
            get
            {
                if (m_ControllerAlarmHmiProperties_CoreObject != null)
                {
                    return GenericAttributeSet.Values;
                }
                else
                {
                    return new ArrayList();
                }
            }
        }

        #endregion

        #region IAttributeSet Members

        public ICoreObject CoreObject
        {
            // The adapter has no core object of its own; IAttributeSet members that need one throw
            // NotSupportedException.
            get { throw new NotSupportedException("The operation is not supported by the dynamics adapter."); }
        }

        public void ResetToDefaultValues()
        {
            throw new NotSupportedException("The operation is not supported by the dynamics adapter.");
        }

        #endregion
    }
    #endregion
}
