/*
 * Exposes a controller alarm's HMI settings through attribute interfaces while storing them in a
 * separate properties core object that is found or created lazily. Reads go through the read
 * accessors, which use that object's attribute sets when it exists and otherwise fall back to a
 * template of computed defaults, so reading never creates anything. Writes go through the write
 * accessors. These first create the object from the template's current values, place it under the
 * device and link it to the alarm and the connection. Event hooking can be asked for before the
 * object exists: a request flag defers it until lookup or creation supplies the object. Deletion
 * clears the cache, so the next access looks the object up again.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System.Collections;
    using System.Collections.Specialized;
    using System;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Automation.ObjectFrame.Meta;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

    /// <summary>
    /// This class declares and stores values of all attributes
    /// that belong to class IAlarmHmiProperties and also all
    /// inherited attributes, i.e. implements interface IAlarmHmiProperties.
    /// For accessing on attributes no knowledge of internal
    /// data representation format is necessary.
    /// This class does not make a distinction between static, dynamic
    /// or computed attributes, i.e. all attributes are handled as static
    /// which means that each attribute holds its own value (internal value).
    /// Remark :  this is a key feature for isolation of core and interface
    /// </summary>
    internal class ControllerAlarmHmiPropertiesAdapter :
        HookObjectChangedEventsBase,
        IControllerAlarmHmiPropertiesAdapter
    {
        #region Member Variable

        /// <summary>
        /// Core object of the alarm itself. It owns the relation used to find the properties
        /// object, and while it is null no properties object is ever looked up or created.
        /// </summary>
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// Its PeCoreContext is passed to CreateInstance when the properties object is created.
        /// </summary>
        private IContext m_Context = null;
        /// <summary>
        /// Supplies the device (the parent the lookup checks for), the connection (second link end
        /// at creation) and the refresh call made after hooking.
        /// </summary>
        private IHmiControllerAlarm m_HmiControllerAlarm = null;

        /// <summary>
        /// Cached properties core object. It is null until lookup or creation succeeds, and is
        /// reset to null when that object is deleted.
        /// </summary>
        private ICoreObject m_ControllerAlarmHmiProperties_CoreObject = null;

        /// <summary>
        /// Built on first use. It answers reads while no core object exists and provides the
        /// initial values when one is created.
        /// </summary>
        private ControllerAlarmHmiPropertiesTemplate m_ControllerAlarmHmiProperties_Template = null;


        /// <summary>
        /// Both adapters are created on first use with the same create and get delegates, so they
        /// share one properties object.
        /// </summary>
        private DynamicsAdapter m_DynamicAttributesAdapter = null;
        private DynamicsAdapter m_DynamicLinkAttributesAdapter = null;


        ///////////////////////////////////////////////
        // For Event
        private bool m_ControllerAlarmHmiProperties_CoreObjectHooked = false;
        /// <summary>
        /// Set when hooking is asked for while no properties object is cached. Lookup and creation
        /// check it and hook as soon as they obtain the object; the hooked flag above prevents a
        /// second subscription.
        /// </summary>
        private bool m_ControllerAlarmHmiProperties_CoreObjectHook_Request = false;

        #endregion

        /// <summary>
        /// Context and core object are read once here, and this adapter keeps using these values
        /// afterwards.
        /// </summary>
        internal ControllerAlarmHmiPropertiesAdapter(IHmiControllerAlarm hmiControllerAlarm)
        {
            m_HmiControllerAlarm = hmiControllerAlarm;
            m_Context = hmiControllerAlarm.Context;
            m_CoreObject = hmiControllerAlarm.CoreObject;
        }

        #region IControllerAlarmHmiPropertiesAdapter members
        /// <summary>
        /// Gets or sets the normalization dll name
        /// </summary>
        public string NormalizationDllName
        {
            get
            {
                // Without a properties object this yields the template's value, derived from the
                // alarm; nothing is created by reading.
                return HmiControllerAlarmAttributes_ReadAccess.NormalizationDllName;
            }
            set
            {
                // The write accessor creates and links the properties object first if it is
                // missing, seeding it from the template.
                HmiControllerAlarmAttributes_WriteAccess.NormalizationDllName = value;                
            }
        }


        /// <summary>
        /// Gets or sets the ProtocolTag
        /// </summary>
        public ICoreObject ProtocolTag
        {
            get
            {
                return HmiControllerAlarmAttributes_ReadAccess.ProtocolTag;
            }
            set
            {
                // Once stored on the core object, this value replaces the tag the template would
                // otherwise derive from the connection.
                HmiControllerAlarmAttributes_WriteAccess.ProtocolTag = value;
            }
        }

        ///<summary>
        /// Returns the Report value
        /// The return value will ignore the ReportFlagChanged flag of this object, because the Cast methods relied on the 
        /// relationship, e.g. a diabled alarm object may have a report, the cast method would change the disabled alarm to an
        /// AlarmWithReport even through the m_ReportFlagChanged is false. That cause a problem!!!!
        /// </summary>
        public bool ReadReportFlagFromControllerAlarmHmiPropertiesAdapter
        {
            get
            {
                // Reads the stored ReportFlagChanged attribute straight from the core object, not
                // this adapter's own ReportFlagChanged property, which is constant false. Without
                // a properties object the result is false.
                bool result = false;
                if (ControllerAlarmHmiProperties_CoreObject != null)
                {
                    IControllerAlarmHmiPropertiesAttributes attributeSet = (IControllerAlarmHmiPropertiesAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IControllerAlarmHmiPropertiesAttributes));
                    result = attributeSet.ReportFlagChanged;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the alarm report.
        /// </summary>
        public bool Report
        {
            get
            {
                bool result = false;
                // Report is only read when the stored change flag is true. For example, flag false
                // and stored Report true gives false.
                if (ReadReportFlagFromControllerAlarmHmiPropertiesAdapter)
                {
                    IControllerAlarmHmiPropertiesAttributes attributeSet = (IControllerAlarmHmiPropertiesAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IControllerAlarmHmiPropertiesAttributes));
                    result = attributeSet.Report;
                }
                return result;
            }
            set
            {
                // The flag is written before the value; both writes go to the same attribute set,
                // which is created first if needed, so a later get sees the flag true and returns
                // the value just set.
                HmiControllerAlarmAttributes_WriteAccess.ReportFlagChanged = true;
                HmiControllerAlarmAttributes_WriteAccess.Report = value;
            }
        }

        /// <summary>
        /// indicates that the value of attribute Report changed. The CastReport
        /// method has to be called when this flag is set. After that is should reset to false.
        /// </summary>
        public bool ReportFlagChanged
        {
            get
            {
                // Constant false, and assignments are discarded. The persisted flag is reached
                // through ReadReportFlagFromControllerAlarmHmiPropertiesAdapter.
                return false;
            }
            set
            {
            }
        }

        #endregion
        #region IHmiAlarmAttributes members

        public int AcknowledgementBitNumber
        {
            get
            {
                // Every IHmiAlarmAttributes member here follows one pattern: get via the read
                // accessor (template fallback, no creation), set via the write accessor (creates
                // the object on demand).
                return HmiAlarmAttributes_ReadAccess.AcknowledgementBitNumber;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.AcknowledgementBitNumber = value; 
            }
        }


        public ICoreObject AcknowledgementTag
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.AcknowledgementTag;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.AcknowledgementTag = value; 
            }
        }


        public bool AlarmAlert
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.AlarmAlert;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.AlarmAlert = value; 
            }
        }


        public ICoreObject AlarmGroup
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.AlarmGroup;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.AlarmGroup = value; 
            }
        }


        public int CpuNumber
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.CpuNumber;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.CpuNumber = value;
            }
        }


        public int DisplaySuppressionMask
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.DisplaySuppressionMask;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.DisplaySuppressionMask = value; 
            }
        }


        public int PlcNumber
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.PlcNumber;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.PlcNumber = value; 
            }
        }


        public bool SingleAcknowledge
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.SingleAcknowledge;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.SingleAcknowledge = value; 
            }
        }


        public HmiAlarmInvalidFlags ValidityState
        {
            get
            {
                return HmiAlarmAttributes_ReadAccess.ValidityState;
            }
            set
            {
                HmiAlarmAttributes_WriteAccess.ValidityState = value; 
            }
        }

        #endregion
        #region IAttributeSet Members

        /// <summary>
        /// Returns null and discards assignments; this adapter keeps no text index map.
        /// </summary>
        public CoreMap TextIndexMap
        {
            get
            {
                // TextIndexMap are used by Alarm, but should not used by Alarm
                return null;
            }
            set
            {
                // Do nothing
            }
        }

        public void ResetToDefaultValues()
        {
            // Not relevant
        }


        /// <summary>
        /// Since the interface IAttributeSet is not inheriting from ICoreObjectHolder
        /// it needs to implement the Property CoreObject (also defined in ICoreObjectHolder)
        /// </summary>
        /// <remarks>this member will not be needed anymore, if the IAttributeSet interface does not inherit from IComparable anymore!</remarks>
        public ICoreObject CoreObject
        {
            // use a "dummy" getter
            get { return null; }
            // use a "dummy" setter
            set { return; }
        }

        #endregion IAttributeSet Members

        #region private member
        /// <summary>
        /// DynamicsAdapter receives both the create and the get delegate, so dynamic attributes
        /// live on the same properties object as the static ones.
        /// </summary>
        private DynamicsAdapter DynamicAttributesAdapter
        {
            get
            {
                if (m_DynamicAttributesAdapter == null)
                {
                    m_DynamicAttributesAdapter = new DynamicsAdapter(typeof(IDynamicAttributes), new CoreObjectReturnDelegate(this.CreateControllerAlarmHmiProperties_CoreObject), new CoreObjectReturnDelegate(this.GetControllerAlarmHmiProperties_CoreObject));
                }

                return m_DynamicAttributesAdapter;
            }
        }

        private DynamicsAdapter DynamicLinkAttributesAdapter
        {
            get
            {
                if (m_DynamicLinkAttributesAdapter == null)
                {
                    m_DynamicLinkAttributesAdapter = new DynamicsAdapter(typeof(IDynamicLinkAttributes), new CoreObjectReturnDelegate(CreateControllerAlarmHmiProperties_CoreObject), new CoreObjectReturnDelegate(this.GetControllerAlarmHmiProperties_CoreObject));
                }
                return m_DynamicLinkAttributesAdapter;
            }
        }

        /// <summary>
        /// Both dynamic views are served by their adapters from that shared properties object.
        /// </summary>
        public virtual IGenericAttributeSet DynamicAttributes
        {
            get
            {
                return DynamicAttributesAdapter.GenericAttributeSet;
            }
        }

        public virtual IGenericAttributeSet DynamicLinkAttributes
        {
            get
            {
                return DynamicLinkAttributesAdapter.GenericAttributeSet;
            }
        }

        public ICoreObject ControllerAlarmHmiProperties_CoreObject
        {
            get
            {
                // Lookup runs only while nothing is cached and the alarm core object exists. A
                // lookup that finds nothing is repeated on every later access.
                if ((m_ControllerAlarmHmiProperties_CoreObject == null) && (m_CoreObject != null))
                {
                    // Because the HmiConnection is the container object of the c++ editor, the found
                    // ControllerAlarmProperties object may be itself or multiplied.

                    ICoreObjectCollection controllerAlarmHmiPropertiesObjectCollection = null;

                    try
                    {
                        // The flags widen the search to temporary, multiplied and copied objects
                        // and to containees of linked containers, so several candidates may come
                        // back.
                        controllerAlarmHmiPropertiesObjectCollection = m_CoreObject.GetLinkedObjects(ControllerAlarmHmiPropertiesData.InRelations.ControllerAlarmHmiPropertiesRelation, GetLinkedObjectsFlags.IsTemporary | GetLinkedObjectsFlags.ExtentMultipliedObjects | GetLinkedObjectsFlags.ExtentCopiedChildObjects | GetLinkedObjectsFlags.ExtentLinkedContaineeIfContainer);
                        
                        // The first object whose parent is this alarm's device is cached and later
                        // matches are ignored. If none matches, the field stays null and the read
                        // accessors use the template.
                        foreach (ICoreObject controllerAlarmHmiPropertiesCoreObject in controllerAlarmHmiPropertiesObjectCollection)
                        {
                            // Check if this ControllerAlarmHmiProperties object belongs to the same device
                            if (controllerAlarmHmiPropertiesCoreObject.GetParent() == m_HmiControllerAlarm.Device.CoreObject)
                            {
                                m_ControllerAlarmHmiProperties_CoreObject = controllerAlarmHmiPropertiesCoreObject;
                                // A hook requested before the object was known is carried out now.
                                if (m_ControllerAlarmHmiProperties_CoreObjectHook_Request)
                                {
                                    HookControllerAlarmHmiProperties_CoreObjectEvents();
                                }
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The collection is disposed even when enumeration or the parent
                        // comparison throws.
                        if (controllerAlarmHmiPropertiesObjectCollection != null)
                        {
                            controllerAlarmHmiPropertiesObjectCollection.Dispose();
                        }
                    }
                }
                return m_ControllerAlarmHmiProperties_CoreObject;
            }
        }

        // Read Access
        private IHmiAlarmAttributes HmiAlarmAttributes_ReadAccess
        {
            get
            {
                IHmiAlarmAttributes result = null;
                // Reading never creates an object; the template answers until one exists.
                if (ControllerAlarmHmiProperties_CoreObject != null)
                {
                    result = (IHmiAlarmAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IHmiAlarmAttributes));
                }
                else
                {
                    result = ControllerAlarmHmiProperties_Template;
                }
                return result;
            }
        }

        // Write Access
        private IHmiAlarmAttributes HmiAlarmAttributes_WriteAccess
        {
            get
            {
                // Create and link CoreObject when needed
                IHmiAlarmAttributes result = null;

                // Going through the property first runs the lookup, so an existing linked object
                // is found before a new one is created.
                if (ControllerAlarmHmiProperties_CoreObject == null)
                {
                    // Create CoreObject
                    CreateControllerAlarmHmiProperties_CoreObject();
                }

                // Get AttributeSet
                if (ControllerAlarmHmiProperties_CoreObject != null)
                {
                    // If m_CoreObject is null, creation does nothing and the object stays null, so
                    // this accessor returns null.
                    result = (IHmiAlarmAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IHmiAlarmAttributes));
                }

                return result;
            }
        }


        // Read Access
        private IControllerAlarmHmiPropertiesAttributes HmiControllerAlarmAttributes_ReadAccess
        {
            get
            {
                IControllerAlarmHmiPropertiesAttributes result = null;
                if (ControllerAlarmHmiProperties_CoreObject != null)
                {
                    result = (IControllerAlarmHmiPropertiesAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IControllerAlarmHmiPropertiesAttributes));
                }
                else
                {
                    result = ControllerAlarmHmiProperties_Template;
                }
                return result;
            }
        }

        // Write Access
        private IControllerAlarmHmiPropertiesAttributes HmiControllerAlarmAttributes_WriteAccess
        {
            get
            {
                // Create and link CoreObject when needed
                IControllerAlarmHmiPropertiesAttributes result = null;

                if (ControllerAlarmHmiProperties_CoreObject == null)
                {
                    // Create CoreObject
                    CreateControllerAlarmHmiProperties_CoreObject();
                }

                // Get AttributeSet
                if (ControllerAlarmHmiProperties_CoreObject != null)
                {
                    result = (IControllerAlarmHmiPropertiesAttributes)ControllerAlarmHmiProperties_CoreObject.GetAttributeSet(typeof(IControllerAlarmHmiPropertiesAttributes));
                }

                return result;
            }
        }

        /// <summary>
        /// Handed to the dynamics adapters as a delegate so they go through the same lookup and
        /// cache.
        /// </summary>
        internal ICoreObject GetControllerAlarmHmiProperties_CoreObject()
        {
            return this.ControllerAlarmHmiProperties_CoreObject;
        }

        private ControllerAlarmHmiPropertiesTemplate ControllerAlarmHmiProperties_Template
        {
            get
            {
                // Kept for the adapter's lifetime. Reads fall back to it again after the core
                // object is deleted, and it seeds any object created later.
                if (m_ControllerAlarmHmiProperties_Template == null)
                {
                    m_ControllerAlarmHmiProperties_Template = new ControllerAlarmHmiPropertiesTemplate(m_HmiControllerAlarm);
                }

                return m_ControllerAlarmHmiProperties_Template;
            }
        }

        private ICoreObject CreateControllerAlarmHmiProperties_CoreObject()
        {
            // The guard checks the field, not the lookup property; callers in this class consult
            // the property first. With an object cached or no alarm core object, the cached value,
            // possibly null, is returned unchanged.
            if ((m_ControllerAlarmHmiProperties_CoreObject == null) && (m_CoreObject != null))
            {
                Siemens.Automation.ObjectFrame.ICreateParams createParams = new CreateParams();

                IDictionary initializeAttributeSetControllerAlarmHmiProperties = new HybridDictionary(2);
                IDictionary initializeAttributeSetHmiAlarm = new HybridDictionary(8);
      
                // The initializer maps each attribute-set interface type to a dictionary of
                // attribute name strings and initial values.
                createParams.Initializer = new HybridDictionary(2);
                createParams.Initializer.Add(typeof(IControllerAlarmHmiPropertiesAttributes), initializeAttributeSetControllerAlarmHmiProperties);
                createParams.Initializer.Add(typeof(IHmiAlarmAttributes), initializeAttributeSetHmiAlarm);

                // Values come from the template, so its deriving getters (ProtocolTag,
                // NormalizationDllName, AcknowledgementTag) run now and their current results
                // become the stored values.
                initializeAttributeSetControllerAlarmHmiProperties.Add("ProtocolTag", ControllerAlarmHmiProperties_Template.ProtocolTag);
                initializeAttributeSetControllerAlarmHmiProperties.Add("NormalizationDllName", ControllerAlarmHmiProperties_Template.NormalizationDllName);

                // Eight IHmiAlarmAttributes values are seeded here; ValidityState is not among
                // them.
                initializeAttributeSetHmiAlarm.Add("AcknowledgementBitNumber", ControllerAlarmHmiProperties_Template.AcknowledgementBitNumber);
                initializeAttributeSetHmiAlarm.Add("AcknowledgementTag", ControllerAlarmHmiProperties_Template.AcknowledgementTag);
                initializeAttributeSetHmiAlarm.Add("AlarmAlert", ControllerAlarmHmiProperties_Template.AlarmAlert);
                initializeAttributeSetHmiAlarm.Add("SingleAcknowledge", ControllerAlarmHmiProperties_Template.SingleAcknowledge);
                initializeAttributeSetHmiAlarm.Add("AlarmGroup", ControllerAlarmHmiProperties_Template.AlarmGroup);
                initializeAttributeSetHmiAlarm.Add("CpuNumber", ControllerAlarmHmiProperties_Template.CpuNumber);
                initializeAttributeSetHmiAlarm.Add("PlcNumber", ControllerAlarmHmiProperties_Template.PlcNumber);
                initializeAttributeSetHmiAlarm.Add("DisplaySuppressionMask", ControllerAlarmHmiProperties_Template.DisplaySuppressionMask);

                // Create controllerAlarmHmiProperties CoreObject -----------------------------
                m_ControllerAlarmHmiProperties_CoreObject = ControllerAlarmHmiPropertiesData.CreateInstance(m_Context.PeCoreContext, m_HmiControllerAlarm.Device.CoreObject, createParams);


                //-----------------------------------------
                m_CoreObject.InsertLink(ControllerAlarmHmiPropertiesData.InRelations.ControllerAlarmHmiPropertiesRelation, m_ControllerAlarmHmiProperties_CoreObject, 0);
                // The object is created as a child of the device, matching the parent check in the
                // lookup. It is then linked at position 0 from the alarm's core object, through
                // the relation the lookup follows, and from the connection's core object.
                m_HmiControllerAlarm.Connection.CoreObject.InsertLink(ControllerAlarmHmiPropertiesData.InRelations.HmiConnectionRelation_Inverse, m_ControllerAlarmHmiProperties_CoreObject, 0);

                // A deferred hook request is honoured here as well as in the lookup.
                if (m_ControllerAlarmHmiProperties_CoreObjectHook_Request)
                {
                    HookControllerAlarmHmiProperties_CoreObjectEvents();
                }
            }

            return m_ControllerAlarmHmiProperties_CoreObject;
        }
        #endregion

        #region Event Handlers
        /////////////////////////////////////////////////////////
        //--------------------------------------------
        protected override void HookEvents()
        {
            // If the object is not known yet, this only records a request.
            HookControllerAlarmHmiProperties_CoreObjectEvents();
        }

        protected override void UnHookEvents()
        {
            UnHookControllerAlarmHmiProperties_CoreObjectEvents();
        }

        private void HookControllerAlarmHmiProperties_CoreObjectEvents()
        {
            if (m_ControllerAlarmHmiProperties_CoreObject != null)
            {
                // Subscribes once. Success clears the pending request and asks the alarm to
                // refresh its properties.
                if (m_ControllerAlarmHmiProperties_CoreObjectHooked == false)
                {
                    m_ControllerAlarmHmiProperties_CoreObject.ObjectChangedEvent += this.ControllerAlarmHmiPropertiesAdapter_ObjectChangedEvent;
                    m_ControllerAlarmHmiProperties_CoreObject.ObjectDeletedEvent += this.ControllerAlarmHmiPropertiesAdapter_ObjectDeletedEvent;

                    m_ControllerAlarmHmiProperties_CoreObjectHooked = true;
                    m_ControllerAlarmHmiProperties_CoreObjectHook_Request = false;


                    ((HmiControllerAlarm)m_HmiControllerAlarm).RefreshControllerAlarmHmiProperties();
                }
            }
            else
            {
                // No object yet: the request is remembered for the next lookup or creation.
                m_ControllerAlarmHmiProperties_CoreObjectHook_Request = true;
            }
        }

        private void UnHookControllerAlarmHmiProperties_CoreObjectEvents()
        {
            // Unsubscribes only when a subscription exists. The request is cleared in every case,
            // so unhooking before the object appears cancels the deferred hook.
            if ((m_ControllerAlarmHmiProperties_CoreObject != null) && (m_ControllerAlarmHmiProperties_CoreObjectHooked == true))
            {
                m_ControllerAlarmHmiProperties_CoreObject.ObjectChangedEvent -= this.ControllerAlarmHmiPropertiesAdapter_ObjectChangedEvent;
                m_ControllerAlarmHmiProperties_CoreObject.ObjectDeletedEvent -= this.ControllerAlarmHmiPropertiesAdapter_ObjectDeletedEvent;

                m_ControllerAlarmHmiProperties_CoreObjectHooked = false;
            }
            m_ControllerAlarmHmiProperties_CoreObjectHook_Request = false;
        }

        private void ControllerAlarmHmiPropertiesAdapter_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Changes on the properties object are re-raised as this adapter's own change events
            // through the base class.
            this.FireObjectChangedEvent(sender, e);
        }

        private void ControllerAlarmHmiPropertiesAdapter_ObjectDeletedEvent(object sender, CoreObjectEventArgs e)
        {
            ICoreObject coreObject = e.Object;
            // Only deletion of the cached object is handled; events for any other object are
            // ignored.
            if ((coreObject != null) && (coreObject == m_ControllerAlarmHmiProperties_CoreObject))
            {
                UnHookControllerAlarmHmiProperties_CoreObjectEvents();
                // After this the next access looks the object up again and reads come from the
                // template until one is found or created.
                m_ControllerAlarmHmiProperties_CoreObject = null;
                if (e.CreatedDuringUndo == true)
                {
                    // For an undo deletion the hook request is set again, so the next lookup or
                    // creation that supplies an object hooks it, and the alarm is told to refresh.
                    m_ControllerAlarmHmiProperties_CoreObjectHook_Request = true;
                    ((HmiControllerAlarm)m_HmiControllerAlarm).RefreshControllerAlarmHmiProperties();
                }
            }
        }
        #endregion

        #region IObjectDataCloner
        public ICoreObject AlienCoreObject
        {
            get
            {
                // Ensures an object exists by creating and linking one from the template when
                // lookup finds none. It can still return null when the alarm has no core object.
                if (ControllerAlarmHmiProperties_CoreObject == null)
                {
                    CreateControllerAlarmHmiProperties_CoreObject();
                }
                return ControllerAlarmHmiProperties_CoreObject;
            }
        }
        #endregion
    }
}
