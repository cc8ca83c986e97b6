namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// The HmiSystemEvent object, which implements the IHmiSystemEvent interface.
    /// </summary>
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class HmiSystemEvent : HmiOnlyAlarm, IHmiSystemEvent
    {
        #region Definitions
        /// <summary>
        /// System event Id Range
        /// </summary>
        private const int ReadOnlyAlarmIdRangeStart = 350000;

        /// <summary>
        /// System event Id Range
        /// </summary>
        private const int ReadOnlyAlarmIdRangeEnd = 350999;

        /// <summary>
        /// Dependent Attributes
        /// </summary>
        private static string[] s_PropertiesRespondingToLinkedObjectChanges = new[] { (string)PropertyName.StatusTag };
        #endregion

        #region Fields and Properties

        /// <summary>
        /// A chached IHmiSystemEventAttributes interface instance that delegates to the IGenericAttributeSet holding the system event attributes.
        /// </summary>
        private IHmiSystemEventAttributes m_SystemEventAttributes;

        /// <summary>
        /// A cached IGenericAttributeSet interface instance that delegates to the IGenericAttributeSet holding the system event attributes.
        /// </summary>
        private IGenericAttributeSet m_SystemEventExpandoAttributes;

        /// <summary>
        /// Gets the SystemEventAttributes.
        /// </summary>
        private IHmiSystemEventAttributes SystemEventAttributes
        {
            get
            {
                // The set is fetched lazily and cached. If CoreObject returns no set of this
                // interface, the "as" cast leaves the field null and the lookup is retried on the
                // next access.
                if (m_SystemEventAttributes == null)
                {
                    m_SystemEventAttributes = CoreObject.GetAttributeSet(typeof(IHmiSystemEventAttributes)) as IHmiSystemEventAttributes;
                }

                return m_SystemEventAttributes;
            }
        }

        /// <summary>
        /// Gets the SystemEventExpandoAttributes.
        /// </summary>
        private IGenericAttributeSet SystemEventExpandoAttributes
        {
            get
            {
                if (m_SystemEventExpandoAttributes == null)
                {
                    // This is requested as IHmiSystemEventExpandoAttributes but is used only
                    // through the generic attribute set. If that cast yields null, the field stays
                    // null and the lookup is repeated next time.
                    m_SystemEventExpandoAttributes = CoreObject.GetAttributeSet(typeof(IHmiSystemEventExpandoAttributes)) as IGenericAttributeSet;
                }

                return m_SystemEventExpandoAttributes;
            }
        }

        /// <summary>
        /// A cached reference to the SystemEventManager.
        /// </summary>
        private SystemEventManager m_SystemEventManager;

        /// <summary>
        /// Gets the SystemEventManager.
        /// </summary>
        public SystemEventManager SystemEventManager
        {
            get
            {
                if (m_SystemEventManager == null)
                {
                    // This direct cast throws InvalidCastException when Manager is not a
                    // SystemEventManager. A null Manager leaves the field null, so it is read
                    // again on the next access.
                    m_SystemEventManager = (SystemEventManager)Manager;
                }

                return m_SystemEventManager;
            }
        }        
        /// <summary>
        /// Gets or sets a value indicating whether the event for which an alarm is to be created normal or not
        /// </summary>
        [NotScan, Browsable(false)]
        internal bool IsNormalEvent
        {
            get 
            {
                // An unset expando attribute reads as null, so an event counts as normal by
                // default.
                bool normalEventFlag = true;

                object normalEvent = SystemEventExpandoAttributes.GetAttribute(HmiSystemEventExpandoAttributeNames.IsNormalEvent);
                if (normalEvent != null)
                {
                    // The stored value must be a boolean; any other type makes this cast throw
                    // InvalidCastException.
                    normalEventFlag = (bool)normalEvent;
                }

                return normalEventFlag;
            }

            set 
            {
                // The flag is stored in the expando attribute set rather than the system event
                // attribute set. It is hidden from browsing and scanning.
                SystemEventExpandoAttributes.SetAttribute(HmiSystemEventExpandoAttributeNames.IsNormalEvent, value);
            }
        }
        
        #endregion

        #region Constructor and Initialization Logic

        /// <summary>
        /// Prevents a default instance of the HmiSystemEvent class from being created.
        /// </summary>
        protected HmiSystemEvent()
        {
        }

        /// <summary>Create an instance of HmiSystemEvent.</summary>
        /// <returns>Created instance.</returns>
        internal static HmiSystemEvent CreateHmiSystemEvent()
        {
            // The constructor is protected, so this factory is the internal way to create an
            // instance.
            return new HmiSystemEvent();
        }
        #endregion

        #region Type specific properties
        /// <summary>
        /// Gets or sets a value indicating whether any user settings such as AlarmClass changes system event states to be considered user defined
        /// </summary>
        public bool UserModified
        {
            get
            {
                // The value lives in the system event attribute set. DoObjectChanged and
                // DoOnChildObjectChanged set it to true when the user edits the event.
                return SystemEventAttributes.UserModified;
            }

            set
            {
                SystemEventAttributes.UserModified = value;
            }
        }
        #endregion

        #region IHmiAlarm implementation

        /// <summary>
        /// Gets or sets the alarm ID
        /// </summary>       
        [Description("Unique alarm number for identication")]
        [MergableProperty(false)]
        [DeltaOnlineLoadRelevant]
        [Category("(General)")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        public override int Id
        {
            get
            {
                // This only forwards to the base. The override exists to attach the description,
                // category and converter attributes shown above.
                return base.Id;
            }

            set
            {
                base.Id = value;
            }
        }

        /// <summary>
        /// User Interface dependent < see cref="System.Int32"/> Alarm Id.
        /// </summary>
        public override int RuntimeId
        {
            get
            {
                // For a system event the runtime Id is the configured Id itself, with no further
                // mapping.
                return Id;
            }
        }

        #endregion

        #region DoIsReadonly overrides for NS or read-only properties
        /// <summary>
        /// DoIsReadonly is used to determine whether a property is read-only. 
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <returns><c>true</c> if the property is read-only.</returns>
        protected override bool DoIsReadonly(string propertyName)
        {
            // The base decides first. This override can only add read-only properties and never
            // makes a property writable that the base has locked. A null or empty name returns the
            // base answer unchanged.
            bool isReadOnly = base.DoIsReadonly(propertyName);
            if (!isReadOnly && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    // Id, Name and AlarmClass are read-only for every system event, whatever its
                    // Id.
                    case PropertyName.Id:
                    case PropertyName.Name:
                    case PropertyName.AlarmClass:
                        isReadOnly = true;
                        break;
                    case PropertyName.AlarmText:
                        // AlarmText is read-only only for Ids in the inclusive range 350000 to
                        // 350999. For example, Ids 350000 and 350999 are locked, while 349999 and
                        // 351000 keep an editable alarm text.
                        if (Id >= ReadOnlyAlarmIdRangeStart && Id <= ReadOnlyAlarmIdRangeEnd)
                        {
                            isReadOnly = true;
                        }
                        
                        break;                    
                    // These tag, acknowledgement, report and process value properties are locked
                    // for every system event, independent of the Id range used for AlarmText.
                    case PropertyName.AcknowledgementBitNumber:
                    case PropertyName.AcknowledgementTag:
                    case PropertyName.AlarmGroup:
                    case PropertyName.CpuNumber:
                    case PropertyName.DisplaySuppressionMask:
                    case PropertyName.PlcNumber:
                    case PropertyName.ProcessValueTag1:
                    case PropertyName.ProcessValueTag2:
                    case PropertyName.ProcessValueTag3:
                    case PropertyName.ProcessValueTag4:
                    case PropertyName.ProcessValueTag5:
                    case PropertyName.ProcessValueTag6:
                    case PropertyName.ProcessValueTag7:
                    case PropertyName.ProcessValueTag8:
                    case PropertyName.ProcessValueTag9:
                    case PropertyName.ProcessValueTag10:
                    case PropertyName.Report:
                    case PropertyName.SingleAcknowledge:
                    case PropertyName.StatusBitNumber:
                    case PropertyName.StatusTag:
                        isReadOnly = true;
                        break;
                }
            }

            return isReadOnly;
        }
        #endregion

        #region DoIsValid overrides

        /// <summary>
        /// Implements <see cref="ICoreObject.EvaluateValidity"/> for the system event class.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="valueToValidate">property value</param>
        /// <param name="invalidReason">An optional out parameter where this method returns a string describing why the attribute is invalid.</param>
        /// <param name="reason">The validation scenario</param>
        /// <returns>
        /// true if the object can validate the attribute.
        /// </returns>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            // Validation only narrows the base result. A value the base rejects stays rejected,
            // and invalidReason keeps whatever the base set. A null or empty property name returns
            // the base result.
            bool checkResult = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            if (checkResult && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case PropertyName.AlarmClass:
                        {
                            HmiObjectHandle nextLink = (HmiObjectHandle)valueToValidate;
                            IHmiAlarmClass nextCoreObject = (IHmiAlarmClass)nextLink.GetHmiObject().BaseHmiObject;                            
                            // The AlarmClass value passes only when the handle is not empty.
                            checkResult = !nextLink.IsEmpty;
                        }

                        break;
                    default:
                        break;
                }
            }

            return checkResult;
        }
        #endregion

        #region DoValidateReadOnlyProperty Overrides

        /// <summary>
        /// Validate if the attribute is read only
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <returns>Whether the attribute is read only</returns>
        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            // Only AlarmClass is reported as read-only here; every other name yields false. The
            // comparison is an ordinal, case-sensitive string match.
            bool isReadOnly = false;
            if (propertyName.Equals(PropertyName.AlarmClass))
            {
                isReadOnly = true;
            }

            return isReadOnly;
        }

        #endregion

        #region DoGetPropertiesRespondingToLinkedObjectChanges overrides

        /// <summary>
        /// Gets the properties that respond to changes of linked objects.
        /// </summary>
        /// <returns>
        /// An array of PropertyNames for properties that need to respond 
        /// the events RootConnectionRedirected, ChildDataChanged, and 
        /// OwningMembershipChanged.
        /// </returns>
        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            // Every instance returns the same static array, so callers must not change it in
            // place.
            return s_PropertiesRespondingToLinkedObjectChanges;
        }
        #endregion

        /// <summary>
        /// Initializes CoreObject with user supplied property sets.
        /// </summary>
        /// <param name="initParams">values how user like to intialize created object</param>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            // Without a device, no default alarm class is assigned and the base initialization
            // runs alone.
            if (null != this.Device)
            {
                IAlarmClassManager manager = this.ManagerHost[typeof(HmiAlarmClass)] as IAlarmClassManager;
                // The alarm class is assigned before the base initialization runs. The number 3 is
                // passed to GetAlarmClassFromId as it stands.
                this.AlarmClass = manager.GetAlarmClassFromId(this.Device, 3);
            }

            base.DoInitializeForCreateOnly(initParams);
        }

        /// <summary>
        /// Clears the backing store instances for the IHmiSystemEventAttributes and IHmiSystemEventExpandoAttributes when the Undo/Redo operations are performed
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            // Undo and Redo can replace the attribute sets behind CoreObject. Clearing the cached
            // references makes the lazy getters fetch the current sets again on next access.
            // Without this, reads and writes would keep going to the old sets.
            m_SystemEventAttributes = null;
            m_SystemEventExpandoAttributes = null;
            base.DoClearAllAttributeSets();
        }      

        /// <summary> Respond to changed object.</summary>
        /// <param name="changedObject">GenericHostObject ( usually "this")  that has changed.</param>
        /// <param name="eventArgs">changed arguments.</param>
        protected override void DoObjectChanged(ICoreObject changedObject, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs[] eventArgs)
        {
            // User materialising user defined element marks the SystemEvent UserModified
            if (this.IsPrototype == false && eventArgs != null && eventArgs.Length > 0)
            {
                // Changes made while the SystemEventManager is processing, or during import or
                // migration, are not user edits and leave UserModified untouched. Prototypes and
                // calls with no change entries are skipped as well.
                if (this.SystemEventManager.InProcessingState == false && this.Context.IsImportActive == false && this.Context.IsMigrationActive == false)
                {
                    // When priority or alarm alert of a system event changes the UserModified attribute is set to true
                    if (eventArgs[0].Attribute.Equals(PropertyName.Priority) || eventArgs[0].Attribute.Equals(PropertyName.AlarmAlert))
                    {
                        // Only the first change entry is inspected. A Priority or AlarmAlert
                        // change that appears in a later entry does not set UserModified.
                        this.UserModified = true;
                    }
                }
            }

            // The base handler runs after UserModified may have been set, whether or not the flag
            // changed.
            base.DoObjectChanged(changedObject, eventArgs);
        }

        /// <summary>
        /// Indicate a change in a Child
        /// </summary>
        /// <param name="child">Supposedly a string Attribute</param>
        /// <param name="args">address of change list + new data</param>
        protected override void DoOnChildObjectChanged(object child, Siemens.Welrator.Hmi.Utah.Common.Base.ObjectChangedEventArgs args)
        {
            // Any child change counts as a user edit, except when args is null, when the change
            // was created during undo, or when it happens during manager processing, import or
            // migration.
            if (args != null && args.CreatedDuringUndo == false && this.SystemEventManager.InProcessingState == false && this.Context.IsImportActive == false && this.Context.IsMigrationActive == false)
            {
                this.UserModified = true;
            }
        }

        /// <summary>
        /// Filter the events of the type.
        /// Returns modified event descriptor collection.
        /// </summary>
        /// <param name="attributes">Array of attributes to use as a filter.</param>
        /// <param name="proxyEvents">EventDescriptorCollection of events, merged from hmiobject type..</param>
        /// <returns>Updated event descriptors</returns>
        public override EventDescriptorCollection EventFilter(Attribute[] attributes, EventDescriptorCollection proxyEvents)
        {
            EventDescriptorCollection eventDescriptorCollection = base.EventFilter(attributes, proxyEvents);
            // Events that are not normal do not offer the "Coming" event, so it is filtered out of
            // the descriptors returned by the base.
            if (this.IsNormalEvent == false)
            {
                // The lookup is case-sensitive because ignoreCase is false. If no "Coming"
                // descriptor exists, the base collection is returned as is.
                EventDescriptor eventDescriptor = eventDescriptorCollection.Find("Coming", false);
                if (eventDescriptor != null)
                {
                    // The collection from the base may be read-only, and removing from a read-only
                    // EventDescriptorCollection throws. The descriptors are therefore copied into
                    // a list and a new collection is built. The remaining descriptors keep their
                    // order.
                    ArrayList eventList = new ArrayList(eventDescriptorCollection);

                    // removing the coming event from the eventDescriptor Collection
                    eventList.Remove(eventDescriptor);
                    eventDescriptorCollection = new EventDescriptorCollection(eventList.ToArray(typeof(EventDescriptor)) as EventDescriptor[]);
                }
            }

            return eventDescriptorCollection;
        }

        #region IHmiOnlyAlarm implementation

        /// <summary>
        /// Gets or sets the alarm text
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [Category("General")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText
        {
            get
            {
                // This only forwards to the base. The override attaches the text mapping, editor
                // and the HMISystemEventTC text category.
                return base.AlarmText;
            }

            set
            {
                base.AlarmText = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 1
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]        
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText1
        {
            get
            {
                return base.AlarmText1;
            }

            set
            {
                base.AlarmText1 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 2
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]       
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText2
        {
            get
            {
                return base.AlarmText2;
            }

            set
            {
                base.AlarmText2 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 3
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]         
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText3
        {
            get
            {
                return base.AlarmText3;
            }

            set
            {
                base.AlarmText3 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 4
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]        
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText4
        {
            get
            {
                return base.AlarmText4;
            }

            set
            {
                base.AlarmText4 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 5
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]       
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText5
        {
            get
            {
                return base.AlarmText5;
            }

            set
            {
                base.AlarmText5 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 6
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]        
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText6
        {
            get
            {
                return base.AlarmText6;
            }

            set
            {
                base.AlarmText6 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 7
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]       
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText7
        {
            get
            {
                return base.AlarmText7;
            }

            set
            {
                base.AlarmText7 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 8
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]        
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText8
        {
            get
            {
                return base.AlarmText8;
            }

            set
            {
                base.AlarmText8 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 9
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]       
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText9
        {
            get
            {
                return base.AlarmText9;
            }

            set
            {
                base.AlarmText9 = value;
            }
        }

        /// <summary>
        /// Gets or sets additional text 10
        /// </summary>
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]        
        [NonLocalizedCategory("Text")]
        [ApplicableType(".Globalization.HmiText", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategory(CategoryName = "HMISystemEventTC")]
        public override HmiObjectHandle AlarmText10
        {
            get
            {
                return base.AlarmText10;
            }

            set
            {
                base.AlarmText10 = value;
            }
        }

        #endregion
    }
}
