using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using System.Text;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Globalization;
using IRealListener = Siemens.Welrator.Hmi.Utah.Common.Base.IRealListener;
using PEEventProxyEventArgs = Siemens.Welrator.Hmi.Utah.Common.Services.PEEventProxyEventArgs;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;
using Siemens.Automation.DomainModel;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Manager of the Hmi Utah Feature 'AlarmClassAlarm'
    /// Contains all business methods for this feature
    /// </summary>
    [UtahLocal]
    [UtahManager(ObjectType = typeof (HmiAlarmClass))]
    public class AlarmClassManager : ControllerAlarmDependentManager, IAlarmClassManager, IRealListener
    {
        // Cache of the system alarm classes per device
        private IDictionary<ICoreObject, IDictionary<int, ICoreObject>> m_SystemAlarmClassCache;

        /// <summary>
        /// Initializes the AlarmClassManager with HmiAlarmClass,the object type all objects that are handled
        /// by the manager have to be derived. 
        /// This type is send to the manager by the constructor
        /// </summary>
        public AlarmClassManager()
            : base(typeof(HmiAlarmClass))
        {
        }

        /// <summary>
        /// Creates a new HmiAlarmClass from a given ICoreObject
        /// the types of the parameters are the specialisation of the belonging to members
        /// are done in the overridden CreateBusinessLogic of the derived class.
        /// </summary>
        /// <param name="data">Specialised ICoreObject for the startup of the business logic</param>
        /// <param name="device">Belonging to HmiObject</param>
        /// <returns>Specialised HmiObject of the this manager the manager can handle</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "device", Justification = "CA1500: SuppressMessageJustification")]
        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // Neither data nor device is read here; every alarm class starts from the same factory
            // call.
            return HmiAlarmClass.CreateHmiAlarmClass();
        }


        /// <summary>
        /// This method returns the HmiObjectCollection for the given Hmi device.
        /// </summary>
        /// <param name="memberSelector">The device for which the collection of the HmiObjects is requested.</param>
        /// <returns>Collection of the alarmclass for the given Hmi device.</returns>
        public override IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector)
        {
            //Call method to Create nested HMIObjects : Alarm Classes
            Helper.CreateNestedHmiObjectsFromControllerAlarms(memberSelector, "AlarmClass");
            // The nested alarm classes are created before the base collection is read, so that the
            // collection read next can contain them.
            return base.GetHmiObjectCollection(memberSelector);
        }

        #region Private Helper

        /// <summary>
        /// Querys the CoreObject for the alarmclass with the specified id from the given device.
        /// </summary>
        /// <param name="device">The device for which the alarmclass is requested.</param>
        /// <param name="id">The alarmclass id which specifies the alarmclass.</param>
        /// <returns>ICoreObject for the requested alarmclass.</returns>
        private ICoreObject QueryForAlarmClass(IHmiObject device, int id)
        {
            // Returns null for a null device or when no alarm class data has the id. If several
            // match, only the first is used.
            ICoreObject result = null;
            //initialize query expression
            if (device != null)
            {
                //get the alarm class object for the device
                var insance = new StringBuilder("SELECT hmiAlarmClass.OBJECTS FROM OBJECTS(DERIVED(");
                insance.Append(HmiDeviceData.FullName);

                insance.Append("))->ChildRelationToHmiAlarmClassData hmiAlarmClass, hmiAlarmClass->HmiOnlyAlarmClassPeAlarmClassRelation peAlarmClass WHERE peAlarmClass.");
                insance.Append(typeof(IAlarmClassData).FullName);
                insance.Append(".Id = ");
                // The id is written in the invariant culture. For id 7 the query ends in the full
                // name of IAlarmClassData followed by ".Id = 7".
                insance.Append(id.ToString(CultureInfo.InvariantCulture));
                IQueryExpression query = this.Context.PeCoreContext.CreateQuery(insance.ToString());

                // The query runs below the device's core object only. The collection is disposed
                // after the first element is taken, and that element is returned beyond it.
                using (ICoreObjectCollection alarmClassQueryResult = this.Context.PeCoreContext.GetCoreObjectCollection(query, new ICoreObject[] { ((ICachedObject)device).CoreObject }, CollectionFlag.None))
                {
                    if (alarmClassQueryResult != null && alarmClassQueryResult.Count > 0)
                    {
                        result = alarmClassQueryResult[0];
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Returns the alarmclass value for which alarmclasses are already present, if not then queried from the device hierarchy
        /// If instance is present in dictionary, returns alarmClass from dictionary, else queries and populates the dictionary and returns
        /// </summary>
        /// <param name="device">The Device for which the alarmclass request is done</param>
        /// <param name="id">The Alarmclass whose is requested</param>
        /// <returns>The ICoreObject for the requested alarmclass</returns>
        private ICoreObject GetSystemAlarmClass(IHmiObject device, int id)
        {
            ICoreObject result = null;
            if (device != null)
            {
                // The device must be an ICachedObject, or this cast throws InvalidCastException.
                ICoreObject deviceCoreObject = ((ICachedObject)device).CoreObject;
                //check for HmiAlarmClasID for default values
                if (id < 5)
                {
                    //Check current list if corresponding alarm class info is available, return if present
                    if (m_SystemAlarmClassCache == null)
                    {
                        // Only ids below 5 are cached, in one dictionary per device core object.
                        // The outer dictionary is created on first use.
                        m_SystemAlarmClassCache = new Dictionary<ICoreObject, IDictionary<int, ICoreObject>>();
                    }
                    IDictionary<int, ICoreObject> alarmClassCache = null;
                    if (m_SystemAlarmClassCache.ContainsKey(deviceCoreObject))
                    {
                        alarmClassCache = m_SystemAlarmClassCache[deviceCoreObject];
                    }
                    else
                    {
                        alarmClassCache = new Dictionary<int, ICoreObject>(4);
                        m_SystemAlarmClassCache[deviceCoreObject] = alarmClassCache;
                    }

                    if (alarmClassCache.ContainsKey(id))
                    {
                        result = alarmClassCache[id];
                    }
                    else
                    {
                        // A null result is not stored, so an id with no alarm class is queried
                        // again on every call.
                        result = QueryForAlarmClass(device, id);
                        //query for the corresponding alarmclass if not present in current caching
                        if (result != null)
                        {
                            //Store object corresponding to device
                            alarmClassCache[id] = result;
                        }
                    }
                }
            }
            return result;

        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Implementation of the abstract method for handling the change in Simple Controller Alarm's property
        /// </summary>
        /// <param name="e">Event arguments</param>
        /// <returns>True if the the attribute changed is AlarmClass</returns>
        protected override bool IsSimpleControllerAlarmChangedEventRelevant(ObjectChangedEventArgs e)
        {
            // Only a change of the AlarmClass attribute in the IAlarmData set is relevant. Null
            // arguments give false.
            bool isEventRelevant = false;
            if (e != null)
            {
                if ("IAlarmData" == e.AttributeSet.Name)
                {
                    if ("AlarmClass" == e.Attribute)
                    {
                        isEventRelevant = true;
                    }
                }
            }
            return isEventRelevant;
        }

        /// <summary>
        /// Implementation of the abstract method for handling the Simple Controller Alarm's change and propagating
        /// the changed information to Hmi Controller Alarms.
        /// </summary>
        /// <param name="concernedDeviceList">A list of devices referencing to the changed Simple Controller Alarm Data instance</param>
        /// <param name="simpleControllerAlarmInstance">The changed Simple Controller Alarm Instance </param>
        /// <param name="e">Event Arguments</param>
        protected override void OnSimpleControllerAlarmChanged(List<IHmiObject> concernedDeviceList, ICoreObject simpleControllerAlarmInstance, ObjectChangedEventArgs e)
        {
            // Nothing is done for a null or empty device list, null arguments or a null alarm
            // instance.
            if (concernedDeviceList != null && concernedDeviceList.Count > 0 && e != null)
            {
                if ("IAlarmData" == e.AttributeSet.Name)
                {
                    if ("AlarmClass" == e.Attribute)
                    {
                        if (simpleControllerAlarmInstance != null)
                        {
                            //Identify all the HmiControllerAlarms for which this alarmclass change is relevant and inform respectively
                            foreach (IHmiObject deviceObject in concernedDeviceList)
                            {
                                // On each device the changed alarm resolves to that device's
                                // HmiControllerAlarm. Devices where it resolves to none are
                                // skipped.
                                HmiControllerAlarm hmiControllerAlarm = (HmiObjectConstants.GetHmiBaseObjectFromCoreObject(simpleControllerAlarmInstance, deviceObject) as HmiControllerAlarm);
                                if (hmiControllerAlarm != null)
                                {
                                    // The old value is handed on so the alarm can compare it with
                                    // the class now set.
                                    hmiControllerAlarm.CommonClassChanged(e.OldValue);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion



        /// <summary>
        /// Get alarmclass from id
        /// </summary>
        /// <param name="device">For which the AlarmClass is queried, Device cannot be null</param>
        /// <param name="id">The Id of the requested AlarmClass</param>
        /// <returns>The handle of the requested AlarmClass</returns>
        public HmiObjectHandle GetAlarmClassFromId(IHmiObject device, int id)
        {
            //Queried alarm class data
            HmiObjectHandle requestedAlarmClass = HmiObjectHandle.Empty;
            ICoreObject queriedAlarmClass = null;
            
            // Ids below 5 go through the per-device cache. Every other id is queried on each call.
            if (id < 5)
            {
                //if id<5, query from in memory AlarmClassInformation for the child level HmiAlarmClassData 
                queriedAlarmClass = GetSystemAlarmClass(device, id);
            }
            else
            {
                queriedAlarmClass = QueryForAlarmClass(device, id);
            }

            //handle object and return
            requestedAlarmClass = HmiObjectConstants.GetHmiObjectHandleFromObject(queriedAlarmClass);
            return requestedAlarmClass;
        }



        void IRealListener.HandleEvent(string eventId, object sender, EventArgs args)
        {
            // Only "AlarmClassDataChanged" is handled. Its args must then be
            // PEEventProxyEventArgs, or the cast throws InvalidCastException.
            if (eventId.Equals("AlarmClassDataChanged"))
            {
                PEEventProxyEventArgs castEventArgs = (PEEventProxyEventArgs)args;
                // This is a flag test: changes that include PropertyValueChanged together with
                // other kinds are also handled.
                if ((castEventArgs.ModelChangeTypes & ProjectDataModelChangeType.PropertyValueChanged) == ProjectDataModelChangeType.PropertyValueChanged)
                {
                    IList<ObjectId> affectedObjects = castEventArgs.AffectedObjects;
                    if (affectedObjects != null && affectedObjects.Count > 0)
                    {
                        // These are declared once and reassigned on every pass of the loops below.
                        ICoreObject alarmClassDataObject;
                        IAlarmClassData alarmClassData;
                        ICoreObject alarmClassDataParent;
                        List<IHmiObject> deviceObjects;
                        IHmiObjectCollection alarmClassCollection;
                        IHmiAlarmClass hmiAlarmClass;
                        HmiObjectHandle commonAlarmClass;
                        bool valid;


                        //Go one by one with the dirty alarm class data objects 
                        foreach (ObjectId id in affectedObjects)
                        {
                            // Ids the core context cannot resolve, and objects without
                            // IAlarmClassData, are skipped.
                            alarmClassDataObject = this.Context.PeCoreContext.LookupInstance(id);
                            if (alarmClassDataObject != null)
                            {
                                alarmClassData = alarmClassDataObject.GetAttributeSet(typeof(IAlarmClassData)) as IAlarmClassData;
                                if (alarmClassData != null)
                                {
                                    alarmClassDataParent = alarmClassDataObject.GetParent();
                                    // Only alarm class data directly below project data is
                                    // followed, since the HMI devices are found from that project.
                                    if (alarmClassDataParent != null && alarmClassDataParent.GetObjectType().IsTypeOf(typeof(ProjectData)))
                                    {
                                        deviceObjects = Helper.GetHmiDevicesFromProject(alarmClassDataParent);
                                        if (deviceObjects != null && deviceObjects.Count > 0)
                                        {
                                            //Get all the alarm classes in this device and check if the acknowledgement model is valid
                                            foreach (IHmiObject hmiDevice in deviceObjects)
                                            {
                                                alarmClassCollection = Helper.GetAlarmClassesFromDevice(hmiDevice);
                                                // The finally block disposes each device's class
                                                // collection even when setting a model throws.
                                                try
                                                {
                                                    if (alarmClassCollection != null && alarmClassCollection.Count > 0)
                                                    {
                                                        foreach (IHmiObject alarmClass in alarmClassCollection)
                                                        {
                                                            hmiAlarmClass = alarmClass.BaseHmiObject as IHmiAlarmClass;
                                                            if (hmiAlarmClass != null)
                                                            {
                                                                commonAlarmClass = hmiAlarmClass.CommonAlarmClass;
                                                                // A class follows the change only when its common
                                                                // alarm class is this very data object, compared as
                                                                // the same core object.
                                                                if (!HmiObjectHandle.IsNullOrEmpty(commonAlarmClass) && commonAlarmClass.CoreObject == alarmClassDataObject)
                                                                {
                                                                    //Check validity of acknowledgement model
                                                                    valid = Helper.CheckValidationOfAcknowledgementModel(hmiAlarmClass.AcknowledgementModel, alarmClassData.Acknowledgement, false);
                                                                    // A model that fits is left unchanged. One that does
                                                                    // not is replaced by Common when Acknowledgement is
                                                                    // true and by Individual when it is false.
                                                                    if (!valid)
                                                                    {
                                                                        //Update to the respective model
                                                                        if (alarmClassData.Acknowledgement == true)
                                                                        {
                                                                            hmiAlarmClass.AcknowledgementModel = AcknowledgementModels.AcknowledgementModelCommon;
                                                                        }
                                                                        else
                                                                        {
                                                                            hmiAlarmClass.AcknowledgementModel = AcknowledgementModels.AcknowledgementModelIndividual;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    if (alarmClassCollection != null)
                                                    {
                                                        alarmClassCollection.Dispose();
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }
                        }



                    }
                }
            }
        }
    }
}
