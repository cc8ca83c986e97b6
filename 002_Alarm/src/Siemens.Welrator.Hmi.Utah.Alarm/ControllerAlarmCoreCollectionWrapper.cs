/*
 * Exposes the alarms of one HMI device as a single collection. The device comes from the member
 * selector, and its connections are grouped by partner, the controller target. For each target,
 * the alarm service returns one runtime alarm collection, and all of these sit in one shared
 * container that serves as the core collection. Create and delete events from the object manager
 * add or remove connections of the same device, and link changes on tracked connections trigger a
 * refresh. A member selector change resets all device-bound state. Dispose unhooks events before
 * disposing the collections and the container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.AlarmServices.Interfaces;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Communication;
using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Two tables must stay in step: target to connections, and target to alarm collection. Every
    /// change to a target's connection list is followed by removing or rebuilding that target's
    /// collection.
    /// </summary>
    internal class ControllerAlarmCoreCollectionWrapper : CoreCollectionWrapper
    {
        #region private fields

        /// <summary>
        /// Resolved lazily from the member selector and cleared on reset, so the next access picks
        /// up the new selection.
        /// </summary>
        private IHmiObject m_Device;
        private bool m_Disposed;
        private IAlarmServices m_PeAlarmService;
        private IConnectionManager m_HmiConnectionManager;
        /// <summary>
        /// Guards the object manager subscription so that HookEvents and UnHookEvents never add or
        /// remove the handlers twice.
        /// </summary>
        private bool m_EventsHooked;

        /// <summary>
        /// Key is the connection partner; value holds the core objects of the device's connections
        /// to that partner, without duplicates.
        /// </summary>
        private IDictionary<ICoreObject, IList<ICoreObject>> m_ControllerTargetConnectionLookUpTable;

        /// <summary>
        /// Created once and reused across resets; it is the object handed to the base class as
        /// CoreCollection.
        /// </summary>
        private ICoreObjectCollectionContainer m_ControllerAlarmCollectionContainer;
        /// <summary>
        /// One alarm collection per controller target; each entry is also in the container and has
        /// its change events subscribed.
        /// </summary>
        private IDictionary<ICoreObject, ICoreObjectCollection> m_ControllerAlarmCollectionLookUpTable =
            new Dictionary<ICoreObject, ICoreObjectCollection>();

        /// <summary>
        /// Set after the first full build; reset rebuilds only when it was set, and link changes
        /// refresh only when it is set.
        /// </summary>
        private bool m_ControllerAlarmCollection_Initialized;
        /// <summary>
        /// Used as a set of connections whose link events are subscribed; key and value are the
        /// same object.
        /// </summary>
        private IDictionary<IHmiConnection, IHmiConnection> m_HookedHmiConnections =
            new Dictionary<IHmiConnection, IHmiConnection>();

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Subscribes to connection create and delete notifications at construction; the
        /// collections themselves are built later, in CreateCoreCollection.
        /// </summary>
        public ControllerAlarmCoreCollectionWrapper(IHmiObjects manager, IHmiObjectMemberSelector memberSelector)
            : base(manager, memberSelector)
        {
            HookEvents();
        }

        /// <summary>
        /// Handlers are removed first so that no event reaches collections being disposed. The
        /// per-target collections are disposed before the container, and base.Dispose runs in
        /// finally even if cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!m_Disposed)
                {
                    if (disposing)
                    {
                        UnHookEvents();

                        CleanUpControllerAlarmCollectionLookUpTable();

                        m_ControllerAlarmCollectionContainer.Dispose();
                        m_ControllerAlarmCollectionContainer = null;
                    }

                    m_Disposed = true;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion


        #region Event Substitudes

        /// <summary>
        /// Subscribes to create and delete events for the object type the connection manager
        /// creates. Every new or deleted connection is seen here and then filtered by device in the
        /// handlers.
        /// </summary>
        private void HookEvents()
        {
            if (m_EventsHooked == false)
            {
                //harsh cast
                HmiObjectManager peManager = (HmiObjectManager) this.HmiConnectionManager;

                ICoreObjectManagerDelayedEvents events =
                    peManager.Context.PeCoreContext.
                        GetObjectManagerEvents(peManager.PeCreationObjectTypeInfo);

                if (events != null)
                {
                    events.ObjectCreatedEvent +=
                        HmiConnection_ObjectCreatedEvent;

                    events.ObjectDeletedEvent +=
                        HmiConnection_ObjectDeletedEvent;
                }

                // The flag is set even when no event source was returned, so nothing is retried
                // until an unhook or a reset.
                m_EventsHooked = true;
            }
        }

        private void UnHookEvents()
        {
            if (m_EventsHooked)
            {
                //harsh cast
                HmiObjectManager peManager = (HmiObjectManager)this.HmiConnectionManager;

                ICoreObjectManagerDelayedEvents events =
                    peManager.Context.PeCoreContext.
                        GetObjectManagerEvents(peManager.PeCreationObjectTypeInfo);

                if (events != null)
                {
                    events.ObjectCreatedEvent -=
                        HmiConnection_ObjectCreatedEvent;

                    events.ObjectDeletedEvent -=
                        HmiConnection_ObjectDeletedEvent;
                }

                m_EventsHooked = false;
            }

            // Connection link hooks are released even when the manager events were never hooked.
            CleanUpHmiConnectionHooks();
        }

        private void CleanUpHmiConnectionHooks()
        {
            // Keys are copied first because UnHookHmiConnectionEvents removes entries, and
            // changing the dictionary while enumerating it would throw InvalidOperationException.
            ArrayList connections = new ArrayList(m_HookedHmiConnections.Count);

            foreach(object key in m_HookedHmiConnections.Keys)
            {
                connections.Add(key);
            }

            foreach (IHmiConnection connection in connections)
            {
                UnHookHmiConnectionEvents(connection);
            }

        }

        /// <summary>
        /// Acts only for non-prototype connections whose device has the same handle as this
        /// wrapper's device. Handles are compared because the objects need not be the same
        /// instance.
        /// </summary>
        void HmiConnection_ObjectDeletedEvent(object sender, CoreObjectEventArgs e)
        {
            ICoreObject deletedObject = e.Object;
            
            if (deletedObject != null)
            {
                IHmiConnection hmiConnection = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(deletedObject)
                                               as IHmiConnection;

                if (hmiConnection != null &&
                    !hmiConnection.IsPrototype &&
                    hmiConnection.Device != null &&
                    Device != null &&
                    ((ICachedObject)hmiConnection.Device).Handle == ((ICachedObject)Device).Handle)
                {
                    // the HMI connection relates to this device
                    RemoveHmiConnectionsControllerAlarms(hmiConnection);
                }
            }
        }

        /// <summary>
        /// Uses the same device filter as the delete handler; a matching new connection adds its
        /// target's alarms and link hooks.
        /// </summary>
        void HmiConnection_ObjectCreatedEvent(object sender, CoreObjectEventArgs e)
        {
            ICoreObject createdObject = e.Object;

            if (createdObject != null)
            {
                IHmiConnection hmiConnection = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(createdObject)
                                               as IHmiConnection;

                if (hmiConnection != null &&
                    !hmiConnection.IsPrototype &&
                    hmiConnection.Device != null &&
                    Device != null &&
                    ((ICachedObject)hmiConnection.Device).Handle == ((ICachedObject)Device).Handle)
                {
                    // the HMI connection relates to this device
                    AddHmiConnectionsControllerAlarms(hmiConnection);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wraps the core object in a business-logic object bound to Device. ReturnBase chooses
        /// between that object and its InstanceProxy, and the result is null while no device is
        /// known.
        /// </summary>
        protected override IHmiObject GetHmiObjectFromCoreObject(object coreObject)
        {
            IHmiObject returnObject = null;

            if (Device != null)
            {
                if (ReturnBase)
                {
                    returnObject = (IHmiObject)((ControllerAlarmManager)Manager).CreateBusinessLogicObject((ICoreObject)coreObject, Device);
                }
                else
                {
                    IHmiObject tmpObject = (IHmiObject)(((ControllerAlarmManager)Manager).CreateBusinessLogicObject((ICoreObject)coreObject, Device));
                    returnObject = tmpObject.InstanceProxy;
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both branches enumerate the shared container and pass the device along; ReturnHandles
        /// chooses whether handles or HMI objects are yielded.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            if (ReturnHandles == false) //Handles not needed
            {
                IEnumerator hmiObjectEnumerator =
                    new HmiControllerAlarmEnumerator<IHmiObject>(base.CoreCollection.GetEnumerator(), false, base.ReturnBase, base.Manager, (IHmiDevice)Device);
                return hmiObjectEnumerator;
            }

            IEnumerator hmiObjectHandleEnumerator =
                            new HmiControllerAlarmEnumerator<HmiObjectHandle>(base.CoreCollection.GetEnumerator(), true, base.Manager, (IHmiDevice)Device);
            
            return hmiObjectHandleEnumerator;
        }

        /// <summary>
        /// The selector may now point to another device, so all state derived from the old device
        /// is discarded.
        /// </summary>
        protected override void DoMemberSelectorChanged(object sender,
            MemberSelectorChangedEventArgs args)
        {
            ResetDeviceDependingProperties();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Resolved lazily from the manager host; the as-cast yields null if the service is of
        /// another type. A reset clears it so it is looked up again.
        /// </summary>
        private IConnectionManager HmiConnectionManager
        {
            get
            {
                if (m_HmiConnectionManager == null)
                {
                    m_HmiConnectionManager
                        =
                        ((Common.Base.IExtendedServiceProvider)Manager.Context).ManagerHost[
                            TypeResolver.Connection] as IConnectionManager;
                }

                return m_HmiConnectionManager;
            }
        }

        /// <summary>
        /// The order matters. Events are unhooked while the old connection manager is still cached,
        /// and the old collections are removed from the container before the tables, device and
        /// manager are cleared. Events are then hooked again for the new selection. The initialized
        /// flag is captured before it is cleared, so rebuilding happens only if a build had taken
        /// place. The container instance is kept, so CoreCollection stays valid.
        /// </summary>
        private void ResetDeviceDependingProperties()
        {
            UnHookEvents();
            bool wasInitialized = m_ControllerAlarmCollection_Initialized;
            foreach (ICoreObject controllerTarget in new List<ICoreObject>(m_ControllerAlarmCollectionLookUpTable.Keys))
            {
                RemoveOldCollection(controllerTarget);
            }
            ControllerTargetConnectionLookUpTable.Clear();
            m_ControllerAlarmCollection_Initialized = false;
            m_Device = null;
            m_HmiConnectionManager = null;
            HookEvents();
            if (wasInitialized)
            {
                GetPeControllerAlarmCollections();
            }
        }

        protected override void CreateCoreCollection()
        {
            CoreCollection = GetPeControllerAlarmCollections();
        }

        /// <summary>
        /// On the first call with a known device, every connection of the device is added; later
        /// calls only return the container. Without a device the container is empty and the flag
        /// stays false, so the next call tries again.
        /// </summary>
        private ICoreObjectCollectionContainer GetPeControllerAlarmCollections()
        {
            if (m_ControllerAlarmCollection_Initialized == false && Device != null)
            {
                IHmiObjectCollection connectionCollection = Helper.GetConnectionCollection(Device, true);

                foreach (IHmiObject hmiObject in connectionCollection)
                {
                    IHmiConnection connection = (IHmiConnection)hmiObject.BaseHmiObject;
                    AddHmiConnectionsControllerAlarms(connection);
                }

                m_ControllerAlarmCollection_Initialized = true;
            }
            return ControllerAlarmCollectionContainer;
        }

        /// <summary>
        /// Removes the target's entry, unsubscribes its collection events, removes it from the
        /// container and disposes it through the using block. A using on a null reference skips
        /// Dispose.
        /// </summary>
        private void RemoveOldCollection(ICoreObject controllerTarget)
        {
            if (m_ControllerAlarmCollectionLookUpTable.ContainsKey(controllerTarget))
            {
                using (ICoreObjectCollection oldCollection = m_ControllerAlarmCollectionLookUpTable[controllerTarget])
                {
                    // take it out first to prevent recursive calling of this event
                    m_ControllerAlarmCollectionLookUpTable.Remove(controllerTarget);

                    if (oldCollection != null)
                    {
                        ((ICoreObjectCollectionDelayedEvents) oldCollection).DelayedCollectionChangedEvent -=
                            ControllerAlarmCoreCollectionWrapper_DelayedCollectionChangedEvent;

                        ((ICoreObjectCollectionEvents) oldCollection).CollectionChangedEvent -=
                            ControllerAlarmCoreCollectionWrapper_CollectionChangedEvent;

                        ControllerAlarmCollectionContainer.Remove(oldCollection);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing if the target already has a collection, so callers must remove the old one
        /// first, as UpdateControllerTargetCollection does.
        /// </summary>
        private void AddNewCollection(ICoreObject controllerTarget, ICoreObjectCollection newCollection)
        {
            if (m_ControllerAlarmCollectionLookUpTable.ContainsKey(controllerTarget) == false)
            {
                m_ControllerAlarmCollectionLookUpTable[controllerTarget] = newCollection;

                ((ICoreObjectCollectionDelayedEvents) newCollection).DelayedCollectionChangedEvent +=
                    ControllerAlarmCoreCollectionWrapper_DelayedCollectionChangedEvent;

                ((ICoreObjectCollectionEvents) newCollection).CollectionChangedEvent +=
                    ControllerAlarmCoreCollectionWrapper_CollectionChangedEvent;

                ControllerAlarmCollectionContainer.Add(newCollection);
            }
        }

        /// <summary>
        /// Connections without a partner are neither tracked nor hooked. For example, with
        /// connections A and B to partner P, adding A builds P's collection for [A], and adding B
        /// rebuilds it for [A, B].
        /// </summary>
        private void AddHmiConnectionsControllerAlarms(IHmiConnection hmiConnection)
        {
            if (hmiConnection != null)
            {
                ICoreObject targetObject = hmiConnection.Partner;

                if (targetObject != null)
                {
                    AddConnectionToControllerTargetConnectionLookUpTable(targetObject, ((ICachedObject)hmiConnection).CoreObject);
                    UpdateControllerTargetCollection(targetObject);
                    HookHmiConnectionEvents(hmiConnection);
                }
            }
        }

        /// <summary>
        /// Always rebuilds the target's collection from scratch over all of its current
        /// connections. The indexer throws KeyNotFoundException for an unknown target, so the
        /// connection must be recorded first. The cast holds because entries are only ever created
        /// as List instances.
        /// </summary>
        private void UpdateControllerTargetCollection(ICoreObject controllerTarget)
        {
            // remove old collection first
            RemoveOldCollection(controllerTarget);

            // aggregate connections to an array for this controllerTarget
            ICoreObject[] controllerTargetConnections = ((List<ICoreObject>)ControllerTargetConnectionLookUpTable[controllerTarget]).ToArray();
            
            ICoreObjectCollection newCollection = PeAlarmService.AlarmManager.GetAlarmsForRuntime(controllerTarget, controllerTargetConnections, null, CollectionParams.CollectionFlag);
            AddNewCollection(controllerTarget, newCollection);

        }

        /// <summary>
        /// Only the first call per connection subscribes, so link events are never delivered twice.
        /// </summary>
        private void HookHmiConnectionEvents(IHmiConnection hmiConnection)
        {
            if (m_HookedHmiConnections.ContainsKey(hmiConnection) == false)
            {
                m_HookedHmiConnections.Add(hmiConnection, hmiConnection);

                ((ICoreObjectEvents)((ICachedObject)hmiConnection).CoreObject).LinkCreatedEvent 
                    += HmiConnection_RelationChanged;

                ((ICoreObjectEvents)((ICachedObject)hmiConnection).CoreObject).LinkDeletedEvent
                   += HmiConnection_RelationChanged;
            }
        }

        private void UnHookHmiConnectionEvents(IHmiConnection hmiConnection)
        {
            if (m_HookedHmiConnections.ContainsKey(hmiConnection))
            {
                m_HookedHmiConnections.Remove(hmiConnection);

                ((ICoreObjectEvents)((ICachedObject)hmiConnection).CoreObject).LinkCreatedEvent -= HmiConnection_RelationChanged;
                ((ICoreObjectEvents)((ICachedObject)hmiConnection).CoreObject).LinkDeletedEvent -= HmiConnection_RelationChanged;

            }
        }

        /// <summary>
        /// Only changes to the relation named "InternalDisplayClasses" trigger a refresh; every
        /// other link change is ignored.
        /// </summary>
        void HmiConnection_RelationChanged(object sender, CoreObjectEventArgs e)
        {
            IRelationInfo relationInfo = null;

            if (e is LinkCreatedEventArgs)
            {
                relationInfo = ((LinkCreatedEventArgs)e).Relation;
            }
            else if (e is LinkDeletedEventArgs)
            {
                relationInfo = ((LinkDeletedEventArgs)e).Relation;
            }

            if (relationInfo != null && relationInfo.Name.Equals(@"InternalDisplayClasses"))
            {
                RefreshCollectionInternal();
            }
        }

        /// <summary>
        /// Link changes that happen before the first build do nothing, because there is nothing
        /// built to refresh yet.
        /// </summary>
        private void RefreshCollectionInternal()
        {
            if (m_ControllerAlarmCollection_Initialized)
            {
                Refresh();
            }
        }

        /// <summary>
        /// The target is looked up from the table, not from the connection. For example, if P has
        /// [A, B], removing A rebuilds P's collection for [B], and removing B then empties the list
        /// and drops P's collection. A connection not in the table is only unhooked.
        /// </summary>
        private void RemoveHmiConnectionsControllerAlarms(IHmiConnection hmiConnection)
        {
            if (hmiConnection != null)
            {
                bool isLastConnection;
                ICoreObject controllerTarget;

                RemoveConnectionFromControllerTargetConnectionLookUpTable(((ICachedObject)hmiConnection).CoreObject, out controllerTarget, out isLastConnection);

                if (isLastConnection)
                {
                    RemoveOldCollection(controllerTarget);
                }
                else if (controllerTarget != null)
                {
                    UpdateControllerTargetCollection(controllerTarget);
                }

                UnHookHmiConnectionEvents(hmiConnection);
            }
        }

        private ICoreObject GetControllerTargetWhenLastHmiConnection(IHmiConnection hmiConnection)
        {
            ICoreObject connectionPartner = null;

            if (hmiConnection != null)
            {
                connectionPartner = hmiConnection.Partner;
                IHmiObjectCollection connectionCollection = Helper.GetConnectionCollection(Device, true);

                foreach (IHmiObject hmiObject in connectionCollection)
                {
                    IHmiConnection iterHmiConnection = (IHmiConnection)hmiObject.BaseHmiObject;

                    ICoreObject iterHmiConnectionPartner = iterHmiConnection.Partner;

                    if ((iterHmiConnection != hmiConnection) &&
                        connectionPartner == iterHmiConnectionPartner)
                    {
                        connectionPartner = null;
                        break;
                    }
                }
            }

            return connectionPartner;
        }

        /// <summary>
        /// Forwards delayed change notifications from any per-target collection to the base
        /// handling.
        /// </summary>
        void ControllerAlarmCoreCollectionWrapper_DelayedCollectionChangedEvent(
            object sender, RecordEventArgs e)
        {
            HandleDelayedCollectionChanged(sender, e);
        }

        /// <summary>
        /// Forwards immediate change notifications from any per-target collection to the base
        /// handling.
        /// </summary>
        void ControllerAlarmCoreCollectionWrapper_CollectionChangedEvent(
            object sender, CoreObjectCollectionChangedEventArgs e)
        {
            HandleCollectionChanged(sender, e);
        }

        /// <summary>
        /// Event arguments carry the current device so that listeners can tell which device the
        /// alarm belongs to.
        /// </summary>
        protected override HmiObjectEventArgs CreateHmiObjectEventArgs(CoreObjectEventArgs currentArgs)
        {
            return new HmiObjectEventArgs(currentArgs, Device);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created lazily from the core context; the same instance survives resets and is disposed
        /// only in Dispose.
        /// </summary>
        private ICoreObjectCollectionContainer ControllerAlarmCollectionContainer
        {
            get
            {
                if (m_ControllerAlarmCollectionContainer == null)
                {
                    m_ControllerAlarmCollectionContainer =
                        Manager.Context.PeCoreContext.GetCoreObjectCollectionContainer();
                }
                return m_ControllerAlarmCollectionContainer;
            }
        }

        private IAlarmServices PeAlarmService
        {
            get
            {
                if (m_PeAlarmService == null)
                {
                    m_PeAlarmService = Helper.GetAlarmService(Manager.Context);
                }
                return m_PeAlarmService;
            }
        }

        /// <summary>
        /// Stays null while the selector yields no device; it is then resolved again on each
        /// access.
        /// </summary>
        public IHmiObject Device
        {
            get
            {
                if (m_Device == null)
                {
                    m_Device = Helper.GetDeviceFromMemberSelector(MemberSelector);
                }
                return m_Device;
            }
        }

        private IDictionary<ICoreObject, IList<ICoreObject>> ControllerTargetConnectionLookUpTable
        {
            get
            {
                if (m_ControllerTargetConnectionLookUpTable == null)
                    m_ControllerTargetConnectionLookUpTable = new Dictionary<ICoreObject, IList<ICoreObject>>();
                return m_ControllerTargetConnectionLookUpTable;
            }
        }

        /// <summary>
        /// A connection already listed for the target is not added again. A new target gets a List,
        /// the concrete type UpdateControllerTargetCollection casts back to.
        /// </summary>
        private void AddConnectionToControllerTargetConnectionLookUpTable(ICoreObject controllerTarget, ICoreObject connection)
        {
            if (ControllerTargetConnectionLookUpTable.ContainsKey(controllerTarget))
            {
                IList<ICoreObject> connections = ControllerTargetConnectionLookUpTable[controllerTarget];
                if (!connections.Contains(connection))
                {
                    connections.Add(connection);
                }
            }
            else
            {
                IList<ICoreObject> connections = new List<ICoreObject> { connection };
                ControllerTargetConnectionLookUpTable[controllerTarget] = connections;
            }
        }

        /// <summary>
        /// Reports false and a null target when the connection is unknown. When the last connection
        /// of a target is removed, the target's entry is dropped and true is reported.
        /// </summary>
        private void RemoveConnectionFromControllerTargetConnectionLookUpTable(ICoreObject connection, out ICoreObject controllerTarget, out bool isLastConnectionToControllerTarget)
        {
            isLastConnectionToControllerTarget = false;

            controllerTarget = GetControllerTargetFromConnection(connection);

            if (controllerTarget != null)
            {
                IList<ICoreObject> connections = ControllerTargetConnectionLookUpTable[controllerTarget];
                if (connections.Contains(connection))
                {
                    connections.Remove(connection);

                    if(connections.Count == 0)
                    {
                        ControllerTargetConnectionLookUpTable.Remove(controllerTarget);
                        isLastConnectionToControllerTarget = true;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Searches every target's list linearly and returns the first target holding the
        /// connection, or null. The == on interface types compares references.
        /// </summary>
        private ICoreObject GetControllerTargetFromConnection(ICoreObject connection)
        {
            ICoreObject returnValue = null;
            IList<ICoreObject> connections;

            foreach (KeyValuePair<ICoreObject, IList<ICoreObject>> connectionLookUpTablePair in ControllerTargetConnectionLookUpTable)
            {
                connections = connectionLookUpTablePair.Value;

                foreach (ICoreObject tmpConnection in connections)
                {
                    if (connection == tmpConnection)
                    {
                        returnValue = connectionLookUpTablePair.Key;
                        break;
                    }
                }
                if (returnValue != null)
                {
                    break;
                }
            }
            return returnValue;
        }

        #endregion

        #region Cleanup Methods

        /// <summary>
        /// Disposes every per-target collection that is not null, then drops the whole table.
        /// </summary>
        private void CleanUpControllerAlarmCollectionLookUpTable()
        {
            if (m_ControllerAlarmCollectionLookUpTable != null)
            {
                foreach (KeyValuePair<ICoreObject, ICoreObjectCollection> lookUpKeyValuePair in m_ControllerAlarmCollectionLookUpTable)
                {
                    if (lookUpKeyValuePair.Value != null)
                    {
                        lookUpKeyValuePair.Value.Dispose();
                    }
                }
                m_ControllerAlarmCollectionLookUpTable = null;
            }
        }
        #endregion
    }
}
