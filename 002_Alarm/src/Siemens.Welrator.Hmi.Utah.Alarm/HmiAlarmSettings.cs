using System;
using System.Collections;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Represents the alarm settings.
    /// </summary>
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class HmiAlarmSettings : HmiObjectEnhancer, IHmiAlarmSettings, IHmiLimitsService
    {
        #region Fields

        /// <summary>
        /// Lazily filled by AlarmSettingsAttributes; reset by DoClearAllAttributeSets.
        /// </summary>
        private IHmiAlarmSettingsAttributes m_AlarmSettingsAttributes;
        /// <summary>
        /// Lazily filled by ConnectionCollection; reset by DoClearAllAttributeSets.
        /// </summary>
        private IHmiObjectCollection m_ConnectionCollection;

        #endregion

        #region Construction + Initialization

        /// <summary>
        /// Specialized protected constructor.
        /// </summary>
        protected HmiAlarmSettings()
            : base()
        {
        }

        /// <summary>
        /// Factory method to create a HmiAlarmSettings.
        /// </summary>
        /// <returns>New HmiAlarmSettings.</returns>
        internal static HmiAlarmSettings CreateHmiAlarmSettings()
        {
            // The constructor is protected, so instances are made through this factory.
            HmiAlarmSettings hmiAlarmSettings = new HmiAlarmSettings();
            return hmiAlarmSettings;
        }
        #endregion

        #region Attributes

        /// <summary>
        /// Gets or sets Activation of system events.
        /// </summary>
        [Description("Types of system events that can be used on this device at runtime.")]
        public SystemEventTypes SystemEventTypes
        {
            get
            {
                return this.AlarmSettingsAttributes.SystemEventTypes;
            }
            set
            {
                this.AlarmSettingsAttributes.SystemEventTypes = value;
            }
        }

        /// <summary>
        /// Gets or sets the WelratorS7PlcStd.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverter(typeof(BooleanTypeConverter))]
        [Description("Indicates that WelratorS7PlcStd system events can be used on this device at runtime.")]
        public bool WelratorS7PlcStd
        {
            get
            {
                // True only when the Std bit is set, whatever the other bits are.
                return (SystemEventTypes & SystemEventTypes.WelratorS7PlcStd) == SystemEventTypes.WelratorS7PlcStd;
            }
            set
            {
                if (value)
                {
                    // Setting Std also sets Min. Each compound assignment is a separate read and
                    // write of the attribute set, so Std is stored before Min is added.
                    SystemEventTypes |= SystemEventTypes.WelratorS7PlcStd;
                    if ((SystemEventTypes & SystemEventTypes.WelratorS7PlcMin) != SystemEventTypes.WelratorS7PlcMin)
                    {
                        // Always report S7PlcMin if S7PlcStd is present
                        SystemEventTypes |= SystemEventTypes.WelratorS7PlcMin;
                    }
                }
                else
                {
                    // Clearing Std leaves Min set; only clearing Min takes Std away with it.
                    SystemEventTypes &= ~SystemEventTypes.WelratorS7PlcStd;
                }
            }
        }

        /// <summary>
        /// Gets or sets the WelratorS7PlcMin.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), 
        TypeConverter(typeof(BooleanTypeConverter))]
        [Description("Indicates that WelratorS7PlcMin system events can be used on this device at runtime.")]
        public bool WelratorS7PlcMin
        {
            get
            {
                return (SystemEventTypes & SystemEventTypes.WelratorS7PlcMin) == SystemEventTypes.WelratorS7PlcMin;
            }
            set
            {
                if (value)
                {
                    // Setting Min alone never sets Std.
                    SystemEventTypes |= SystemEventTypes.WelratorS7PlcMin;
                }
                else
                {
                    // Clearing Min also clears Std. This keeps the rule that Std is never set
                    // without Min.
                    SystemEventTypes &= ~SystemEventTypes.WelratorS7PlcMin;
                    if ((SystemEventTypes & SystemEventTypes.WelratorS7PlcStd) == SystemEventTypes.WelratorS7PlcStd)
                    {
                        // Don't report S7Std if S7Min is removed
                        SystemEventTypes &= ~SystemEventTypes.WelratorS7PlcStd;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the SimotionPlc.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), 
        TypeConverter(typeof(BooleanTypeConverter))]
        [Description("Indicates that SimotionPlc system events can be used on this device at runtime.")]
        public bool SimotionPlc
        {
            get
            {
                return (SystemEventTypes & SystemEventTypes.SimotionPlc) == SystemEventTypes.SimotionPlc;
            }
            set
            {
                if (value)
                {
                    SystemEventTypes |= SystemEventTypes.SimotionPlc;
                }
                else
                {
                    SystemEventTypes &= ~SystemEventTypes.SimotionPlc;
                }
            }
        }

        /// <summary>
        /// Gets or Sets the number of seconds that a system event is
        /// automatically acknowldedged on the device at runtime.
        /// Zero stands for 'infinite' display of the system events.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
         Description("Display duration of system events on this device at runtime."),
         TypeConverter(typeof(IntegerTypeConverter))]
        public int SystemEventDuration
        {
            get
            {
                return AlarmSettingsAttributes.SystemEventDuration;
            }
            set
            {   
                AlarmSettingsAttributes.SystemEventDuration = value;
            }
        }

        /// <summary>
        /// Gets if system events must be reported to the alarm system on this device.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), 
        Description("Indicates if the system events should be reported on this device at runtime."),
        TypeConverter(typeof(BooleanTypeConverter))]
        public bool Report
        {
            get
            {
                return AlarmSettingsAttributes.Report;
            }
            set
            {   
                AlarmSettingsAttributes.Report = value;
            }
        }

        /// <summary>
        /// Acknowledgement group font text property.
        /// </summary>
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [Description("Text of acknowledgement groups for the device.")]
        [TextCategory(CategoryName = "AlarmTC_GroupText")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public HmiObjectHandle AcknowledgementGroupText
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.AcknowledgementGroupText_Internal);
            }
            set
            {
                // Null is rejected here. A handle whose core object is not an ICoreText fails the
                // cast with InvalidCastException.
                if (null == value)
                {
                    throw new ArgumentNullException("value");
                }

                AcknowledgementGroupText_Internal = (ICoreText)(value).CoreObject;
            }
        }

        /// <summary>
        /// Property for the font text of acknowledgement group, 
        /// that should be used locally.
        /// </summary>
        internal ICoreText AcknowledgementGroupText_Internal
        {
            get
            {
                return AlarmSettingsAttributes.AcknowledgementGroupText;
            }
            set
            {
                AlarmSettingsAttributes.AcknowledgementGroupText = value;
            }
        }

        /// <summary>
        /// Gets or sets buffer overflow warning level.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
        Description("Size of the empty remaining buffer as a percentage at " +
         "which the overflow warning is displayed on the operating unit."),
        TypeConverter(typeof(IntegerTypeConverter))]
        public int BufferOverflow
        {
            get
            {
                return AlarmSettingsAttributes.BufferOverflow;
            }
            set
            {   
                AlarmSettingsAttributes.BufferOverflow = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to use colors defined in alarm class editor for display
        /// in alarm views or use colors defined in alarm views.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), 
        TypeConverter(typeof(BooleanTypeConverter)),
        Description("Indicates whether to use colors defined in alarm class editor for display in alarm views or use colors defined in alarm views.")]
        public bool UseAlarmClassColor
        {
            get
            {
                return AlarmSettingsAttributes.UseAlarmClassColor;
            }
            set
            {
                AlarmSettingsAttributes.UseAlarmClassColor = value;
            }
        }

        /// <summary>
        /// Gets or sets display suppress timeout in seconds.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
        Description("Timeout of the display suppression of alarms."),
        TypeConverter(typeof(IntegerTypeConverter))]
        public int AlarmDisplaySuppressionTimeout
        {
            get
            {
                return AlarmSettingsAttributes.AlarmDisplaySuppressionTimeout;
            }
            set
            {   
                AlarmSettingsAttributes.AlarmDisplaySuppressionTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of alarms (in multiples of 100) to reload at restart after power failure.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
        Description("Number of alarms that should be reloaded after power failure."),
        TypeConverter(typeof(IntegerTypeConverter))]
        public int AlarmReloadCount
        {
            get
            {
                return AlarmSettingsAttributes.AlarmReloadCount;
            }
            set
            {   
                AlarmSettingsAttributes.AlarmReloadCount = value;
            }
        }
        #endregion

        #region Browsing
        /// <summary>
        /// Gets the list of Connections.
        /// </summary>
        [NotScan]
        public IHmiObjectCollection ConnectionCollection
        {
            get
            {
                if (this.m_ConnectionCollection == null)
                {
                    // Built on first access from the device and cached until
                    // DoClearAllAttributeSets.
                    this.m_ConnectionCollection = Helper.GetConnectionCollection(this.Device, false);
                }

                return this.m_ConnectionCollection;
            }
        }
        #endregion

        #region Operator Services for priority range

        /// <summary>
        /// Gets or sets the lowest priority value of the OPC priority range.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
         Description("Lowest priority value of the OPC priority range."),
         TypeConverter(typeof(IntegerTypeConverter))]
        public int PriorityRangeLowestPriority
        { 
            get
            {
                return AlarmSettingsAttributes.PriorityRangeLowestPriority;
            }
            set
            {
                AlarmSettingsAttributes.PriorityRangeLowestPriority = value;
            }
        }

        /// <summary>
        /// Gets or sets the highest priority value of the OPC priority range.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
         Description("Highest priority value of the OPC priority range."),
         TypeConverter(typeof(IntegerTypeConverter))]
        public int PriorityRangeHighestPriority
        {
            get
            {
                return AlarmSettingsAttributes.PriorityRangeHighestPriority;
            }
            set
            {
                AlarmSettingsAttributes.PriorityRangeHighestPriority = value;
            }
        }

        #endregion

        #region OPC Event Mapping

        /// <summary>
        /// Gets or sets whether the OPC event mapping is enabled.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
         Description("Indicates if the OPC event mapping is enabled at runtime."),
         TypeConverter(typeof(BooleanTypeConverter))]
        public bool EventMappingEnabled
        {
            get
            {
                return this.AlarmSettingsAttributes.EventMappingEnabled;
            }
            set
            {
                bool currentValue = this.AlarmSettingsAttributes.EventMappingEnabled;
                // Defaults are filled only when the flag turns on. Handles that are already set
                // are kept, and disabling leaves both handles in place.
                if (value != currentValue)
                {
                    if (value)
                    {                        
                        // Initialize the mapping with the default text blocks.                        
                        if (HmiObjectHandle.IsNullOrEmpty(this.OpcEventSource))
                        {
                            // Origin is in both source lists and BlockDescription is in the
                            // message list, so these defaults pass DoIsValid in either mode.
                            IHmiAlarmTextBlock textblock1 = Helper.GetAlarmTextBlock(this.Device, AlarmTextBlockIds.Origin);
                            this.OpcEventSource = textblock1.Handle;
                        }

                        if (HmiObjectHandle.IsNullOrEmpty(this.OpcEventMessage))
                        {
                            IHmiAlarmTextBlock textblock2 = Helper.GetAlarmTextBlock(this.Device, AlarmTextBlockIds.BlockDescription);
                            this.OpcEventMessage = textblock2.Handle;
                        }
                    }
                }

                // Written last, so the default handles are stored while the flag still reads
                // false.
                this.AlarmSettingsAttributes.EventMappingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the OPC event mapping uses OPC areas.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)),
         Description("Indicates if the OPC event mapping uses OPC areas at runtime."),
         TypeConverter(typeof(BooleanTypeConverter))]
        public bool EventMappingUseOpcAreas
        {
            get { return this.AlarmSettingsAttributes.EventMappingUseOpcAreas; }
            set { this.AlarmSettingsAttributes.EventMappingUseOpcAreas = value; }
        }

        /// <summary>
        /// Gets or sets the source alarm text block for the OPC event mapping.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [ApplicableType(".Alarm.HmiAlarmTextBlock", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter = "Siemens.Welrator.Hmi.Utah.Alarm.AlarmTextBlockTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan", ValidationStyle = ValidationStyle.Always, ObjectPickerInfo = ObjectPickerInfo.UtahSystemDataResourceOnly),
         Description("Alarm text block which is mapped to the OPC event source.")]
        public HmiObjectHandle OpcEventSource
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.AlarmSettingsAttributes.OpcEventSource);
            }
            set
            {
                this.AlarmSettingsAttributes.OpcEventSource = HmiObjectConstants.GetCoreObjectFromObject(value, true);
            }
        }

        /// <summary>
        /// Gets or sets the message alarm text block for the OPC event mapping.
        /// </summary>
        [DeltaOnlineLoadRelevant]
        [ApplicableType(".Alarm.HmiAlarmTextBlock", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", TypeConverter = "Siemens.Welrator.Hmi.Utah.Alarm.AlarmTextBlockTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan", ValidationStyle = ValidationStyle.Always, ObjectPickerInfo = ObjectPickerInfo.UtahSystemDataResourceOnly),
         Description("Alarm text block which is mapped to the OPC event message.")]
        public HmiObjectHandle OpcEventMessage
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(this.AlarmSettingsAttributes.OpcEventMessage);
            }
            set
            {
                this.AlarmSettingsAttributes.OpcEventMessage = HmiObjectConstants.GetCoreObjectFromObject(value, true);
            }
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// AlarmSettingsAttributes.
        /// </summary>
        private IHmiAlarmSettingsAttributes AlarmSettingsAttributes
        {
            get
            {
                if (this.m_AlarmSettingsAttributes == null)
                {
                    // Fetched once and cached until DoClearAllAttributeSets. The 'as' cast gives
                    // null if the set is of another type.
                    this.m_AlarmSettingsAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiAlarmSettingsAttributes)) as IHmiAlarmSettingsAttributes;
                }

                return this.m_AlarmSettingsAttributes;
            }
        }
        #endregion

        #region Property Details
        /// <summary>
        /// Determines whether the specified property is readonly.
        /// </summary>
        /// <param name="propertyName">Property of object to check.</param>
        /// <returns>true, if specified property is readonly; false, if not.</returns>
        protected override bool DoIsReadonly(string propertyName)
        {
            bool isReadonly = base.DoIsReadonly(propertyName);

            // OPC mapping
            if (!isReadonly && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "EventMappingUseOpcAreas":
                    case "OpcEventMessage":
                    case "OpcEventSource":
                        // The three OPC sub-settings are editable only while mapping is enabled.
                        // Base read-only always wins.
                        isReadonly = !this.EventMappingEnabled;
                        break;
                }
            }

            return isReadonly;
        }

        /// <summary>
        /// Used for checks before setting property.
        /// </summary>
        /// <param name="propertyName">Name of the specified property.</param>
        /// <param name="valueToValidate">New value for the property.</param>
        /// <param name="invalidReason">Localized string containing the reason why validation failed. Null if no known reason why the setting validation should fail. May never be null.</param>
        /// <param name="reason">Reason for validation.</param>
        /// <returns>true, if the value corresponds to the config conditions, false, if not.</returns>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            // Base validation runs first; the checks below can only turn a valid result into an
            // invalid one.
            bool isValid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            if (isValid && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "PriorityRangeLowestPriority":
                        // The check is strict, so equal values are rejected: with highest 10,
                        // lowest may be at most 9. Unboxing throws if the value is not a boxed
                        // int.
                        isValid = (int)valueToValidate < this.PriorityRangeHighestPriority;
                        break;
                    case "PriorityRangeHighestPriority":
                        // The check is strict: with lowest 3, highest must be at least 4.
                        isValid = (int)valueToValidate > this.PriorityRangeLowestPriority;
                        break;
                    case "OpcEventSource":
                        // Checked only while mapping is enabled and the value is a handle;
                        // otherwise the base result stands.
                        if (this.EventMappingEnabled && valueToValidate is HmiObjectHandle)
                        {
                            if (!HmiObjectHandle.IsNullOrEmpty(valueToValidate as HmiObjectHandle))
                            {
                                IHmiObject hmiObject = ((HmiObjectHandle)valueToValidate).GetHmiObject();
                                IHmiAlarmTextBlock textBlock = null != hmiObject ? hmiObject.BaseHmiObject as IHmiAlarmTextBlock : null;
                                // A handle that does not resolve to an alarm text block keeps the
                                // base result.
                                if (null != textBlock)
                                {
                                    // Check if the text block is allowed in the current mapping mode
                                    if (!this.EventMappingUseOpcAreas)
                                    {
                                        isValid = HmiAlarmSettings.s_ValidOpcEventSourceTextBlocksForMappingMode2.Contains(textBlock.Id);
                                    }
                                    else
                                    {
                                        isValid = HmiAlarmSettings.s_ValidOpcEventSourceTextBlocksForMappingMode3.Contains(textBlock.Id);
                                    }
                                }
                            }
                            else
                            {
                                // While mapping is enabled, an empty handle is never valid.
                                isValid = false;
                            }
                        }
                        break;
                    case "OpcEventMessage":
                        if (this.EventMappingEnabled && valueToValidate is HmiObjectHandle)
                        {
                            if (!HmiObjectHandle.IsNullOrEmpty(valueToValidate as HmiObjectHandle))
                            {
                                IHmiObject hmiObject = ((HmiObjectHandle)valueToValidate).GetHmiObject();
                                IHmiAlarmTextBlock textBlock = null != hmiObject ? hmiObject.BaseHmiObject as IHmiAlarmTextBlock : null;
                                if (null != textBlock)
                                {
                                    // Check if the text block is allowed in the current mapping mode
                                    isValid = HmiAlarmSettings.s_ValidOpcEventMessageTextBlocks.Contains(textBlock.Id);
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                        break;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns for a property the filters applicable within the scope of the current alarm server.
        /// </summary>
        /// <param name="propertyName">Name of property in question.</param>
        /// <param name="applicableType">Type of object in question.</param>
        /// <returns>Filters applicable for the current context.</returns>
        protected override Utah.Common.Base.IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, System.Type applicableType)
        {
            IHmiObjectMemberSelector memberSelector = null;

            // These filters use the same lists as DoIsValid, so the picker offers only text blocks
            // that will validate. Matching is on the Id attribute.
            if (propertyName == "OpcEventSource")
            {
                memberSelector = new MemberSelector();

                // Only allowed text blocks for mapping mode 2 or mode 3
                IList allowedValues = this.EventMappingUseOpcAreas ? HmiAlarmSettings.s_ValidOpcEventSourceTextBlocksForMappingMode3 : HmiAlarmSettings.s_ValidOpcEventSourceTextBlocksForMappingMode2;                           
                AttributeInFilter filter = new AttributeInFilter(allowedValues, "Id", typeof(IHmiAlarmTextBlockAttributes));
                memberSelector.AddFilter(filter);
            }
            else if (propertyName == "OpcEventMessage")
            {
                memberSelector = new MemberSelector();

                // Only allowed text blocks for mapping mode 1, mode 2 and mode 3
                IList allowedValues = HmiAlarmSettings.s_ValidOpcEventMessageTextBlocks;               
                AttributeInFilter filter = new AttributeInFilter(allowedValues, "Id", typeof(IHmiAlarmTextBlockAttributes));
                memberSelector.AddFilter(filter);
            }

            // Null for every other property.
            return memberSelector;
        }
        #endregion

        /// <summary>
        /// Gets the related objects for a provided relation name.
        /// </summary>
        /// <param name="relationName">The name of the relation.</param>
        /// <param name="filter">Object with filter Expressions.</param>
        /// <param name="sorter">Object with Sort Expressions.</param>
        /// <param name="preloadAttributes">Attributes to preload in one network request.</param>
        /// <param name="collectionBehavior">Behaviour of returned collection. Either all objects or first block.</param>
        /// <returns>Browsable collection for HmiObject.</returns>
        protected override IBrowsableCollection DoGetRelatedObjects
        (
            string relationName,
            IBrowsingFilter filter,
            IBrowsingSorter sorter,
            string[] preloadAttributes,
            BrowsableCollectionBehavior collectionBehavior
        )
        {
            // The base gets the first chance. ConnectionCollection is served here only when the
            // base returns nothing.
            IBrowsableCollection returnValue = base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);
            if (null == returnValue)
            {
                if (relationName.Equals("ConnectionCollection"))
                {
                    IHmiObjectCollection hmiObjects = this.ConnectionCollection;
                    if (hmiObjects != null)
                    {
                        // Wraps the core collection of the cached connections.
                        returnValue = new BrowsableCollection(hmiObjects.CoreCollection);
                    }
                }
            }    

            return returnValue;
        }

        /// <summary>
        /// Clear all attributes that could be placed in an ADO somehow
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            // Drops both caches so the next access fetches them again from the core object.
            this.m_AlarmSettingsAttributes = null;
            this.m_ConnectionCollection = null;
        }

        /// <summary>
        /// Implementation of IGetService.
        /// </summary>
        /// <param name="serviceType">Type of requested service.</param>
        /// <returns>Requested service interface or null, if service is not supported.</returns>
        protected override object DoGetService(System.Type serviceType)
        {
            object service = null;
            if (serviceType == typeof(IHmiLimitsService))
            {
                // This object answers limit requests itself through its indexer.
                service = this;
            }
            else
            {
                service = base.DoGetService(serviceType);
            }

            return service;
        }

        /// <summary>
        /// Gets the properties that depend on the specified property.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        /// <returns>Dependent properties to notify, or null if there are none.</returns>
        protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            HmiObjectEnhancer.PropertyNotificationInfo[] propertyNotificationInfo = null;
            if (!string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    // The read-only state of these three follows this flag, so they must be
                    // refreshed when it changes.
                    case "EventMappingEnabled":
                        propertyNotificationInfo = new HmiObjectEnhancer.PropertyNotificationInfo[]{new HmiObjectEnhancer.PropertyNotificationInfo("EventMappingUseOpcAreas"), 
                                                                                                    new HmiObjectEnhancer.PropertyNotificationInfo("OpcEventMessage"), 
                                                                                                    new HmiObjectEnhancer.PropertyNotificationInfo("OpcEventSource")};
                        break;
                    // Which source text blocks are valid depends on this flag.
                    case "EventMappingUseOpcAreas":
                        propertyNotificationInfo = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("OpcEventSource") };
                        break;
                    // Each priority bound limits the other, in both validation and the limits
                    // indexer.
                    case "PriorityRangeHighestPriority":
                        propertyNotificationInfo = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("PriorityRangeLowestPriority") };
                        break;
                    case "PriorityRangeLowestPriority":
                        propertyNotificationInfo = new HmiObjectEnhancer.PropertyNotificationInfo[] { new HmiObjectEnhancer.PropertyNotificationInfo("PriorityRangeHighestPriority") };
                        break;
                    // The three bool views are derived from these flags.
                    case "SystemEventTypes":
                        propertyNotificationInfo = new HmiObjectEnhancer.PropertyNotificationInfo[]{new HmiObjectEnhancer.PropertyNotificationInfo("WelratorS7PlcMin"), 
                                                                                                    new HmiObjectEnhancer.PropertyNotificationInfo("WelratorS7PlcStd"), 
                                                                                                    new HmiObjectEnhancer.PropertyNotificationInfo("SimotionPlc")};
                        break;
                }
            }

            return propertyNotificationInfo;
        }

        #region IHmiLimitsService Members

        /// <summary>
        /// Gets limits of a property
        /// </summary>
        /// <param name="pd">Property of interest</param>
        /// <returns>Limits of the interested property</returns>
        [Browsable(false)]
        [NotScan]
        public Limits this[System.ComponentModel.PropertyDescriptor pd]
        {
            get
            {
                // The limits start as int.MinValue..int.MaxValue. The device range replaces them
                // when the proxy knows one for this property name.
                Limits limits = Limits.Empty;
                // An explicit cast, so a proxy of another type throws InvalidCastException; a null
                // proxy skips the range lookup.
                IHmiDeviceProxy deviceProprty = (IHmiDeviceProxy)this.Proxy;
                int lower = this.Minimum;
                int upper = this.Maximum;

                // Get limits from Range attribute
                if ((pd.Name != null) && (deviceProprty != null))
                {
                    IRangeAttribute rangeAttribute = deviceProprty.GetRangeValues(pd.Name);
                    if ((null != rangeAttribute) &&
                        (rangeAttribute != RangeAttribute.Empty))
                    {
                        lower = (int)rangeAttribute.MinValue;
                        upper = (int)rangeAttribute.MaxValue;
                    }
                }

                switch (pd.Name)
                {
                    case "PriorityRangeLowestPriority":
                        {
                            int highestPriority = this.PriorityRangeHighestPriority;
                            // Keeps the lowest priority strictly below the highest. For example,
                            // with a device range of 1..1000 and highest 500, the upper limit
                            // becomes 499. If the highest is above the range, the range bound
                            // stays.
                            if (highestPriority <= upper)
                            {
                                upper = highestPriority - 1;
                            }

                            break;
                        }
                    case "PriorityRangeHighestPriority":
                        {
                            int lowestPriority = this.PriorityRangeLowestPriority;
                            // Mirror of the case above. With a device range of 1..1000 and lowest
                            // 10, the lower limit becomes 11.
                            if (lowestPriority >= lower)
                            {
                                lower = lowestPriority + 1;
                            }

                            break;
                        }
                    default:
                        break;
                }

                limits = new Limits(lower, upper);
                return limits;
            }
        }

        /// <summary>
        /// Gets the increment.
        /// </summary>
        /// <remarks>
        /// This property only exists for interface implementation and must not be used. 
        /// The increment is hard coded here and must match the increment implemented in the alarm system
        /// </remarks>
        /// <value>The increment.</value>
        [Browsable(false)]
        [NotScan]
        public int Increment
        {
            get
            {
                // Value must match the increment parameters implemented in the alarm system
                return 1;
            }

            // Assignments are ignored; the getter always returns 1.
            set
            {
            }
        }

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <remarks>
        /// This property only exists for interface implementation and must not be used.        
        /// </remarks>
        /// <value>The maximum.</value>
        [Browsable(false)]
        [NotScan]
        public int Maximum
        {
            get
            {
                // Serves as the upper limit when the device gives no range.
                return int.MaxValue;
            }

            // Assignments are ignored.
            set
            {
            }
        }

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <remarks>
        /// This property only exists for interface implementation and must not be used.
        /// </remarks>
        /// <value>The minimum.</value>
        [Browsable(false)]
        [NotScan]
        public int Minimum
        {
            get
            {
                // Serves as the lower limit when the device gives no range.
                return int.MinValue;
            }

            // Assignments are ignored.
            set
            {
            }
        }
        #endregion

        #region Valid text blocks

        /// <summary>
        /// Text blocks allowed as OPC event source when OPC areas are not used.
        /// </summary>
        private static IList s_ValidOpcEventSourceTextBlocksForMappingMode2 = new AlarmTextBlockIds[]
        {
            AlarmTextBlockIds.Origin,
            AlarmTextBlockIds.Area,
            AlarmTextBlockIds.BlockDescription,
            AlarmTextBlockIds.AdditionalText1,
            AlarmTextBlockIds.AdditionalText2,
            AlarmTextBlockIds.AdditionalText3,
            AlarmTextBlockIds.AdditionalText4,
            AlarmTextBlockIds.AdditionalText5,
            AlarmTextBlockIds.AdditionalText6,
            AlarmTextBlockIds.AdditionalText7,
            AlarmTextBlockIds.AlarmClassName,
            AlarmTextBlockIds.SourcePath,
            AlarmTextBlockIds.ConnectionName,
            AlarmTextBlockIds.DeviceName,
            AlarmTextBlockIds.InfoText
        };

        /// <summary>
        /// Text blocks allowed as OPC event source when OPC areas are used.
        /// </summary>
        private static IList s_ValidOpcEventSourceTextBlocksForMappingMode3 = new AlarmTextBlockIds[]
        {
            AlarmTextBlockIds.Origin,
            AlarmTextBlockIds.Area,
            AlarmTextBlockIds.BlockDescription,
            AlarmTextBlockIds.AdditionalText1,
            AlarmTextBlockIds.AdditionalText2,
            AlarmTextBlockIds.AdditionalText3,
            AlarmTextBlockIds.AdditionalText4,
            AlarmTextBlockIds.AdditionalText5,
            AlarmTextBlockIds.AdditionalText6,
            AlarmTextBlockIds.AdditionalText7,
            AlarmTextBlockIds.AreaPath,
            AlarmTextBlockIds.InfoText
        };

        /// <summary>
        /// Text blocks allowed as OPC event message.
        /// </summary>
        private static IList s_ValidOpcEventMessageTextBlocks = new AlarmTextBlockIds[]
        {
            AlarmTextBlockIds.Origin,
            AlarmTextBlockIds.Area,
            AlarmTextBlockIds.BlockDescription,
            AlarmTextBlockIds.AdditionalText1,
            AlarmTextBlockIds.AdditionalText2,
            AlarmTextBlockIds.AdditionalText3,
            AlarmTextBlockIds.AdditionalText4,
            AlarmTextBlockIds.AdditionalText5,
            AlarmTextBlockIds.AdditionalText6,
            AlarmTextBlockIds.AdditionalText7,
            AlarmTextBlockIds.AlarmClassName,
            AlarmTextBlockIds.AlarmText,
            AlarmTextBlockIds.InfoText
        };

        #endregion
    }
}
