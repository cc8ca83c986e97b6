using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Events;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

namespace Siemens.Welrator.Hmi.Utah.Alarm // don't change namespace
{
    /// <summary>
    /// This class maintains event registrations for implicit neighbor changes in HMI Utah Feature 'Controller capability for alarms'.
    /// The derived class has to overwrite OnSimpleControllerAlarmChanged method and IsSimpleControllerAlarmChangedEventRelevant method.
    /// Implementation flow for SimpleAlarm: A change in controller  leads raise of ObjectChanged event 
    /// of the one or more SimpleControllerAlarmData objects in the Dependent Alarm manager class and this leads to the invocation of 
    /// the abstract method OnSimpleControllerAlarmChanged.
    /// Also those manager will maintain the HmiObject collection of all affected Hmi instance so that it knows weather to  propagate 
    /// the event for those instances depending on event arg.
    /// </summary>
    public abstract class ControllerAlarmDependentManager : HmiObjectManager
    {

        /// <summary>
        /// Kept in step with DeviceRefCounter. An id is added on its first registration and removed
        /// when its count returns to zero.
        /// </summary>
        private Dictionary<ObjectId, IHmiObjectCollection> m_RegisteredDevices;
       
   
        // Dictionary which contains device objectId and corresponding refCount
        private Dictionary<ObjectId, int> m_DeviceRefCounter;

        // Caching for ControllerAlarmManager
        private ControllerAlarmManager m_ControllerAlarmManager;

        /// <summary>
        /// Gets the associated HmiObjects
        /// </summary>
        private Dictionary<ObjectId, IHmiObjectCollection> RegisteredDevices
        {
            get
            {
                if (this.m_RegisteredDevices == null)
                {
                    this.m_RegisteredDevices = new Dictionary<ObjectId, IHmiObjectCollection>();
                }
                return this.m_RegisteredDevices;
            }
        }


        /// <summary>
        /// Property for Device refCounter collection
        /// </summary>
        private Dictionary<ObjectId, int> DeviceRefCounter
        {
            get
            {
                if (this.m_DeviceRefCounter == null)
                {
                    this.m_DeviceRefCounter = new Dictionary<ObjectId, int>();
                }
                return this.m_DeviceRefCounter;
            }
        }

        #region Properties
        /// <summary>
        /// Property for ControllerAlarmManager class which is used for getting the hmiObject collection
        /// </summary>
        protected ControllerAlarmManager ControllerAlarmManager
        {
            get
            {
                if (this.m_ControllerAlarmManager == null)
                {
                    // Resolved from the manager host on first use and cached afterwards.
                    this.m_ControllerAlarmManager = ((IExtendedServiceProvider)Context).ManagerHost[typeof(HmiControllerAlarm)] as ControllerAlarmManager;
                }
                return this.m_ControllerAlarmManager;
            }
        }
        #endregion


        #region Public Utah interface implementation (IHmiObjectManager)

        /// <summary>
        /// Standard Utah Manager construzctor.
        /// </summary>
        public ControllerAlarmDependentManager(Type alarmType): base(alarmType)
        {
        }

        
        /// <summary>
        /// Register The Deviceinstance to Utah Object collection.
        /// </summary>
        public void RegisterControllerAlarmMonitoring(ICachedObject device)
        {
            // Devices without a core object, or with a null id, are ignored: they are neither
            // counted nor monitored.
            if (device != null && device.CoreObject != null && ObjectId.Null != device.CoreObject.Id)
            {
                ObjectId deviceId = device.CoreObject.Id;
                // Each call adds one reference. For example, a device registered three times needs
                // three unregistrations before it is dropped.
                if (DeviceRefCounter.ContainsKey(deviceId))
                {
                    DeviceRefCounter[deviceId] = DeviceRefCounter[deviceId] + 1;
                }
                else
                {
                    DeviceRefCounter[deviceId] = 1;
                }

                // The collection is fetched only on a device's first registration. Later
                // registrations only raise the count.
                if (!RegisteredDevices.ContainsKey(deviceId))
                {
                    //First Instance in the dictionary means, event handler was not hooked before and now it should be done
                    if (RegisteredDevices.Count == 0)
                    {
                        // Hooking just before the first entry is added keeps the shared
                        // subscription in place exactly while the dictionary is non-empty. It is
                        // attached once, however many devices register.
                        HookControllerAlarmEvents();
                    }
                    RegisteredDevices[deviceId] = ControllerAlarmManager.GetHmiObjectCollection(device.Handle);
                }
            }
        }

        /// <summary>
        /// Deregister The Deviceinstance to Utah Object collection.
        /// </summary>
        public void UnRegisterControllerAlarmMonitoring(ICachedObject device)
        {
            if (device != null && device.CoreObject != null && ObjectId.Null != device.CoreObject.Id)
            {
                ObjectId deviceId = device.CoreObject.Id;
                // Unregistering a device that was never registered, or was already removed, does
                // nothing, so the count cannot go negative.
                if (RegisteredDevices.ContainsKey(deviceId))
                {
                    DeviceRefCounter[deviceId] = DeviceRefCounter[deviceId] - 1;
                    if (DeviceRefCounter[deviceId] == 0)
                    {
                        // The entry leaves the dictionary before its collection is disposed, so no
                        // disposed collection stays reachable from it.
                        DeviceRefCounter.Remove(deviceId);
                        IHmiObjectCollection RegisteredGroup = RegisteredDevices[deviceId];
                        RegisteredDevices.Remove(deviceId);
                        RegisteredGroup.Dispose();
                        //Last instance removed from the dictionary, then unhook the event handler
                        if (RegisteredDevices.Count == 0)
                        {
                            // Unhooking only when the last device leaves mirrors the hook in
                            // RegisterControllerAlarmMonitoring.
                            UnHookControllerAlarmEvents();
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Method for hooking ControllerAlarm events
        /// </summary>
        void HookControllerAlarmEvents()
        {
            // The type is looked up by name. If the meta model does not know it, no handler is
            // attached and no change notifications arrive.
            IObjectTypeInfo controllerAlarmInterfaceType = this.Context.PeCoreContext.Meta.GetObjectType("Siemens.Welrator.AlarmServices.ObjectFrame.Private.SimpleControllerAlarmData");
            if (controllerAlarmInterfaceType != null)
            {
                (this.Context.PeCoreContext.GetObjectManagerEvents(controllerAlarmInterfaceType)).ObjectChangedEvent += HandleSimpleControllerAlarmChanged; ;
            }
        }
        /// <summary>
        /// Method for un-hooking ControllerAlarm events
        /// </summary>
        void UnHookControllerAlarmEvents()
        {
            // This is the same lookup as when hooking, so an unknown type means nothing was
            // attached and there is nothing to remove.
            IObjectTypeInfo controllerAlarmInterfaceType = this.Context.PeCoreContext.Meta.GetObjectType("Siemens.Welrator.AlarmServices.ObjectFrame.Private.SimpleControllerAlarmData");
            if (controllerAlarmInterfaceType != null)
            {
                (this.Context.PeCoreContext.GetObjectManagerEvents(controllerAlarmInterfaceType)).ObjectChangedEvent -= HandleSimpleControllerAlarmChanged;
            }
        }

        /// <summary>
        /// Implementation of the event for HmiAlarmClasss in controller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void HandleSimpleControllerAlarmChanged(object sender, ObjectChangedEventArgs e)
        {
            // The derived class filters first, so irrelevant changes never reach the instance
            // lookup.
            if (e != null && IsSimpleControllerAlarmChangedEventRelevant(e))
            {
                // The collection is disposed after the loop. A null result is allowed by the using
                // statement.
                using (ICoreObjectCollection relevantSimpleControllerAlarmList = Helper.GetRelevantInstanceAlarms(e.Object))
                {
                    if (relevantSimpleControllerAlarmList != null)
                    {
                        foreach (ICoreObject simpleControllerAlarmInstance in relevantSimpleControllerAlarmList)
                        {
                            SimpleControllerAlarmInstanceChanged(simpleControllerAlarmInstance, e);
                        }
                    }
                    else
                    {
                        // Without a list of relevant instances, the changed object itself is
                        // treated as the alarm instance.
                        SimpleControllerAlarmInstanceChanged(e.Object, e);
                    }
                }
            }
        }

        private void SimpleControllerAlarmInstanceChanged(ICoreObject simpleControllerAlarmInstance, ObjectChangedEventArgs e)
        {
            List<IHmiObject> relevantDevices = Helper.GetDevicesOfSimpleControllerAlarm(simpleControllerAlarmInstance);
            // Nothing is reported when the alarm belongs to no device.
            if (relevantDevices != null && relevantDevices.Count > 0)
            {
                List<IHmiObject> concernedDeviceList = new List<IHmiObject>();
                //Filter the Deviceslist from the component from the registered devices
                foreach (IHmiObject device in relevantDevices)
                {
                    // Devices must be ICachedObject. Only those registered through
                    // RegisterControllerAlarmMonitoring are passed on.
                    if (RegisteredDevices.ContainsKey(((ICachedObject)device).CoreObject.Id))
                    {
                        concernedDeviceList.Add(device);
                    }
                }
                // This is called even when the filtered list is empty, that is, when the alarm has
                // devices but none of them is registered here.
                OnSimpleControllerAlarmChanged(concernedDeviceList, simpleControllerAlarmInstance, e);
            }
        }

        /// <summary>
        /// Function that is to be implemented by the derived classes to get notification for relevant changes in the Controller.
        /// </summary>
        /// <param name="concernedDeviceList">A list of devices for which the Controller alarm are changed.</param>
        /// <param name="simpleControllerAlarmInstance">The changed Simple Controller Alarm Instance</param>
        /// <param name="e">Event arguments</param>
       
        protected abstract void OnSimpleControllerAlarmChanged(List<IHmiObject> concernedDeviceList, ICoreObject simpleControllerAlarmInstance, ObjectChangedEventArgs e);

        /// <summary>
        /// Function that is to be implemented by the derived classes to specify whether the change is relevant to the derived class.
        /// A list of known controller alarm properties of type Simple Controller Alarm should be examined as relevant.
        /// </summary>
        /// <param name="e">Event arguments</param>
        /// <returns>True, if change is relevant to the derived class or False otherwise.</returns>
        protected abstract bool IsSimpleControllerAlarmChangedEventRelevant(ObjectChangedEventArgs e);


    }
}
