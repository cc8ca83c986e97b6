/*
 * Abstract base for alarm objects in an HMI engineering model. It exposes property-grid properties
 * (PLC and CPU number, display suppression, alarm group, acknowledgement tag and bit), and each
 * one reads and writes an attribute set that derived classes supply. Whether these properties are
 * read-only or valid, and which script events are offered, depends on two things: whether the
 * referenced alarm class uses an acknowledgement model, and whether the device is SCADA-family.
 * Each change to the acknowledgement tag or bit resets the TagBitCombinationHelper validity states
 * for the old pair, then sets them for the new pair. The ValidityState flags are initialized on
 * first demand, and a flipped flag becomes a change notification for its bit-number property. The
 * class also serves itself as the limits and type-converter-params service, and hands out
 * restriction helpers for wiring script functions to events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Scripting;
using Siemens.Welrator.Hmi.Utah.CrossReference;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Tag;

using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Dynamics;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.Utah.Communication;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Derived classes supply Id, AlarmClass, Priority, Report, RuntimeId and the attribute set;
    /// every concrete property below goes through HmiAlarmAttributes rather than holding its own
    /// field.
    /// </summary>
    public abstract class HmiAlarm : HmiObjectEnhancer, IHmiAlarm, IHmiObject, ICachedObject, ICustomTypeDescriptor, ITypeConverterParams, IPropertyDescriptor, IHmiLimitsService, ISupportFireObjectChangedEvent
    {
        /// <summary>
        /// Used only as arguments of the ApplicableType attributes on AlarmGroup and
        /// AcknowledgementTag.
        /// </summary>
        private const ObjectPickerInfo AlarmGroupPickerInfo = (ObjectPickerInfo)4;
        private const ValidationStyle ReferenceValidationStyle = (ValidationStyle)1;

        /// <summary>
        /// Both values count as "no acknowledgement" in IsAlarmClassWithAcknowledgement and in
        /// EventFilter, so the two places must keep treating the same set of models this way.
        /// </summary>
        private const AcknowledgementModels WithoutAcknowledgement = (AcknowledgementModels)1;
        private const AcknowledgementModels WithoutAcknowledgementAlternative = (AcknowledgementModels)8;

        /// <summary>
        /// ModifyTagForAlarmTrigger leaves a tag untouched when its acquisition trigger mode equals
        /// KeptAcquisitionMode, and otherwise switches it to AlarmTriggerAcquisitionMode.
        /// </summary>
        private const AcquisitionModes KeptAcquisitionMode = (AcquisitionModes)3;
        private const AcquisitionModes AlarmTriggerAcquisitionMode = (AcquisitionModes)5;

        /// <summary>
        /// Assigned as the only allowed script language by the browser restriction helper when the
        /// device is SCADA-family.
        /// </summary>
        private const ScriptLanguages ScadaScriptLanguage = (ScriptLanguages)2;

        /// <summary>
        /// Single-bit flags stored in HmiAlarmAttributes.ValidityState; DoValidityStateChangedStuff
        /// turns each flipped bit into a change notification for the matching bit-number property.
        /// </summary>
        private const HmiAlarmInvalidFlags AcknowledgementBitNumberInvalid = (HmiAlarmInvalidFlags)1;
        private const HmiAlarmInvalidFlags StatusBitNumberInvalid = (HmiAlarmInvalidFlags)2;
        private const HmiAlarmInvalidFlags TriggerBitNumberInvalid = (HmiAlarmInvalidFlags)4;
        private const HmiAlarmInvalidFlags PlcAcknowledgementBitNumberInvalid = (HmiAlarmInvalidFlags)8;
        /// <summary>
        /// Marker bit that IsInvalidFlagSet clears, before it runs DoInitializeValidityStates for
        /// the first time.
        /// </summary>
        private const HmiAlarmInvalidFlags ValidityStatesNotInitialized = (HmiAlarmInvalidFlags)0x40000000;
        internal const int minimumDelayTimeSt300 = 250;
        internal const string IdString = "Id", NameString = "Name", AlarmIdString = "AlarmId", UniqueIdString = "UniqueId", AlarmClassString = "AlarmClass", AlarmGroupString = "AlarmGroup", PriorityString = "Priority", ReportString = "Report", AlarmText1String = "AlarmText1", AlarmAlertString = "AlarmAlert", SingleAcknowledgeString = "SingleAcknowledge", DisplaySuppressionMaskString = "DisplaySuppressionMask", TriggerTagString = "TriggerTag", StatusTagString = "StatusTag", StatusBitNumberString = "StatusBitNumber", AcknowledgementTagString = "AcknowledgementTag", AcknowledgementBitNumberString = "AcknowledgementBitNumber", PlcNumberString = "PlcNumber", CpuNumberString = "CpuNumber", DelayString = "Delay", DelayTimeUnitString = "DelayTimeUnit", DelayTimeUnitDependentString = "DelayTimeUnitDependent", LimitValueString = "LimitValue", LimitValueTypeString = "LimitValueType", LimitValueTagString = "LimitValueTag", LimitValueConstantString = "LimitValueConstant", LimitModeString = "LimitMode", HysteresisString = "Hysteresis", HysteresisModeString = "HysteresisMode", HysteresisInPercentString = "HysteresisInPercent";

        public abstract int Id { get; set; }

        public abstract HmiObjectHandle AlarmClass { get; set; }

        public abstract int Priority { get; set; }

        public abstract bool Report { get; set; }

        public abstract int RuntimeId { get; }

        /// <summary>
        /// Every concrete property and validity method dereferences this without a null check, so a
        /// derived class must return a live attribute set before any of them is used.
        /// </summary>
        protected abstract IHmiAlarmAttributes HmiAlarmAttributes { get; }

        /// <summary>
        /// Script events numbered 0 to 4 through ScriptEventAttribute; EventFilter hides
        /// Acknowledge from the designer when the alarm class has no acknowledgement.
        /// </summary>
        [ScriptEventAttribute(0)]
        public event EventHandler Coming;

        [ScriptEventAttribute(1)]
        public event EventHandler Going;

        [ScriptEventAttribute(2)]
        public event EventHandler Acknowledge;

        [ScriptEventAttribute(3)]
        public event EventHandler LoopInAlarm;

        [ScriptEventAttribute(4)]
        public event EventHandler StateChanged;

        private void DummyAvoidCS0067Warning()
        {
            if (Coming != null)
            {
                Coming = null;
            }
            if (Going != null)
            {
                Going = null;
            }
            if (Acknowledge != null)
            {
                Acknowledge = null;
            }
            if (LoopInAlarm != null)
            {
                LoopInAlarm = null;
            }
            if (StateChanged != null)
            {
                StateChanged = null;
            }
        }

        protected HmiAlarm()
        {
        }

        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Category("General")]
        [Description("PLC number")]
        public int PlcNumber
        {
            // Pass-through; DoIsReadonly locks this when its related alarm text block is not
            // selected on the device.
            get { return HmiAlarmAttributes.PlcNumber; }
            set { HmiAlarmAttributes.PlcNumber = value; }
        }

        [Description("CPU number")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Category("General")]
        public int CpuNumber
        {
            get { return HmiAlarmAttributes.CpuNumber; }
            set { HmiAlarmAttributes.CpuNumber = value; }
        }

        [Category("DisplaySuppression")]
        [Editor("Siemens.Welrator.Hmi.Utah.Alarm.DisplaySuppressionMaskEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(UITypeEditor))]
        [Description("Display suppression")]
        [TypeConverter(typeof(DisplaySuppressionMaskTypeConverter))]
        public int DisplaySuppressionMask
        {
            // DoIsReadonly locks this while AlarmGroup is empty or the alarm class has no
            // acknowledgement.
            get { return HmiAlarmAttributes.DisplaySuppressionMask; }
            set { HmiAlarmAttributes.DisplaySuppressionMask = value; }
        }

        [TypeConverter(typeof(AlarmGroupTypeConverter))]
        [ApplicableType(".Alarm.HmiAlarmGroup", ObjectPickerInfo = AlarmGroupPickerInfo, ValidationStyle = ReferenceValidationStyle)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Category("(General)")]
        [Description("Alarm group")]
        public virtual HmiObjectHandle AlarmGroup
        {
            // Stored as a core object and converted to and from a handle on each access; DoIsValid
            // accepts only an empty handle or a user-defined alarm group.
            get { return HmiObjectConstants.GetHandleFromCoreObject(HmiAlarmAttributes.AlarmGroup); }
            set { HmiAlarmAttributes.AlarmGroup = HmiObjectConstants.GetCoreObjectFromObject(value, true); }
        }

        [Category("Acknowledgement")]
        [DependsOn(new string[] { "AlarmClass" })]
        [Description("Single acknowledge")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool SingleAcknowledge
        {
            get { return HmiAlarmAttributes.SingleAcknowledge; }
            set { HmiAlarmAttributes.SingleAcknowledge = value; }
        }

        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Description("Alarm alert")]
        [Category("AlarmAlert")]
        public bool AlarmAlert
        {
            get { return HmiAlarmAttributes.AlarmAlert; }
            set { HmiAlarmAttributes.AlarmAlert = value; }
        }

        [Category("Acknowledgement")]
        [Description("Acknowledgement tag")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ReferenceValidationStyle)]
        public virtual HmiObjectHandle AcknowledgementTag
        {
            get { return HmiObjectConstants.GetHandleFromCoreObject(HmiAlarmAttributes.AcknowledgementTag); }
            set
            {
                // Compares core objects, so assigning a handle for the tag already set does
                // nothing and leaves validity states untouched.
                ICoreObject newTag = HmiObjectConstants.GetCoreObjectFromObject(value, true);
                ICoreObject oldTag = HmiAlarmAttributes.AcknowledgementTag;
                if (newTag != oldTag)
                {
                    // The reset must run before the assignment, because it needs the old tag
                    // together with the current bit number to clear that pair's validity states.
                    TagBitCombinationHelper.ResetValidityStates(this, oldTag, AcknowledgementBitNumber);
                    HmiAlarmAttributes.AcknowledgementTag = newTag;
                    if (value == HmiObjectHandle.Empty)
                    {
                        // Clearing the tag sends the bit number back to 0 through its own setter;
                        // that setter resets and sets states against the now-empty tag before the
                        // final set below.
                        AcknowledgementBitNumber = Minimum;
                    }
                    // On non-SCADA devices the newly referenced tag's acquisition trigger mode is
                    // adjusted; an empty handle is ignored by ModifyTagForAlarmTrigger.
                    if (!IsScadaDevice)
                    {
                        ModifyTagForAlarmTrigger(value);
                    }
                    // Runs after the assignment and any bit reset, so the helper sees the final
                    // tag and bit pair.
                    TagBitCombinationHelper.SetValidityStates(this, "AcknowledgementTag", newTag, AcknowledgementBitNumber);
                }
            }
        }

        [TypeConverter(typeof(IntegerTypeConverter))]
        [Description("Acknowledgment bit number")]
        [Category("Acknowledgement")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        public virtual int AcknowledgementBitNumber
        {
            get { return HmiAlarmAttributes.AcknowledgementBitNumber; }
            set
            {
                // Same reset-then-set order as the tag setter: the old bit number is cleared
                // against the current tag, then the new number is registered; an unchanged value
                // is a no-op.
                int oldBitNumber = HmiAlarmAttributes.AcknowledgementBitNumber;
                if (value != oldBitNumber)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, HmiAlarmAttributes.AcknowledgementTag, oldBitNumber);
                    HmiAlarmAttributes.AcknowledgementBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "AcknowledgementBitNumber", HmiAlarmAttributes.AcknowledgementTag, value);
                }
            }
        }

        /// <summary>
        /// Outside import and migration, the device counts as SCADA when the AlarmText1 property is
        /// available on it; during import or migration the answer comes from Helper for the device
        /// instead.
        /// </summary>
        internal bool IsScadaDevice
        {
            get
            {
                bool isScada = false;
                if (!Context.IsImportActive && !Context.IsMigrationActive)
                {
                    if (base.IsPropertyAvailableOnCurrentDevice("AlarmText1"))
                    {
                        isScada = true;
                    }
                }
                else
                {
                    isScada = Helper.IsScadaFamilyMemberInMigration(this.Device);
                }
                return isScada;
            }
        }

        /// <summary>
        /// Resolved on every access through the context's IManagerHost, using TypeResolver.Tag as
        /// the key; returns null if there is no host or the entry is not an IHmiTagManager.
        /// </summary>
        protected IHmiTagManager TagManager
        {
            get
            {
                IHmiTagManager tagManager = null;
                IManagerHost managerHost = ((IServiceProvider)Context).GetService(typeof(IManagerHost)) as IManagerHost;
                if (managerHost != null)
                {
                    tagManager = managerHost[TypeResolver.Tag] as IHmiTagManager;
                }
                return tagManager;
            }
        }

        /// <summary>
        /// Returns "HMI" unless the handle is of connection type and resolves to an IHmiConnection
        /// with a non-empty PlcId, which is then returned; for example, a tag handle yields "HMI".
        /// A null handle throws.
        /// </summary>
        protected string GetConnectionDriver(HmiObjectHandle connectionHandle)
        {
            if (null == connectionHandle)
            {
                throw new ArgumentNullException("connectionHandle");
            }
            string driver = "HMI";
            if (connectionHandle.HmiType == TypeResolver.Connection)
            {
                IHmiObject hmiObject = connectionHandle.GetHmiObject();
                if (hmiObject != null)
                {
                    IHmiConnection connection = hmiObject.BaseHmiObject as IHmiConnection;
                    if (connection != null && connection.PlcId != string.Empty)
                    {
                        driver = connection.PlcId;
                    }
                }
            }
            return driver;
        }

        /// <summary>
        /// When the device has no text block for the id, the block counts as selected, so dependent
        /// properties stay editable.
        /// </summary>
        public bool IsAlarmTextBlockSelected(AlarmTextBlockIds id)
        {
            bool selected = true;
            IHmiAlarmTextBlock textBlock = Helper.GetAlarmTextBlock(this.Device, id);
            if (textBlock != null)
            {
                return textBlock.Selected;
            }
            return selected;
        }

        /// <summary>
        /// Only ever adds read-only restrictions; a property the base already marks read-only is
        /// returned unchanged.
        /// </summary>
        protected override bool DoIsReadonly(string propertyName)
        {
            bool isReadonly = base.DoIsReadonly(propertyName);
            if (!isReadonly)
            {
                if (propertyName.Equals("AcknowledgementTag") || propertyName.Equals("SingleAcknowledge"))
                {
                    // Acknowledgement tag and single acknowledge are locked whenever the alarm
                    // class has no acknowledgement, including when no alarm class is set.
                    isReadonly = !IsAlarmClassWithAcknowledgement;
                }
                else if (propertyName.Equals("AlarmGroup"))
                {
                    // On SCADA devices the alarm group keeps the base decision; elsewhere it is
                    // locked without acknowledgement.
                    if (!IsScadaDevice)
                    {
                        isReadonly = !IsAlarmClassWithAcknowledgement;
                    }
                }
                else if (propertyName.Equals("AcknowledgementBitNumber"))
                {
                    // A bit number is meaningless without a tag, so it stays locked until
                    // AcknowledgementTag is set.
                    isReadonly = AcknowledgementTag.IsEmpty || !IsAlarmClassWithAcknowledgement;
                }
                else if (propertyName.Equals("DisplaySuppressionMask"))
                {
                    isReadonly = AlarmGroup.IsEmpty || !IsAlarmClassWithAcknowledgement;
                }
                else if (propertyName.Equals("CpuNumber") || propertyName.Equals("PlcNumber"))
                {
                    // CPU and PLC numbers are locked when their mapped text block is deselected; a
                    // name missing from the map keeps the base decision.
                    AlarmTextBlockIds textBlockId;
                    if (Helper.GetRelatedAlarmTextBlocks.TryGetValue(propertyName, out textBlockId))
                    {
                        isReadonly = !IsAlarmTextBlockSelected(textBlockId);
                    }
                }
            }
            return isReadonly;
        }

        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            string reasonText = string.Empty;
            bool reportReason = ((int)reason & 1) != 0;
            // The alarm-specific checks below run only when the base validation has already
            // accepted the value.
            bool isValid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
            if (isValid)
            {
                if (propertyName.Equals("AlarmClass"))
                {
                    // Anything that is not an alarm-class handle, including null or a handle of
                    // another type, is rejected.
                    isValid = false;
                    if (valueToValidate is HmiObjectHandle && ((HmiObjectHandle)valueToValidate).HmiType == TypeResolver.AlarmClass)
                    {
                        isValid = true;
                    }
                }
                else if (propertyName.Equals("AlarmGroup"))
                {
                    isValid = false;
                    if (valueToValidate is HmiObjectHandle)
                    {
                        HmiObjectHandle groupHandle = (HmiObjectHandle)valueToValidate;
                        string subtype = string.Empty;
                        // The Subtype attribute is read only for non-empty handles; an empty
                        // handle is accepted directly, which allows clearing the group.
                        if (groupHandle != HmiObjectHandle.Empty)
                        {
                            subtype = ((ICoreAttributes)groupHandle.CoreObject.GetAttributeSet(typeof(ICoreAttributes))).Subtype;
                        }
                        if (groupHandle == HmiObjectHandle.Empty || (groupHandle.HmiType == TypeResolver.AlarmGroup && subtype.Equals("UserDefined")))
                        {
                            isValid = true;
                        }
                    }
                }
                else if (propertyName.Equals("AcknowledgementBitNumber"))
                {
                    // The flag check comes first and may trigger lazy initialization of validity
                    // states. When a tag is set, the value must also lie within the tag's bit
                    // range; for example, bit 16 on a 16-bit tag fails.
                    isValid = !IsInvalidFlagSet(AcknowledgementBitNumberInvalid, reason);
                    if (isValid && !HmiObjectHandle.IsNullOrEmpty(AcknowledgementTag))
                    {
                        isValid = IsBitNumberValid(propertyName, AcknowledgementTag, (int)valueToValidate);
                    }
                }
            }
            if (!isValid && reasonText != null && reasonText != string.Empty)
            {
                if (reportReason)
                {
                    invalidReason = new MultiLanguageString(reasonText, typeof(HmiAlarm));
                }
            }
            return isValid;
        }

        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            // Base handling runs first; ValidityState changes are then translated into
            // per-property notifications and nothing else is done for them.
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);
            if (propertyName.Equals("ValidityState"))
            {
                DoValidityStateChangedStuff(affectedCategory, oldValue, coreArgs);
                return;
            }
            // Repeats the setter's reset-then-set using the reported old value, so validity states
            // follow acknowledgement tag changes that arrive as change events; events without core
            // args, or created during undo, are skipped.
            if (propertyName.Equals("AcknowledgementTag") && coreArgs != null && !coreArgs.CreatedDuringUndo)
            {
                ICoreObject oldTag = oldValue != null ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                ICoreObject newTag = HmiAlarmAttributes.AcknowledgementTag;
                if (newTag != oldTag)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, oldTag, AcknowledgementBitNumber);
                    TagBitCombinationHelper.SetValidityStates(this, "AcknowledgementTag", newTag, AcknowledgementBitNumber);
                }
            }
        }

        /// <summary>
        /// XOR of old and new flags yields the bits that flipped; for example, old 1
        /// (acknowledgement bit invalid) and new 4 (trigger bit invalid) give 5, which notifies
        /// AcknowledgementBitNumber and TriggerBitNumber. Nothing happens if the old value is not a
        /// flag set.
        /// </summary>
        private void DoValidityStateChangedStuff(AffectedCategories affectedCategory, object oldValue, CoreObjectEventArgs coreArgs)
        {
            if (oldValue is HmiAlarmInvalidFlags)
            {
                HmiAlarmInvalidFlags oldFlags = (HmiAlarmInvalidFlags)oldValue;
                HmiAlarmInvalidFlags newFlags = HmiAlarmAttributes.ValidityState;
                HmiAlarmInvalidFlags changedFlags = oldFlags ^ newFlags;
                if ((int)changedFlags > 0)
                {
                    if ((changedFlags & AcknowledgementBitNumberInvalid) == AcknowledgementBitNumberInvalid)
                    {
                        // Calls the base overload directly, so these notifications do not re-enter
                        // this class's ValidityState handling.
                        base.OnObjectChanged(affectedCategory, "AcknowledgementBitNumber", null);
                    }
                    if ((changedFlags & PlcAcknowledgementBitNumberInvalid) == PlcAcknowledgementBitNumberInvalid)
                    {
                        base.OnObjectChanged(affectedCategory, "PlcAcknowledgementBitNumber", null);
                    }
                    if ((changedFlags & StatusBitNumberInvalid) == StatusBitNumberInvalid)
                    {
                        base.OnObjectChanged(affectedCategory, "StatusBitNumber", null);
                    }
                    if ((changedFlags & TriggerBitNumberInvalid) == TriggerBitNumberInvalid)
                    {
                        base.OnObjectChanged(affectedCategory, "TriggerBitNumber", null);
                    }
                }
            }
        }

        /// <summary>
        /// Validity states are released only for a non-prototype alarm whose device exists and is
        /// neither being deleted nor already deleted; when the whole device goes, nothing is reset.
        /// </summary>
        protected override void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
            if (this.Device != null && !((ICachedObject)this.Device).CoreObject.IsDeleting && !((ICachedObject)this.Device).CoreObject.IsDeleted && !IsPrototype)
            {
                ResetDependingObjectsValidity();
            }
        }

        /// <summary>
        /// Derived classes can override this to release validity states for further tag and bit
        /// pairs beyond the acknowledgement one.
        /// </summary>
        protected virtual void ResetDependingObjectsValidity()
        {
            DoUninitializeValidityStates();
        }

        /// <summary>
        /// The base version registers only the acknowledgement tag and bit pair, with no property
        /// name; it is the counterpart of DoUninitializeValidityStates.
        /// </summary>
        protected virtual void DoInitializeValidityStates()
        {
            TagBitCombinationHelper.SetValidityStates(this, null, HmiAlarmAttributes.AcknowledgementTag, AcknowledgementBitNumber);
        }

        protected virtual void DoUninitializeValidityStates()
        {
            TagBitCombinationHelper.ResetValidityStates(this, HmiAlarmAttributes.AcknowledgementTag, AcknowledgementBitNumber);
        }

        /// <summary>
        /// Initializes validity states lazily, only when the scenario has neither the 16 nor the 4
        /// bit set and the marker is still present. The marker is cleared before initializing, so a
        /// nested validation during initialization does not start it again.
        /// </summary>
        protected bool IsInvalidFlagSet(HmiAlarmInvalidFlags invalidFlag, ValidationScenario reason)
        {
            if (((int)reason & 16) != 16 && ((int)reason & 4) != 4 && (HmiAlarmAttributes.ValidityState & ValidityStatesNotInitialized) == ValidityStatesNotInitialized)
            {
                HmiAlarmAttributes.ValidityState &= ~ValidityStatesNotInitialized;
                DoInitializeValidityStates();
            }
            return (HmiAlarmAttributes.ValidityState & invalidFlag) == invalidFlag;
        }

        /// <summary>
        /// Id and Name refuse invalid values; every other property may be written even when
        /// validation fails.
        /// </summary>
        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            bool canWrite = true;
            if (propertyName.Equals("Id"))
            {
                canWrite = false;
            }
            else if (propertyName.Equals("Name"))
            {
                canWrite = false;
            }
            return canWrite;
        }

        /// <summary>
        /// The "Events" relation is filled in only when the base returns nothing, by listing this
        /// object's events from the dynamic service; without that service the result stays null.
        /// </summary>
        protected override IBrowsableCollection DoGetRelatedObjects(string relationName, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            IBrowsableCollection related = base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);
            if (related == null && !string.IsNullOrEmpty(relationName) && relationName.Equals("Events"))
            {
                IDynamicServiceLocal dynamicService = ((IServiceProvider)Context).GetService(typeof(IDynamicServiceLocal)) as IDynamicServiceLocal;
                if (dynamicService != null)
                {
                    IList<IHmiBLMOEvent> events = dynamicService.GetBLMOEventsFromObject((IHmiObject)this);
                    related = new BrowsableCollection(events as ICollection, collectionBehavior);
                }
            }
            return related;
        }

        /// <summary>
        /// The valid range is 0 through (tag length − 1), with the length from Helper capped by
        /// Maximum. Status bits use half the length; for example, a 16-bit tag allows 0–15 for
        /// ordinary bits but 0–7 for StatusBitNumber. A length of 0 allows only bit 0.
        /// </summary>
        protected bool IsBitNumberValid(string propertyName, HmiObjectHandle tagHandle, int bitNumber)
        {
            bool isValid = false;
            int lowest = Minimum;
            int highest = Helper.GetMaxLengthOfTag(tagHandle, Maximum);
            if (propertyName == "StatusBitNumber")
            {
                highest /= 2;
            }
            if (highest > 0)
            {
                highest--;
            }
            if (bitNumber >= lowest && bitNumber <= highest)
            {
                isValid = true;
            }
            return isValid;
        }

        /// <summary>
        /// False when no alarm class is set, the handle does not resolve, or the object is not an
        /// IHmiAlarmClass; otherwise true unless its model is one of the two models without
        /// acknowledgement.
        /// </summary>
        internal bool IsAlarmClassWithAcknowledgement
        {
            get
            {
                bool withAcknowledgement = false;
                if (null != AlarmClass)
                {
                    IHmiObject hmiObject = AlarmClass.GetHmiObject();
                    if (hmiObject != null)
                    {
                        IHmiAlarmClass alarmClass = hmiObject.BaseHmiObject as IHmiAlarmClass;
                        if (alarmClass != null)
                        {
                            withAcknowledgement = alarmClass.AcknowledgementModel != WithoutAcknowledgement && alarmClass.AcknowledgementModel != WithoutAcknowledgementAlternative;
                        }
                    }
                }
                return withAcknowledgement;
            }
        }

        public override IList BuildNamespaceBoundaries(string propertyName)
        {
            // Id gets no namespace boundaries; all other properties use the base boundaries.
            if (propertyName == "Id")
            {
                return null;
            }
            return base.BuildNamespaceBoundaries(propertyName);
        }

        public override EventDescriptorCollection EventFilter(Attribute[] attributes, EventDescriptorCollection proxyEvents)
        {
            EventDescriptorCollection events = proxyEvents;
            // The filtering is skipped when the alarm class is empty or its core object is a TRef;
            // in those cases all proxy events are returned as given.
            if (!HmiObjectHandle.IsNullOrEmpty(AlarmClass) && !AlarmClass.CoreObject.IsTRef)
            {
                IHmiAlarmClass alarmClass = (IHmiAlarmClass)AlarmClass.GetHmiBaseObject();
                if (alarmClass.AcknowledgementModel == WithoutAcknowledgement || alarmClass.AcknowledgementModel == WithoutAcknowledgementAlternative)
                {
                    EventDescriptor acknowledgeEvent = events.Find("Acknowledge", false);
                    if (acknowledgeEvent != null)
                    {
                        // A new collection is built without Acknowledge, leaving the caller's
                        // collection as it was.
                        ArrayList remaining = new ArrayList(events);
                        remaining.Remove(acknowledgeEvent);
                        events = new EventDescriptorCollection(remaining.ToArray(typeof(EventDescriptor)) as EventDescriptor[]);
                    }
                }
            }
            return events;
        }

        /// <summary>
        /// Returns this object for the converter-params and limits services, and a new restriction
        /// helper on each request for function browsing and lists. Other requests are delegated to
        /// Manager when it is a service provider; otherwise the result is null.
        /// </summary>
        protected override object DoGetService(Type serviceType)
        {
            object service = null;
            if (serviceType == typeof(ITypeConverterParams) || serviceType == typeof(IHmiLimitsService))
            {
                service = this;
            }
            else if (serviceType == typeof(IFunctionBrowserRestriction))
            {
                service = new AlarmFunctionBrowserRestrictionHelper(IsScadaDevice);
            }
            else if (serviceType == typeof(IFunctionListRestriction))
            {
                service = new AlarmFunctionListRestrictionHelper(IsScadaDevice);
            }
            else if (Manager is IServiceProvider)
            {
                service = ((IServiceProvider)Manager).GetService(serviceType);
            }
            return service;
        }

        [NotScanAttribute]
        [Browsable(false)]
        public int UndefinedInteger
        {
            // Fixed -1 returned to callers through the type-converter parameters.
            get { return -1; }
        }

        [NotScanAttribute]
        [Browsable(false)]
        public virtual Limits this[PropertyDescriptor pd]
        {
            // Looks up limits by the descriptor's property name, so descriptors with the same name
            // share limits.
            get { return DoGetLimitsServiceLimits(pd.Name); }
        }

        protected virtual Limits DoGetLimitsServiceLimits(string propertyName)
        {
            // Limits come from the device proxy only; any other proxy, or none, gives
            // Limits.Empty.
            Limits limits = Limits.Empty;
            IHmiObject proxy = Proxy;
            if (proxy is IHmiDeviceProxy)
            {
                limits = Helper.ReadLimitsFromProxy(propertyName, (IHmiDeviceProxy)proxy);
            }
            return limits;
        }

        [NotScanAttribute]
        [Browsable(false)]
        public int Maximum
        {
            // Fixed upper bound used by IsBitNumberValid; assigning it throws.
            get { return int.MaxValue; }
            set { throw new NotSupportedException(); }
        }

        [NotScanAttribute]
        [Browsable(false)]
        public int Minimum
        {
            // Fixed lower bound used for bit numbers and as the reset value when the
            // acknowledgement tag is cleared; assigning it throws.
            get { return 0; }
            set { throw new NotSupportedException(); }
        }

        [Browsable(false)]
        [NotScanAttribute]
        public int Increment
        {
            // Fixed step of 1; assignments are silently ignored.
            get { return 1; }
            set { }
        }

        /// <summary>
        /// Parses names of the form AlarmTexts[n]; for example, "AlarmTexts[12]" gives 12, while
        /// "AlarmTexts[]", "AlarmTexts[a]" or "AlarmTexts" give -1.
        /// </summary>
        protected int IndexOfAlarmText(string propertyName)
        {
            int index = -1;
            if (propertyName != null && propertyName.StartsWith("AlarmTexts"))
            {
                string indexer = propertyName.Remove(0, "AlarmTexts".Length);
                if (indexer.Length > 2 && indexer[0] == '[' && indexer[indexer.Length - 1] == ']')
                {
                    string digits = indexer.Substring(1, indexer.Length - 2);
                    // Trimming every digit character must leave nothing, which ensures the bracket
                    // content is all digits before conversion.
                    if (digits.Length > 0 && digits.Trim("0123456789".ToCharArray()) == string.Empty)
                    {
                        index = Convert.ToInt32(digits);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Intentionally empty override, so the base behaviour for clearing attribute sets does not
        /// run for alarms.
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
        }

        /// <summary>
        /// Maps InfoText to 0 and AlarmText1 to AlarmText10 onto 1 to 10, with the bare "AlarmText"
        /// sharing index 1; any other name gives -1.
        /// </summary>
        protected int GetTextIndexFromPropertyName(string propertyName)
        {
            int index = -1;
            switch (propertyName)
            {
                case "InfoText":
                    index = 0;
                    break;
                case "AlarmText":
                case "AlarmText1":
                    index = 1;
                    break;
                case "AlarmText2":
                    index = 2;
                    break;
                case "AlarmText3":
                    index = 3;
                    break;
                case "AlarmText4":
                    index = 4;
                    break;
                case "AlarmText5":
                    index = 5;
                    break;
                case "AlarmText6":
                    index = 6;
                    break;
                case "AlarmText7":
                    index = 7;
                    break;
                case "AlarmText8":
                    index = 8;
                    break;
                case "AlarmText9":
                    index = 9;
                    break;
                case "AlarmText10":
                    index = 10;
                    break;
            }
            return index;
        }

        protected void ModifyTagForAlarmTrigger(HmiObjectHandle handle)
        {
            if (!HmiObjectHandle.IsNullOrEmpty(handle))
            {
                IHmiTag tag = handle.GetHmiBaseObject() as IHmiTag;
                // A tag whose trigger mode equals KeptAcquisitionMode keeps it; any other mode is
                // overwritten, and handles that do not resolve to an IHmiTag are ignored.
                if (tag != null && ((IHmiTagBase)tag).AcquisitionTriggerMode != KeptAcquisitionMode)
                {
                    ((IHmiTagBase)tag).AcquisitionTriggerMode = AlarmTriggerAcquisitionMode;
                }
            }
        }

        internal bool IsHmiOnlyAlarm
        {
            // True for derived types that implement IHmiOnlyAlarm.
            get { return this is IHmiOnlyAlarm; }
        }

        /// <summary>
        /// Public entry point for raising change events directly on the base, bypassing this
        /// class's ValidityState and AcknowledgementTag handling in OnObjectChanged.
        /// </summary>
        public void FireObjectChangedEvent(AffectedCategories affectedCategory, string propertyName, object oldValue)
        {
            base.OnObjectChanged(affectedCategory, propertyName, oldValue);
        }

        public void FireObjectChangedEvent(string propertyName, object oldValue)
        {
            base.OnObjectChanged(propertyName, oldValue);
        }

        /// <summary>
        /// Explicit interface implementation forwarding to the base scenario value.
        /// </summary>
        PropertyDescriptorScenario IPropertyDescriptor.PropertyDescriptorScenario
        {
            get { return base.PropertyDescriptorScenario; }
            set { base.PropertyDescriptorScenario = value; }
        }

        /// <summary>
        /// Restricts the function browser to the "ALARM" object type. On SCADA devices it also
        /// limits the allowed script language and requires a "void" return type.
        /// </summary>
        private class AlarmFunctionBrowserRestrictionHelper : FunctionBrowserRestrictionHelper
        {
            private bool m_IsScada;

            public AlarmFunctionBrowserRestrictionHelper(bool isScada)
            {
                base.ObjectTypeInternal = "ALARM";
                m_IsScada = isScada;
                if (m_IsScada)
                {
                    base.AllowedScriptingLanguagesInternal = ScadaScriptLanguage;
                    base.ReturnTypeFilterInternal = "void";
                }
            }

            /// <summary>
            /// On SCADA devices a new one-element list is built on each call: "MSG_RTDATA_STRUCT"
            /// for StateChanged and "char*" for every other event. Elsewhere the base filter is
            /// returned unchanged.
            /// </summary>
            public override IList<string> ParameterFilter(string propertyName, string eventName)
            {
                if (m_IsScada)
                {
                    IList<string> parameterTypes = new List<string>(1);
                    if (eventName == "StateChanged")
                    {
                        parameterTypes.Add("MSG_RTDATA_STRUCT");
                    }
                    else
                    {
                        parameterTypes.Add("char*");
                    }
                    base.ParameterFilterInternal = parameterTypes;
                }
                return base.ParameterFilterInternal;
            }
        }

        /// <summary>
        /// On SCADA devices at most one function may be attached, and the list cannot be converted
        /// to a script.
        /// </summary>
        private class AlarmFunctionListRestrictionHelper : FunctionListRestrictionHelper
        {
            public AlarmFunctionListRestrictionHelper(bool isScada)
            {
                if (isScada)
                {
                    base.MaximumNumberofEntriesInFunctionListInternal = 1;
                    base.ConvertableToScriptInternal = false;
                }
            }

            /// <summary>
            /// The StateChanged check ignores case; once it sets the flag to false, later calls on
            /// the same helper instance also return false for other events.
            /// </summary>
            public override bool AreParameterEditable(string propertyName, string eventName)
            {
                if (string.Equals(eventName, "StateChanged", StringComparison.InvariantCultureIgnoreCase))
                {
                    base.AreParameterEditableInternal = false;
                }
                return base.AreParameterEditableInternal;
            }
        }
    }
}
