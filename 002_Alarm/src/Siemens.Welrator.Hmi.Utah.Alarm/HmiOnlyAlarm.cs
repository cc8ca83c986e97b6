/*
 * Implements the shared behaviour of alarms that exist only in the HMI layer. It exposes the alarm
 * id, class, priority, report flag, status tag and bit, up to ten process value tags, an info text
 * and up to ten alarm texts as properties backed by attribute sets of one core object. Texts sit
 * in a fixed index collection (slot 0 info text, slots 1 to 10 alarm texts) and are registered in
 * a dictionary so their change events come back out as property changes. Process values are linked
 * core objects kept in a lazily built cache keyed by their Index. Validation, read-only rules,
 * limits and cross reference naming branch on whether the device is SCADA. Attribute caches fill
 * on first use and are dropped by DoClearAllAttributeSets, while text and process value hooks
 * follow OnChangedEventListenerStateChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Resources;
using System.ComponentModel;
using System.Collections.Specialized;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.Utah.CrossReference;

using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Scripting;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Abstract base whose derived types supply RuntimeId. The device family decides where the id
    /// is stored. On a SCADA device it is IHmiScadaAlarmAttributes.UniqueId and ten texts take part
    /// in cross reference checks. On other devices it is IAlarmData.AlarmId and only text slot 1 is
    /// examined there.
    /// </summary>
    public abstract class HmiOnlyAlarm : 
        HmiAlarm, 
        IHmiOnlyAlarm,
        ISupportLocalizedPropertyNames,
        IHmiCrossRefInfoProvider
    {
        #region reserved alarm ids 
        /// <summary>
        /// Lower bound of the id band kept for system events on SCADA devices. The Id setter
        /// accepts ids from 1000000 through 1019999 only for HmiSystemEvent objects. It keeps
        /// ordinary SCADA alarms out of this band unless an import or migration is active.
        /// </summary>
        private const int MinValueSystemEventAlarmIdScada = 1000000;
        /// <summary>
        /// Inclusive upper bound: both the setter and DoIsValid compare with a strict greater-than,
        /// so 1019999 itself still lies inside the band.
        /// </summary>
        private const int MaxValueSystemEventAlarmIdScada = 1019999;
        /// <summary>
        /// The Id setter refuses this id for ordinary SCADA alarms, even while an import or
        /// migration is active. A rejected value is ignored without an exception or change event.
        /// </summary>
        private const int ReservedAlarmIdBedBed = 12508141;
        #endregion

        #region Fields

        // Core objects owned by us. We keep a direct reference to
        // facilitate in our performance optimizations
        /// <summary>
        /// Interface for HmiOnlyAlarm attributes
        /// </summary>
        private IHmiOnlyAlarmAttributes m_HmiOnlyAlarmAttributes;

        /// <summary>
        /// Dictionary to store the process values targeting at the key - index.
        /// </summary>
        private Dictionary<int, IHmiProcessValueAttributes> m_ProcessValues;
        /// <summary>
        /// Alarm data attribute for Step 7.
        /// </summary>
        private IAlarmData m_PeAlarmDataAttributes;

        // Cached references to changed core objects to avoid
        // a direct forward of the changes
        private Dictionary<ICoreText, IList<string>> m_CoreTextPropertyNamesDictionary = new Dictionary<ICoreText, IList<string>>(11);

        /// <summary>
        /// Cache of the IHmiAlarmAttributes set. The HmiAlarmAttributes property fills it on first
        /// access, and DoClearAllAttributeSets resets it to null so the next access reads it again
        /// from the core object.
        /// </summary>
        private IHmiAlarmAttributes m_HmiAlarmAttributes;
    
        /// <summary>
        /// Cache of the SCADA attribute set that holds UniqueId. It is read only on the SCADA
        /// branches of Id and filled lazily like the other attribute caches.
        /// </summary>
        private IHmiScadaAlarmAttributes m_HmiScadaAlarmAttributes;

        /// <summary>
        /// Lazily created wrapper over the "Texts" attribute. Slot 0 holds the info text and slots
        /// 1 to 10 hold the alarm texts, as the *_Internal properties index it.
        /// </summary>
        private RealFixedIndexCollection m_RealFixedIndexCollection;

        #endregion

        #region Construction

        #region Constructor

        /// <summary>
        /// Constructor for HmiOnlyAlarm class.
        /// </summary>
        protected
            HmiOnlyAlarm()
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Gets the runtime id of the alarm.
        /// </summary>
        public abstract override int RuntimeId
        {
            get;
        }
     
        #region Public Members

        #region Overridden HmiObject Members

        /// <summary>
        /// Gets the objects, which are related over the relationName.
        /// </summary>
        /// <param name="relationName">name of the relation</param>
        /// <param name="filter">The filter for related objects.</param>
        /// <param name="sorter">The sorting for related objects.</param>
        /// <param name="preloadAttributes">An array of attribute names of related objects which the caller requests
        /// to be preloaded simultaneously with related objects themselves..</param>
        /// <param name="collectionBehavior">Some increasingly optimizing collection handling flags.</param>
        /// <returns>A specialized object that represents a collection of related objects or null if the provided meta information is unknown.</returns>
        protected override IBrowsableCollection
            DoGetRelatedObjects(string relationName, IBrowsingFilter filter, IBrowsingSorter sorter, 
            string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            // The base class gets the first chance. The text relations below are resolved here
            // only when the base knows no relation of this name and returns null.
            IBrowsableCollection browsableCollection = base.DoGetRelatedObjects(
                relationName, filter, sorter, preloadAttributes, collectionBehavior);

            // Base class returns null value when related objects were not found
            // You have to execute the code below
            if (browsableCollection == null)
            {
                // Each text relation yields a one-element collection. GetHmiText_ForEOM creates
                // and attaches an empty text when the slot is still unset. Browsing one of these
                // relations can therefore add a core text to the alarm and raise a change
                // notification for it.
                if (relationName.Equals("AlarmText1"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(1) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText2"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(2) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText3"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(3) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText4"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(4) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText5"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(5) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText6"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(6) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText7"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(7) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText8"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(8) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText9"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(9) }, collectionBehavior);
                }
                else if (relationName.Equals("AlarmText10"))
                {
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(10) }, collectionBehavior);
                }
                else if (relationName.Equals("InfoText"))
                {
                    // InfoText maps to slot 0 of the text collection, while AlarmText1 to
                    // AlarmText10 map to slots 1 to 10 with the same number.
                    browsableCollection = new BrowsableCollection(new IBrowsable[] { GetHmiText_ForEOM(0) }, collectionBehavior);
                }

            }


            // Any other relation name the base did not know still returns null, which the
            // documented contract treats as unknown meta information.
            return browsableCollection;
        }


        #endregion

        #endregion

        #region Protected Members

        #region StateModel

        /// <summary>
        /// Uses the same lazy pattern as the other attribute caches. The value stays null while
        /// CoreObject is null and is fetched again after DoClearAllAttributeSets. HmiOnlyAlarmTexts
        /// passes this set when it builds the text collection, so it must be available before texts
        /// are read.
        /// </summary>
        protected override IHmiAlarmAttributes HmiAlarmAttributes
        {
            get
            {
                if (m_HmiAlarmAttributes == null
                    && this.CoreObject != null)
                {
                    m_HmiAlarmAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiAlarmAttributes)) as IHmiAlarmAttributes;
                }
                return m_HmiAlarmAttributes;
            }
        }


        #endregion StateModel

        /// <summary>
        /// Gets a value indicating whether the specified property
        /// is read-only.
        /// </summary>
        /// <param name="propertyName">the property to check</param>
        /// <returns><see langword="true"/> if readonly otherwise <see langword="false"/></returns>
        protected override bool DoIsReadonly(string propertyName)
        {
            // The extra rules below only ever lock a property. A property the base already reports
            // as read-only is returned unchanged.
            bool isReadonly = base.DoIsReadonly(propertyName);

            if (isReadonly == false)
            {
                if (propertyName.Equals("StatusBitNumber"))
                {
                    // The bit number can be edited only while a status tag is assigned. With an
                    // empty StatusTag, StatusBitNumber is locked, matching the setter that resets
                    // the bit to Minimum when the tag is cleared.
                    isReadonly = StatusTag.IsEmpty;
                }
                else if (propertyName.Contains("AlarmText"))
                {
                    AlarmTextBlockIds testId;
                    // Contains matches every alarm text property name, such as AlarmText3 or
                    // AlarmText. Names the helper map does not know keep the base result. A known
                    // name is locked when its text block is not selected for this alarm.
                    if (Helper.GetRelatedAlarmTextBlocks.TryGetValue(propertyName, out testId))
                    {
                        isReadonly = !IsAlarmTextBlockSelected(testId);
                    }
                }
            }
            return isReadonly;
        }

        /// <summary>
        /// Initializes the object validity state(s).
        /// </summary>
        protected override void DoInitializeValidityStates()
        {
            // Base states first, then the validity states for the current status tag and bit
            // number are set with no property name. DoUninitializeValidityStates resets the same
            // tag and bit pair.
            base.DoInitializeValidityStates();
            TagBitCombinationHelper.SetValidityStates(this, null, this.HmiOnlyAlarmAttributes.StatusTag, HmiOnlyAlarmAttributes.StatusBitNumber);
        }

        /// <summary>
        /// Uninitializes the object validity state(s)
        /// </summary>
        protected override void DoUninitializeValidityStates()
        {
            base.DoUninitializeValidityStates();
            // Reads the bit through the public StatusBitNumber property, which returns the same
            // stored attribute used in DoInitializeValidityStates.
            TagBitCombinationHelper.ResetValidityStates(this, this.HmiOnlyAlarmAttributes.StatusTag, this.StatusBitNumber);
        }

        /// <summary>
        /// Validates the new value for a property.
        /// </summary>
        /// <param name="propertyName">property name</param>
        /// <param name="valueToValidate">the value to be applied</param>
        /// <param name="invalidReason">the reason if the property was invalid</param>
        /// <param name="reason">Defines the reason for validation.</param>
        /// <returns>true if valid; otherwise, false</returns>
        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            string localizedInvalidReason = String.Empty;
            bool extendedValidation = ((reason & ValidationScenario.UiLogicValueSetting) != 0);
            // The checks below run only when the base accepts the value. They can turn a valid
            // result invalid but never make a rejected value valid.
            bool valid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

            if (valid)
            {
                // StartsWith matches ProcessValue1 to ProcessValue10 and also ProcessValueTag1 to
                // ProcessValueTag10, so both families get this check. The value is cast to
                // HmiObjectHandle and may name a tag directly or a process value whose tag is then
                // used. Handles of any other type leave the result unchanged.
                if (propertyName.StartsWith("ProcessValue"))
                {
                    HmiObjectHandle processValueTagOrTagArray = (HmiObjectHandle)valueToValidate;
                    if (!HmiObjectHandle.IsNullOrEmpty(processValueTagOrTagArray))
                    {
                        HmiObjectHandle processValueTag = null;
                        if (processValueTagOrTagArray.HmiType == TypeResolver.Tag)
                        {
                            processValueTag = processValueTagOrTagArray;
                        }
                        else if (processValueTagOrTagArray.HmiType == TypeResolver.ProcessValue)
                        {
                            IHmiProcessValue processValue = (IHmiProcessValue)processValueTagOrTagArray.GetHmiBaseObject();
                            processValueTag = processValue.ProcessValueTag;
                        }

                        // With no tag to inspect the value stays valid: for example an empty
                        // handle, or a process value whose tag is not set yet.
                        if (!HmiObjectHandle.IsNullOrEmpty(processValueTag))
                        {
                            if (processValueTag.CoreObject.IsTRef)
                            {
                                // Alarm parameters in LAD/FBD that are not tags, so alarm parameters
                                // without data type, are not supported
                                valid = false;
                            }
                            else
                            {
                                // data types mismatch
                                valid = AlarmDataTypeHelper.IsMasterDataTypeValid(processValueTag, HmiDiscreteAlarm.s_ValidDataTypesForProcessValueTags);
                            }
                        }
                    }
                }
                else
                {
                    switch (propertyName)
                    {
                        case "TriggerTag":
                            // TriggerTag must first pass the helper's data type test for this
                            // property. On non-SCADA devices a non-empty tag must also be a plain
                            // tag: not multiplexed, not an array element and not a structure
                            // element.
                            valid = Helper.IsTagDataTypeValidForProperty(this, propertyName, (HmiObjectHandle)valueToValidate);
                            if (valid
                                && !this.IsScadaDevice
                                && valueToValidate is HmiObjectHandle
                                && !HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle)valueToValidate))
                            {
                                IHmiObject hmiObject = ((HmiObjectHandle)valueToValidate).GetHmiObject();
                                if (hmiObject != null)
                                {
                                    IHmiTag tag = hmiObject.BaseHmiObject as IHmiTag;
                                    if (tag != null)
                                    {
                                        valid = (tag.UseMultiplexing == false && tag.IsArrayElement == false && tag.IsStructureElement == false);
                                    }
                                }
                            }
                            // In a structure assignment the earlier result is replaced. On SCADA
                            // the trigger tag must itself be a structure, and on every other
                            // device the assignment is invalid. The equality test means this
                            // applies only when StructureAssignment is the whole scenario value.
                            if (reason == ValidationScenario.StructureAssignment)
                            {
                                if (this.IsScadaDevice)
                                {
                                    IHmiTag triggerTag = (IHmiTag)((HmiObjectHandle)valueToValidate).CoreObject.GetHmiBaseObjectFromCoreObject();
                                    valid = triggerTag.IsStructure;
                                }
                                else
                                {
                                    valid = false;
                                }
                            }
                            break;
                        case "AcknowledgementTag":
                        case "StatusTag":
                            // Acknowledgement and status tags need only the per-property data type
                            // check from the helper.
                            valid = Helper.IsTagDataTypeValidForProperty(this, propertyName, (HmiObjectHandle)valueToValidate);
                            break;
                        case "Id":
                            if (this.IsScadaDevice)
                            {
                                // On SCADA the id must first be unique for the UniqueId attribute
                                // in the name service. Outside import and migration, and for
                                // anything but a system event, it must also be at least 1 and lie
                                // outside 1000000..1019999. For example, 42 passes, while 0 and
                                // 1000500 fail.
                                NameServiceResult nsResult = PeNameService.IsUniqueValue(this.CoreObject, "Siemens.Welrator.Hmi.Utah.Alarm.IHmiScadaAlarmAttributes.UniqueId",
                                    valueToValidate, true);
                                if (nsResult.Return != NameServiceResultType.Unique)
                                {
                                    valid = false;
                                }

                                if (valid && !this.Context.IsImportActive 
                                    && !this.Context.IsMigrationActive
                                    && !(this.BaseHmiObject is HmiSystemEvent))
                                {
                                    valid = ((int)valueToValidate >= 1) && 
                                        ((int)valueToValidate < HmiOnlyAlarm.MinValueSystemEventAlarmIdScada ||
                                        (int)valueToValidate > HmiOnlyAlarm.MaxValueSystemEventAlarmIdScada);
                                }
                            }
                            else
                            {
                                // On other devices only uniqueness of IAlarmData.AlarmId is
                                // checked, and no range applies in validation.
                                NameServiceResult nsResult = PeNameService.IsUniqueValue(CoreObject, "Siemens.Welrator.AlarmServices.ObjectFrame.IAlarmData.AlarmId", 
                                    valueToValidate, true);
                                if (nsResult.Return != NameServiceResultType.Unique)
                                {
                                    valid = false;
                                }
                            }
                            break;
                        case "StatusBitNumber":
                            // An invalid flag recorded for the bit number fails the check first.
                            // Only after that, and only with a status tag set, is the bit tested
                            // against that tag.
                            valid = !IsInvalidFlagSet(HmiAlarmInvalidFlags.StatusBitNumberInvalid, reason);
                            if (valid && !HmiObjectHandle.IsNullOrEmpty(StatusTag))
                            {
                                valid = IsBitNumberValid(propertyName, StatusTag, (int)valueToValidate);
                            }
                            break;
                    }
                }
            }

            if (!valid && !String.IsNullOrEmpty(localizedInvalidReason))
            {
                if (extendedValidation)
                {
                    invalidReason = new MultiLanguageString(localizedInvalidReason, typeof(HmiOnlyAlarm));
                }
            }

            return valid;
        }

        /// <summary>
        /// Handles attribute changes.
        /// </summary>
        /// <param name="affectedCategory">Defines the category of change occurred.</param>
        /// <param name="propertyName">Property(attribute) name that has changed.</param>
        /// <param name="oldValue">Old value of changed property(attribute).</param>
        /// <param name="coreArgs">Core events arguments.</param>
        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            // Base handling runs first, so its notifications go out before the status tag validity
            // states are moved.
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

            // Changes replayed by undo are skipped here, as are calls that carry no core event
            // arguments.
            if (coreArgs != null && coreArgs.CreatedDuringUndo == false)
            {
                if (propertyName.Equals("StatusTag"))
                {
                    // The old value may be a handle or a core object. It is resolved to a core
                    // object so it can be compared with the stored attribute by reference.
                    ICoreObject oldCoreObject = (oldValue != null) ? oldValue.GetCoreObjectFromObject(true) : null;
                    ICoreObject newCoreObject = this.HmiOnlyAlarmAttributes.StatusTag;

                    // Validity states move only when the tag really changed. States tied to the
                    // old tag are reset with the current bit number, then new ones are set under
                    // the StatusTag property name.
                    if (newCoreObject != oldCoreObject)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, oldCoreObject, this.StatusBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, newCoreObject, this.StatusBitNumber);
                    }
                }
            }
        }
        #endregion Protected Members

        #region Clear
        /// <summary>
        /// This method clears all cached attribute sets. Location where attribute sets
        /// are cached needs to be overridden to hold a reference until this method is called.
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            // After the base clears its caches, every local attribute set cache, the text
            // collection wrapper and the process value index map are dropped. Each is rebuilt
            // lazily by its property on next access. The text registration dictionary is not
            // touched.
            base.DoClearAllAttributeSets();
            this.m_ProcessValues = null;
            this.m_HmiOnlyAlarmAttributes = null;
            this.m_PeAlarmDataAttributes = null;
            this.m_RealFixedIndexCollection = null;
            this.m_HmiAlarmAttributes = null;
            this.m_HmiScadaAlarmAttributes = null;           
        }
        #endregion

        #region HmiObjectEvents

        /// <summary>
        /// Called when the event listeners get hooked or unhooked.
        /// </summary>
        /// <param name="hooked">true if listeners were hooked, false otherwise.</param>
        public override void OnChangedEventListenerStateChanged(bool hooked)
        {
            // Base first, then this alarm's own text and process value subscriptions follow the
            // same hooked state.
            base.OnChangedEventListenerStateChanged(hooked);
            if (hooked)
            {
                // Hooking subscribes to every current text and process value, and unhooking
                // reverses it. Between the two calls, SetAlarmText and SetProcessValue keep the
                // hooks in step when a text or link is replaced.
                RegisterRelatedCoreObjects();
            }
            else
            {
                UnRegisterRelatedCoreObjects();
            }
        }

        private void RegisterRelatedCoreObjects()
        {
            // Each text is registered under its property name. AlarmText_Internal and
            // AlarmText1_Internal return the same text, so that text ends up with both names under
            // one event subscription. Empty slots are skipped inside RegisterCoreText.
            RegisterCoreText(this.InfoText_Internal, "InfoText");

            // Alarm text for PE
            RegisterCoreText(this.AlarmText_Internal, "AlarmText");

            // Alarm text for SCADA (raw property names)
            RegisterCoreText(this.AlarmText1_Internal, "AlarmText1");
            RegisterCoreText(this.AlarmText2_Internal, "AlarmText2");
            RegisterCoreText(this.AlarmText3_Internal, "AlarmText3");
            RegisterCoreText(this.AlarmText4_Internal, "AlarmText4");
            RegisterCoreText(this.AlarmText5_Internal, "AlarmText5");
            RegisterCoreText(this.AlarmText6_Internal, "AlarmText6");
            RegisterCoreText(this.AlarmText7_Internal, "AlarmText7");
            RegisterCoreText(this.AlarmText8_Internal, "AlarmText8");
            RegisterCoreText(this.AlarmText9_Internal, "AlarmText9");
            RegisterCoreText(this.AlarmText10_Internal, "AlarmText10");


            // The linked collection is disposed after use. Each linked process value gets the
            // ObjectChanged handler that turns tag changes into ProcessValueN notifications.
            using (ICoreObjectCollection processValues = GetProcessValueCollection())
            {
                foreach (ICoreObject processValue in processValues)
                {
                    HookProcessValueEvents(processValue);
                }
            }
        }

        private void UnRegisterRelatedCoreObjects()
        {
            // UnRegisterCoreText drops a text's whole entry at once. For the text shared by
            // AlarmText and AlarmText1, the second call therefore finds no entry left to remove.
            UnRegisterCoreText(this.InfoText_Internal);

            // Alarm text for PE
            UnRegisterCoreText(this.AlarmText_Internal);

            // Alarm text for SCADA (raw property names)
            UnRegisterCoreText(this.AlarmText1_Internal);
            UnRegisterCoreText(this.AlarmText2_Internal);
            UnRegisterCoreText(this.AlarmText3_Internal);
            UnRegisterCoreText(this.AlarmText4_Internal);
            UnRegisterCoreText(this.AlarmText5_Internal);
            UnRegisterCoreText(this.AlarmText6_Internal);
            UnRegisterCoreText(this.AlarmText7_Internal);
            UnRegisterCoreText(this.AlarmText8_Internal);
            UnRegisterCoreText(this.AlarmText9_Internal);
            UnRegisterCoreText(this.AlarmText10_Internal);

            using (ICoreObjectCollection processValues = GetProcessValueCollection())
            {
                foreach (ICoreObject processValue in processValues)
                {
                    // Process values are unhooked from the current links; values already unlinked
                    // were unhooked by SetProcessValue or RemoveUnusedProcessValues.
                    UnHookProcessValueEvents(processValue);
                }
            }
        }


        #endregion HmiObjectEvents

        #region Initialization

        /// <summary>
        /// Initializes a core object instance.
        /// The method is called upon IHmiObject instantiation via constructor or for every core object member inside HmiObject.PrepareObject.
        /// </summary>
        /// <param name="initData">Default values for the new instance of the HmiObject.</param>
        protected override void DoInitializePrototype(IDictionary initData)
        {
            // Priority defaults to 0 and is written before the base initialization runs, so
            // anything the base writes from initData comes after it.
            this.PeAlarmDataAttributes.Priority = 0;
            base.DoInitializePrototype(initData);
        }
        #endregion

        /// <summary>
        /// Property grid limits: the two bit numbers get a maximum derived from the assigned tag,
        /// every other property uses the base limits, and a null descriptor yields Limits.Empty.
        /// </summary>
        [NotScan]
        [Browsable(false)]
        public override Limits
            this[PropertyDescriptor pd]
        {
            get
            {
                Limits limits = Limits.Empty;
                if (pd != null)
                {
                    int min = Minimum;
                    int max = Maximum;
                    switch (pd.Name)
                    {
                        case "StatusBitNumber":
                            // The status bit maximum is half the helper's tag length minus one,
                            // while the acknowledgement bit maximum is the full length minus one.
                            // For a length of 16 this gives a maximum of 7 and 15 respectively.
                            // Minimum stays the lower bound, and Maximum is the fallback passed to
                            // the helper.
                            max = (Helper.GetMaxLengthOfTag(this.StatusTag, Maximum) / 2) - 1;
                            limits = new Limits(min, max);
                            break;

                        case "AcknowledgementBitNumber":
                            max = Helper.GetMaxLengthOfTag(this.AcknowledgementTag, Maximum) - 1;
                            limits = new Limits(min, max);
                            break;

                        default:
                            limits = base[pd];
                            break;
                    }
                }
                return limits;
            }
        }
        #region Cross references

        #region HmiOnlyAlarm

        #region Properties

        #region Id

        /// <summary>
        /// Gets or sets the AlarmId.
        /// </summary>
        /// <value>AlarmId as UInt16.</value>
        [Category("(General)")]
        [Description("Unique alarm number for identication")]
        [DeltaOnlineLoadRelevant]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        public override int Id
        {
            get
            {
                // SCADA devices report UniqueId from the SCADA attribute set; all other devices
                // report IAlarmData.AlarmId.
                if (IsScadaDevice)
                {
                    return this.HmiScadaAlarmAttributes.UniqueId;
                }

                return this.PeAlarmDataAttributes.AlarmId;
            }

            set
            {
                // Unchanged values do nothing. Values the rules below reject are ignored as well:
                // the setter throws nothing and raises no change event.
                if (value != Id)
                {
                    if (IsScadaDevice)
                    {
                        if (BaseHmiObject is HmiSystemEvent)
                        {
                            // System events on SCADA may take ids only inside 1000000..1019999,
                            // inclusive at both ends.
                            if (value >= MinValueSystemEventAlarmIdScada 
                                && value <= MaxValueSystemEventAlarmIdScada)
                            {
                                object oldValue = Id;
                                this.HmiScadaAlarmAttributes.UniqueId = value;

                                // The value is written to UniqueId but committed to the name
                                // service under the IAlarmData AlarmId attribute, together with
                                // the previous id.
                                PeNameService.CommitValue(CoreObject,
                                    GetAlarmDataAttributeInfo("AlarmId"),
                                    value, oldValue);  // must be commited due to PE limitations
                                OnObjectChanged("Id", oldValue);
                            }
                        }
                        else if (value >= 1 &&
                            (value < MinValueSystemEventAlarmIdScada || value > MaxValueSystemEventAlarmIdScada ||
                                Context.IsImportActive || Context.IsMigrationActive) && value != ReservedAlarmIdBedBed)
                        {
                            // An ordinary SCADA alarm needs an id of at least 1 that is not the
                            // reserved value and lies outside the system event band, unless an
                            // import or migration is running. For example, 1000100 is accepted
                            // during import and ignored otherwise.
                            object oldValue = Id;
                            this.HmiScadaAlarmAttributes.UniqueId = value;

                            PeNameService.CommitValue(CoreObject,
                                GetAlarmDataAttributeInfo("AlarmId"),
                                value, oldValue);  // must be commited due to PE limitations
                            OnObjectChanged("Id", oldValue);
                        }
                    }
                    else
                    {
                        // Non-SCADA ids go straight to AlarmId with no range or name service step
                        // in the setter; uniqueness is checked only in DoIsValid.
                        object oldValue = Id;
                        this.PeAlarmDataAttributes.AlarmId = value;
                        OnObjectChanged("Id", oldValue);        
                    }
                }
            }
        }

        #endregion Id

        #region AlarmClass
            /// <summary>
            /// Gets or sets the AlarmClass.
            /// </summary>
            /// <value>The alarm class.</value>
            [Category("(General)")]
            [Description("Alarm Class")]
            [RefreshProperties(RefreshProperties.All)]
            [TypeConverter(typeof(AlarmClassTypeConverter))]
            [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
            [ApplicableType(".Alarm.HmiAlarmClass", ObjectPickerInfo = ObjectPickerInfo.Custom, ValidationStyle = ValidationStyle.Own)]
            public override HmiObjectHandle 
                AlarmClass
            {
                get
                {
                    // The stored core object is converted to a handle on every read, and nothing
                    // is cached here.
                    return HmiOnlyAlarmAttributes.AlarmClass.GetHandleFromCoreObject();
                }

                set
                {
                    // A null handle is refused with ArgumentNullException before anything is
                    // stored.
                    if (value == null)
                        throw new ArgumentNullException("value");

                    HmiOnlyAlarmAttributes.AlarmClass = value.GetCoreObjectFromObject(false);
                }
            }

        /// <summary>
        /// Gets or sets the AlarmClass core object.
        /// </summary>
        /// <value>The alarm class core object.</value>
        [Browsable(false)]
        [NotScan]
        public ICoreObject AlarmClass_CoreObject
        {
            get
            {
                // Goes through the handle property in both directions, so this view and AlarmClass
                // always show the same stored value.
                return this.AlarmClass.CoreObject;
            }

            set
            {
                this.AlarmClass = value.GetHandleFromCoreObject();
            }
        }
        #endregion AlarmClass

        #region Priority
        /// <summary>
        /// Gets or sets the Priority.
        /// </summary>
        /// <value>The alarm priority.</value>
        [Category("General")]
        [Description("Priority")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public override int
            Priority
        {
            get
            {
                // Priority is stored in the PE alarm data set for every device type, including
                // SCADA.
                return this.PeAlarmDataAttributes.Priority;
            }
            set
            {
                // Equal values raise no change notification; otherwise the old value is captured
                // before the write so listeners receive it.
                if (value != Priority)
                {
                    object oldValue = Priority;
                    this.PeAlarmDataAttributes.Priority = value;
                    OnObjectChanged("Priority", oldValue);
                }
            }
        }
        #endregion Priority

        #region Report
        /// <summary>
        /// Gets or sets the Report.
        /// </summary>
        /// <value>true if report is activated, false otherwise.</value>
        [Category("Miscellaneous")]
        [Description("Report")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public override bool
            Report
        {
            get
            {
                // Stored as a short: any non-zero value reads as true, and writes store only 0 or
                // 1.
                return (0 == this.PeAlarmDataAttributes.Report) ? false : true;
            }
            set
            {
                if (value != Report)
                {
                    object oldValue = Report;
                    this.PeAlarmDataAttributes.Report = (short)((value == false) ? 0 : 1);
                    OnObjectChanged("Report", oldValue);
                }
            }
        }
        #endregion Report

        #region StatusTag
        /// <summary>
        /// Gets or sets the StatusTag.
        /// </summary>
        /// <value>The alarm status tag.</value>
        [Category("Status")]
        [Description("Status tag")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        public HmiObjectHandle 
            StatusTag
        {
            get
            {
                return HmiOnlyAlarmAttributes.StatusTag.GetHandleFromCoreObject();
            }
            set
            {
                // Order matters here. Validity states tied to the old tag are reset while the old
                // bit number is still in place. Then the tag is stored, and the bit number is
                // reset to Minimum when the tag is cleared. Only then are states set for the new
                // tag with the final bit number.
                ICoreObject newCoreObject = value.GetCoreObjectFromObject(true);
                ICoreObject oldValue = HmiOnlyAlarmAttributes.StatusTag;
                if (newCoreObject != oldValue)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, oldValue, this.StatusBitNumber);             
                    HmiOnlyAlarmAttributes.StatusTag = value.GetCoreObjectFromObject(true);
                    if (value == HmiObjectHandle.Empty) // Reset StatusBitNumber if no StatusTag is set
                    {
                        // Resetting through the StatusBitNumber setter also runs its own reset and
                        // set pair against the already stored empty tag.
                        StatusBitNumber = Minimum;
                    }
                    TagBitCombinationHelper.SetValidityStates(this, "StatusTag", newCoreObject, this.StatusBitNumber);
                }
            }
        }

        #endregion StatusTag

        #region StatusBitNumber
        /// <summary>
        /// Gets or sets the StatusBitNumber.
        /// </summary>
        /// <value>The alarm status bit number.</value>
        [Category("Status")]
        [Description("Status bit number")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        public int 
            StatusBitNumber
        {
            get
            {
                return HmiOnlyAlarmAttributes.StatusBitNumber;
            }
            set
            {
                // Each change moves validity states. States for the old bit are reset before
                // storing and states for the new bit are set after, both against the current
                // status tag. For example, changing from 3 to 5 resets tag/bit 3 and sets tag/bit
                // 5.
                int oldvalue = HmiOnlyAlarmAttributes.StatusBitNumber;
                if (value != oldvalue)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, HmiOnlyAlarmAttributes.StatusTag, oldvalue);
                    HmiOnlyAlarmAttributes.StatusBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "StatusBitNumber", HmiOnlyAlarmAttributes.StatusTag, value);
                }
            }
        }
        #endregion StatusBitNumber

        #region ProcessValue1

        /// <summary>
        /// Gets the or sets the ProcessValue1.
        /// </summary>
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        [Browsable(false)]
        public HmiObjectHandle ProcessValue1
        {
            get
            {
                // ProcessValue1 to ProcessValue10 map to zero-based slots 0 to 9 in the process
                // value cache, so the property number is always the slot index plus one.
                return GetProcessValue(0);
            }
            set
            {
                // Setting an empty handle removes the process value at this slot from the links
                // and the cache.
                SetProcessValue(0, value);
            }
        }

        #endregion ProcessValue1

        #region ProcessValue2

        /// <summary>
        /// Gets the or sets the ProcessValue2.
        /// </summary>
        [Browsable(false)]
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        public HmiObjectHandle
            ProcessValue2
        {
            get
            {
                // Slot 1; the same index rule applies to each following ProcessValueN property.
                return GetProcessValue(1);
            }
            set
            {
                SetProcessValue(1, value);
            }
        }

        #endregion ProcessValue2

        #region ProcessValue3

        /// <summary>
        /// Gets the or sets the ProcessValue3.
        /// </summary>
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        [Browsable(false)]
        public HmiObjectHandle
            ProcessValue3
        {
            get
            {
                return GetProcessValue(2);
            }
            set
            {
                SetProcessValue(2, value);
            }
        }

        #endregion ProcessValue3

        #region ProcessValue4

        /// <summary>
        /// Gets the or sets the ProcessValue4.
        /// </summary>
        [Browsable(false)]
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        public HmiObjectHandle ProcessValue4
        {
            get
            {
                return GetProcessValue(3);
            }
            set
            {
                SetProcessValue(3, value);
            }
        }

        #endregion ProcessValue4

        #region ProcessValue5

        /// <summary>
        /// Gets the or sets the ProcessValue5.
        /// </summary>
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        [Browsable(false)]
        public HmiObjectHandle ProcessValue5
        {
            get
            {
                return GetProcessValue(4);
            }
            set
            {
                SetProcessValue(4, value);
            }
        }

        #endregion ProcessValue5

        #region ProcessValue6

        /// <summary>
        /// Gets the or sets the ProcessValue6.
        /// </summary>
        [Browsable(false)]
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        public HmiObjectHandle ProcessValue6
        {
            get
            {
                return GetProcessValue(5);
            }
            set
            {
                SetProcessValue(5, value);
            }
        }

        #endregion ProcessValue6

        #region ProcessValue7

        /// <summary>
        /// Gets the or sets the ProcessValue7.
        /// </summary>
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        [Browsable(false)]
        public HmiObjectHandle ProcessValue7
        {
            get
            {
                return GetProcessValue(6);
            }
            set
            {
                SetProcessValue(6, value);
            }
        }

        #endregion ProcessValue7

        #region ProcessValue8

        /// <summary>
        /// Gets the or sets the ProcessValue8.
        /// </summary>
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        [Browsable(false)]
        public HmiObjectHandle ProcessValue8
        {
            get
            {
                return GetProcessValue(7);
            }
            set
            {
                SetProcessValue(7, value);
            }
        }

        #endregion ProcessValue8

        #region ProcessValue9

        /// <summary>
        /// Gets the or sets the ProcessValue9.
        /// </summary>
        [Browsable(false)]
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        public HmiObjectHandle ProcessValue9
        {
            get
            {
                return GetProcessValue(8);
            }
            set
            {
                SetProcessValue(8, value);
            }
        }

        #endregion ProcessValue9

        #region ProcessValue10

        /// <summary>
        /// Gets the or sets the ProcessValue10.
        /// </summary>
        [Browsable(false)]
        [ApplicableType(".Alarm.HmiProcessValue", ValidationStyle = ValidationStyle.Own)]
        public HmiObjectHandle ProcessValue10
        {
            get
            {
                return GetProcessValue(9);
            }
            set
            {
                SetProcessValue(9, value);
            }
        }

        #endregion ProcessValue10

        #region ProcessValueTag1
        /// <summary>
        /// Gets or sets the ProcessValueTag1.
        /// </summary>
        [Category("AlarmParameter")]
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        public HmiObjectHandle ProcessValueTag1
        {
            get
            {
                // ProcessValueTagN reads the tag of the process value at slot N-1, or Empty when
                // that slot has no process value.
                return GetProcessValueTag(0);
            }
            set
            {
                // Setting a tag creates the slot's process value when it is missing. Setting an
                // empty tag clears the whole slot, including the process value link.
                SetProcessValueTag(0, value);
            }
        }
        #endregion ProcessValueTag1

        #region ProcessValueTag2
        /// <summary>
        /// Gets or sets the ProcessValueTag2.
        /// </summary>
        [Category("AlarmParameter")]
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        public HmiObjectHandle 
            ProcessValueTag2
        {
            get
            {
                return GetProcessValueTag(1);
            }
            set
            {
                SetProcessValueTag(1, value);
            }
        }
        #endregion ProcessValueTag2

        #region ProcessValueTag3
        /// <summary>
        /// Gets or sets the ProcessValueTag3.
        /// </summary>
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Category("AlarmParameter")]
        public HmiObjectHandle 
            ProcessValueTag3
        {
            get
            {
                return GetProcessValueTag(2);
            }
            set
            {
                SetProcessValueTag(2, value);
            }
        }
        #endregion ProcessValueTag3

        #region ProcessValueTag4
        /// <summary>
        /// Gets or sets the ProcessValueTag4.
        /// </summary>
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Category("AlarmParameter")]
        public HmiObjectHandle 
            ProcessValueTag4
        {
            get
            {
                return GetProcessValueTag(3);
            }
            set
            {
                SetProcessValueTag(3, value);
            }
        }
        #endregion ProcessValueTag4

        #region ProcessValueTag5
        /// <summary>
        /// Gets or sets the ProcessValueTag5.
        /// </summary>
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Category("AlarmParameter")]
        public HmiObjectHandle 
            ProcessValueTag5
        {
            get
            {
                return GetProcessValueTag(4);
            }
            set
            {
                SetProcessValueTag(4, value);
            }
        }
        #endregion ProcessValueTag5

        #region ProcessValueTag6
        /// <summary>
        /// Gets or sets the ProcessValueTag6.
        /// </summary>
        [Category("AlarmParameter")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Browsable(true)]
        public HmiObjectHandle 
            ProcessValueTag6
        {
            get
            {
                return GetProcessValueTag(5);
            }
            set
            {
                SetProcessValueTag(5, value);
            }
        }
        #endregion ProcessValueTag6

        #region ProcessValueTag7
        /// <summary>
        /// Gets or sets the ProcessValueTag7.
        /// </summary>
        [Category("AlarmParameter")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Browsable(true)]
        public HmiObjectHandle 
            ProcessValueTag7
        {
            get
            {
                return GetProcessValueTag(6);
            }
            set
            {
                SetProcessValueTag(6, value);
            }
        }
        #endregion ProcessValueTag7

        #region ProcessValueTag8
        /// <summary>
        /// Gets or sets the ProcessValueTag8.
        /// </summary>
        [Category("AlarmParameter")]
        [Browsable(true)]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        public HmiObjectHandle 
            ProcessValueTag8
        {
            get
            {
                return GetProcessValueTag(7);
            }
            set
            {
                SetProcessValueTag(7, value);
            }
        }
        #endregion ProcessValueTag8

        #region ProcessValueTag9
        /// <summary>
        /// Gets or sets the ProcessValueTag9.
        /// </summary>
        [Category("AlarmParameter")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [Browsable(true)]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        public HmiObjectHandle 
            ProcessValueTag9
        {
            get
            {
                return GetProcessValueTag(8);
            }
            set
            {
                SetProcessValueTag(8, value);
            }
        }
        #endregion ProcessValueTag9

        #region ProcessValueTag10
        /// <summary>
        /// Gets or sets the ProcessValueTag10.
        /// </summary>
        [Category("AlarmParameter")]
        [TypeConverter(typeof(AdvancedTagTypeConverter))]
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.Partner)]
        [Browsable(true)]
        public HmiObjectHandle 
            ProcessValueTag10
        {
            get
            {
                return GetProcessValueTag(9);
            }
            set
            {
                SetProcessValueTag(9, value);
            }
        }
        #endregion ProcessValueTag10

        /// <summary>
        /// Gets or sets the alarm text for PE (master system).
        /// </summary>
        public virtual HmiObjectHandle AlarmText
        {
            get
            {
                // The PE alarm text is the same core text as AlarmText1, reached through
                // AlarmText_Internal.
                return AlarmText_Internal.GetHandleFromCoreObject();
            }
            set
            {
                // A null handle throws ArgumentNullException. A core object that is not an
                // ICoreText makes the cast throw InvalidCastException.
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text (PE only)
        /// </summary>
        internal ICoreText AlarmText_Internal
        {
            get
            {
                // Aliases text slot 1, so writing here replaces AlarmText1 too, and SetAlarmText
                // then registers the new text under both names.
                return AlarmText1_Internal;
            }
            set
            {
                AlarmText1_Internal = value;
            }
        }

        /// <summary>
        /// Gets or sets info text
        /// </summary>
        [Category("Infotext")]
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_InfoText")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        public HmiObjectHandle InfoText
        {
            get
            {
                return InfoText_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.InfoText_Internal = (ICoreText)value.CoreObject;
            }
        }

        internal ICoreText InfoText_Internal
        {
            get
            {
                // The info text occupies slot 0 of the text collection.
                return GetAlarmText(0);
            }
            set
            {
                SetAlarmText(0, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 1)
        /// </summary>
        public virtual HmiObjectHandle AlarmText1
        {
            get
            {
                return AlarmText1_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText1_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 1 (PE and SCADA)
        /// </summary>
        internal ICoreText AlarmText1_Internal
        {
            get
            {
                // Slot 1 is shared by the PE alarm text and the first SCADA alarm text.
                return GetAlarmText(1);
            }
            
            set
            {
                SetAlarmText(1, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 2)
        /// </summary>
        public virtual HmiObjectHandle AlarmText2
        {
            get
            {
                return AlarmText2_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText2_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 2 (SCADA)
        /// </summary>
        internal ICoreText AlarmText2_Internal
        {
            get
            {
                // Slots 2 to 10 hold the remaining SCADA alarm texts, and each property number
                // equals its slot index.
                return GetAlarmText(2);
            }

            set
            {
                SetAlarmText(2, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 3)
        /// </summary>
        public virtual HmiObjectHandle AlarmText3
        {
            get
            {
                return AlarmText3_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText3_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 3 (SCADA)
        /// </summary>
        internal ICoreText AlarmText3_Internal
        {
            get
            {
                return GetAlarmText(3);
            }

            set
            {
                SetAlarmText(3, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 4)
        /// </summary>
        public virtual HmiObjectHandle AlarmText4
        {
            get
            {
                return AlarmText4_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText4_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 4 (SCADA)
        /// </summary>
        internal ICoreText AlarmText4_Internal
        {
            get
            {
                return GetAlarmText(4);
            }

            set
            {
                SetAlarmText(4, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 5)
        /// </summary>
        public virtual HmiObjectHandle AlarmText5
        {
            get
            {
                return AlarmText5_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText5_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 5 (SCADA)
        /// </summary>
        internal ICoreText AlarmText5_Internal
        {
            get
            {
                return GetAlarmText(5);
            }

            set
            {
                SetAlarmText(5, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 6)
        /// </summary>
        public virtual HmiObjectHandle AlarmText6
        {
            get
            {
                return AlarmText6_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText6_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 6 (SCADA)
        /// </summary>
        internal ICoreText AlarmText6_Internal
        {
            get
            {
                return GetAlarmText(6);
            }

            set
            {
                SetAlarmText(6, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 7)
        /// </summary>
        public virtual HmiObjectHandle AlarmText7
        {
            get
            {
                return AlarmText7_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText7_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 7 (SCADA)
        /// </summary>
        internal ICoreText AlarmText7_Internal
        {
            get
            {
                return GetAlarmText(7);
            }

            set
            {
                SetAlarmText(7, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 8)
        /// </summary>
        public virtual HmiObjectHandle AlarmText8
        {
            get
            {
                return AlarmText8_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText8_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 8 (SCADA)
        /// </summary>
        internal ICoreText AlarmText8_Internal
        {
            get
            {
                return GetAlarmText(8);
            }

            set
            {
                SetAlarmText(8, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 9)
        /// </summary>
        public virtual HmiObjectHandle AlarmText9
        {
            get
            {
                return AlarmText9_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText9_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 9 (SCADA)
        /// </summary>
        internal ICoreText AlarmText9_Internal
        {
            get
            {
                return GetAlarmText(9);
            }

            set
            {
                SetAlarmText(9, value);
            }
        }

        /// <summary>
        /// Gets or sets the alarm text for SCADAs (prime 10)
        /// </summary>
        public virtual HmiObjectHandle AlarmText10
        {
            get
            {
                return AlarmText10_Internal.GetHandleFromCoreObject();
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                this.AlarmText10_Internal = (ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// Gets or sets alarm text 10 (SCADA)
        /// </summary>
        internal ICoreText AlarmText10_Internal
        {
            get
            {
                return GetAlarmText(10);
            }

            set
            {
                SetAlarmText(10, value);
            }
        }

        private ICoreText GetAlarmText(int index)
        {
            // Thin wrapper over the collection slot. Callers such as GetHmiText_ForEOM treat a
            // null result as an empty slot.
            return GetHmiOnlyAlarmText(index);
        }

        private void SetAlarmText(int index, ICoreText coreText)
        {
            // The old text is unregistered before the slot is overwritten. This removes every name
            // it was registered under and unhooks its change event.
            ICoreText oldAlarmText = GetHmiOnlyAlarmText(index);
            UnRegisterCoreText(oldAlarmText);
            SetHmiOnlyAlarmText(index, coreText);

            // register information text
            string propertyName = Helper.GetAlarmTextPropertyName(index);
            // The new text is registered under the property name the helper derives from the
            // index, and a change is raised for that name with a null old value.
            RegisterCoreText(coreText, propertyName);
            FireCoreTextReferenceChangedEvent(propertyName, coreText);

            // Register Alarm text for PE
            if (index == 1)
            {
                // Slot 1 also answers to AlarmText, so it is registered under that name and
                // AlarmText listeners are notified. Registering a text that is already known only
                // adds the name, so its event stays hooked once.
                const string hmiAlarmText = "AlarmText";
                RegisterCoreText(coreText, hmiAlarmText);
                FireCoreTextReferenceChangedEvent(hmiAlarmText, coreText);            
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Finds the registered text whose name list contains propertyName, using an exact
        /// culture-invariant comparison. It unregisters that text entirely, including any other
        /// names it carried. The outer loop stops after the matching entry, so ct is that entry's
        /// text; with no match nothing is removed.
        /// </summary>
        internal void DoAdditionalUndoRedoText(string propertyName)
        { 
            bool doUnregister = false;
            ICoreText ct =null;
            IEnumerator<KeyValuePair<ICoreText, IList<string>>> iter = m_CoreTextPropertyNamesDictionary.GetEnumerator();
            while(!doUnregister && iter.MoveNext())
            {
                ct = iter.Current.Key;
                IList<string> array = iter.Current.Value;
                for(int i=0;i<array.Count;i++)
                {
                    if(string.Equals(array[i],propertyName,StringComparison.InvariantCulture))
                    {
                        doUnregister = true;
                    }
                }
            }
            if(doUnregister == true)
            {
                this.UnRegisterCoreText(ct);
            }
        }

        /// <summary>
        /// Keeps one dictionary entry per text, holding the list of property names that text
        /// serves. Null texts are ignored.
        /// </summary>
        private void RegisterCoreText(ICoreText coreText, string propertyName)
        {
            if (coreText != null)
            {
                IList<string> propertyNameList;
                if(m_CoreTextPropertyNamesDictionary.TryGetValue(coreText,out propertyNameList) )
                {
                    if(propertyNameList == null) { propertyNameList = new List<string>(1); }
                    if(!propertyNameList.Contains(propertyName))
                    {
                        propertyNameList.Add(propertyName);
                    }
                }
                else
                {
                    // Only the first registration of a text hooks TextChangedEvent, so a text
                    // shared by several properties is subscribed once. Later registrations just
                    // append the name when absent.
                    propertyNameList = new List<string>(1);
                    propertyNameList.Add(propertyName);
                    m_CoreTextPropertyNamesDictionary.Add(coreText, propertyNameList);
                    
                    // register for core object update events
                    this.HookCoreTextEvents(coreText);
                }
            }
        }

        /// <summary>
        /// Tells listeners that the property now refers to another text, passing null as the old
        /// value.
        /// </summary>
        private void FireCoreTextReferenceChangedEvent(string propertyName, ICoreText coreText)
        {        
            OnObjectChanged(propertyName, null);
        }

        private void UnRegisterCoreText(ICoreText coreText)
        {
            if (coreText != null)
            {
                // unregister for core object update events
                this.UnHookCoreTextEvents(coreText);

                m_CoreTextPropertyNamesDictionary.Remove(coreText);
            }
        }

        private void HookCoreTextEvents(ICoreText coreText)
        {
            if (coreText != null)
            {
                // HandleCoreTextChanged is the single handler for every registered text; it finds
                // the names to notify through the dictionary.
                coreText.TextChangedEvent += HandleCoreTextChanged;
            }
        }

        private void UnHookCoreTextEvents(ICoreText coreText)
        {
            if (coreText != null)
            {
                coreText.TextChangedEvent -= HandleCoreTextChanged;
            }
        }

        private void HandleCoreTextChanged(object sender, CoreObjectEventArgs e)
        {
            // Text edits replayed by undo are ignored and produce no property notifications.
            if (e.CreatedDuringUndo == false)
            {
                InternalHandleCoreTextChanged((ICoreText)sender);
            }
        }

        private void InternalHandleCoreTextChanged(ICoreText coreText)
        {
            // Raises an AlarmText category change for every name the text is registered under. For
            // the AlarmText name on a non-SCADA device, it also deletes process values that are no
            // longer referenced, since the edited text may have dropped a parameter. The cache is
            // not rebuilt in that call.
            if ((coreText != null) && m_CoreTextPropertyNamesDictionary.ContainsKey(coreText))
            {
                IList<string> propertyNameList = m_CoreTextPropertyNamesDictionary[coreText];
                foreach (string propertyName in propertyNameList)
                {
                    OnObjectChanged(AffectedCategories.AlarmText, propertyName, null);

                    if (propertyName.Equals("AlarmText") && !IsScadaDevice)
                    {
                        RemoveUnusedProcessValues(false);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the process value core collection.
        /// </summary>
        /// <returns>Process value core collection.</returns>
        public ICoreObjectCollection
            GetProcessValueCollection()
        {
            // Returns every linked process value. Unlike the cache, it does not pass
            // SkipNonInitializedObjects, so it may include entries the index cache leaves out.
            // Callers dispose the collection.
            return CoreObject.GetLinkedObjects(HmiOnlyAlarmData.HmiProcessValueRelation,
                GetLinkedObjectsFlags.LockForRead |
                GetLinkedObjectsFlags.OpenObjectsForReadInTransaction |
                GetLinkedObjectsFlags.RelationOfTypeHmiOnlyAlarm |
                GetLinkedObjectsFlags.UnlockAfterRead);

        }

        /// <summary>
        /// Add the core object to the HmiProcessValueCollection.
        /// </summary>
        /// <param name="processValue">Core object which references to ICoreProcessValueRef.</param>
        private void
            AddProcessValue(ICoreObject processValue)
        {
            // Only links the core object to the alarm; cache, Index and event hooks are handled by
            // SetProcessValue.
            CoreObject.AddLink(HmiOnlyAlarmData.HmiProcessValueRelation, processValue);
        }

        /// <summary>
        /// Remove the core object from the HmiProcessValueCollection.
        /// </summary>
        /// <param name="processValue">Core object which references to ICoreProcessValue.</param>
        private void
            RemoveProcessValue(ICoreObject processValue)
        {
            // Only unlinks; the process value object itself is deleted only by
            // RemoveUnusedProcessValues.
            CoreObject.RemoveLink(HmiOnlyAlarmData.HmiProcessValueRelation, processValue);
        }

        /// <summary>
        /// Built once from the linked process values and kept until DoClearAllAttributeSets or a
        /// rebuild in RemoveUnusedProcessValues. Only initialized entries belonging to this alarm's
        /// Device are taken, keyed by their Index. When two entries share an index, the first one
        /// read wins. The map is created only when the linked collection is not null.
        /// </summary>
        private IDictionary<int, IHmiProcessValueAttributes> ProcessValuesInitialized
        {
            get
            {
                if (m_ProcessValues == null)
                {
                    using (ICoreObjectCollection citColl = CoreObject.GetLinkedObjects(
                        HmiOnlyAlarmData.HmiProcessValueRelation,
                        GetLinkedObjectsFlags.OpenObjectsForReadInTransaction |
                        GetLinkedObjectsFlags.LockForRead |
                        GetLinkedObjectsFlags.RelationOfTypeHmiOnlyAlarm |
                        GetLinkedObjectsFlags.SkipNonInitializedObjects |
                        GetLinkedObjectsFlags.UnlockAfterRead))
                    {
                        if (citColl != null)
                        {
                            m_ProcessValues = new Dictionary<int, IHmiProcessValueAttributes>(10);
                            foreach (ICoreObject citEntry in citColl)
                            {
                                IHmiProcessValueAttributes processValue = citEntry.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                                if ((processValue != null) && (m_ProcessValues.ContainsKey(processValue.Index) == false)
                                    && (this.Device == citEntry.GetHmiBaseObjectFromCoreObject().Device))
                                {
                                    m_ProcessValues.Add(processValue.Index, processValue);
                                }
                            }
                        }
                    }
                }
                return m_ProcessValues;
            }
        }

        private IHmiOnlyAlarmAttributes HmiOnlyAlarmAttributes
        {
            get
            {
                // Backs status tag, status bit number and alarm class, and stays null while
                // CoreObject is null.
                if (m_HmiOnlyAlarmAttributes == null && this.CoreObject != null)
                {
                    m_HmiOnlyAlarmAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiOnlyAlarmAttributes)) as IHmiOnlyAlarmAttributes;
                }
                return m_HmiOnlyAlarmAttributes;
            }
        }

        private IHmiScadaAlarmAttributes HmiScadaAlarmAttributes
        {
            get
            {
                // Read only on SCADA paths of Id; filled on first use and dropped by
                // DoClearAllAttributeSets.
                if (m_HmiScadaAlarmAttributes == null && this.CoreObject != null)
                {
                    m_HmiScadaAlarmAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiScadaAlarmAttributes)) as IHmiScadaAlarmAttributes;
                }
                return m_HmiScadaAlarmAttributes;
            }
        }

        private IAlarmData PeAlarmDataAttributes
        {
            get
            {
                // Holds AlarmId, Priority and Report. It is fetched on first use and dropped by
                // DoClearAllAttributeSets.
                if (m_PeAlarmDataAttributes == null)
                {
                    m_PeAlarmDataAttributes = this.CoreObject.GetAttributeSet(typeof(IAlarmData)) as IAlarmData;
                }
                return m_PeAlarmDataAttributes;
            }
        }

        /// <summary>
        /// Bounds the text loops in the cross reference methods: on non-SCADA devices only slot 1
        /// is examined, on SCADA slots 1 to 10.
        /// </summary>
        private int MaximalNumberOfAlarmTexts
        {
            get
            {
                if (IsScadaDevice == false)
                {
                    return 1;
                }
                return 10;
            }
        }

        private int MaximalNumberOfAlarmParameters
        {
            get
            {
                if (IsScadaDevice == false)
                {
                       return 1;
                }
                return 10;
            }
        }

        private IAttributeInfo GetAlarmDataAttributeInfo(string attribute)
        {
            // Looks up the attribute metadata of the IAlarmData set by name from the core object's
            // type. The Id setter passes the AlarmId entry to the name service commit.
            IAttributeSetInfo asInfo = this.CoreObject.GetObjectType().AttributeSets["Siemens.Welrator.AlarmServices.ObjectFrame.IAlarmData"];
            return asInfo.Attributes[attribute];
        }

        /// <summary>
        /// Gets the HmiOnlyAlarm core text
        /// </summary>
        /// <param name="index">HmiOnlyAlarm core text index</param>
        /// <returns>The core object which references to a ICoreText</returns>
        private ICoreText GetHmiOnlyAlarmText(int index)
        {
            // Slot 0 is the info text and slots 1 to 10 are the alarm texts; the stored object is
            // cast to ICoreText.
            return (ICoreText)HmiOnlyAlarmTexts[index];
        }

        /// <summary>
        /// Sets the HmiOnlyAlarmText at the specified index.
        /// </summary>
        /// <param name="index">HmiOnlyAlarmText index.</param>
        /// <param name="coreText">HmiOnlyAlarmText core object.</param>
        public void
            SetHmiOnlyAlarmText(int index, ICoreText coreText)
        {
            // Writes the slot only. Unlike SetAlarmText, it neither changes registrations nor
            // raises change notifications.
            HmiOnlyAlarmTexts[index] = coreText;
        }

        private ICoreText
            GetHmiText_ForEOM(int index)
        {
            // Returns the text at the index, creating and attaching a new one when the slot is
            // empty. The new text goes through SetAlarmText, so it is registered and announced
            // like any other assignment.
            ICoreText coreText = GetAlarmText(index) as ICoreText;
            if (coreText == null)
            {
                coreText = CreateHmiCoreText(index);
                SetAlarmText(index, coreText);
            }
            return coreText;
        }

        private ICoreText CreateHmiCoreText(int index)
        {
            // Creates a text owned by this alarm's core object. It is initialized through the
            // ICoreTextExtendedData initializer with the text category the helper derives for the
            // slot's property name.
            ICoreText coreText = null;
            ICoreObject owner = this.CoreObject;

            IDictionary hashTable = new HybridDictionary(1);
            hashTable.Add("Category", Helper.GetTextCategoryFromHmiObject(this, Helper.GetAlarmTextPropertyName(index)));
            
            ICreateParams createParams = new CreateParams();
            createParams.Initializer = new HybridDictionary(1);
            createParams.Initializer.Add("Siemens.Automation.ObjectFrame.ICoreTextExtendedData"
                , hashTable);
            // The object type is the HmiTextData type from the context's meta data, and the
            // created instance is cast to ICoreText.
            IObjectTypeInfo objectInfo = owner.Context.Meta.GetObjectType(HmiTextData.TypeId);
            coreText = (ICoreText)owner.Context.CreateInstance(objectInfo, owner, createParams);
            
            return coreText;
        }

        internal RealFixedIndexCollection
            HmiOnlyAlarmTexts
        {
            get
            {
                // Created on first access over the Texts attribute with the HmiAlarmAttributes
                // set. DoClearAllAttributeSets drops it so it is rebuilt against fresh attribute
                // sets.
                if (m_RealFixedIndexCollection == null)
                {
                    m_RealFixedIndexCollection = new RealFixedIndexCollection(CoreObject, "Texts", HmiAlarmAttributes);
                }
                return m_RealFixedIndexCollection;
            }
        }

        /// <summary>
        /// Gets the tag from the ProcessValue.
        /// </summary>
        /// <param name="index">The index to which the process value target at.</param>
        /// <returns>HmiObjectHandle of ProcessValue or HmiObjectHandle.Empty.</returns>
        private HmiObjectHandle
            GetProcessValueTag(int index)
        {
            // Empty when the slot has no process value; otherwise the tag is read through the
            // process value's HMI object.
            HmiObjectHandle processValueTag = HmiObjectHandle.Empty;

            HmiObjectHandle processValue = GetProcessValue(index);
            if (!HmiObjectHandle.IsNullOrEmpty(processValue))
            {
                processValueTag = ((IHmiProcessValue)processValue.GetHmiBaseObject()).ProcessValueTag;
            }
            return processValueTag;
        }

        /// <summary>
        /// Sets the tag to the ProcessValue at the specified index.
        /// If the ProcessValue is null, it will be created.  
        /// </summary>
        /// <param name="index">The index to which the process value target at.</param>
        /// <param name="hmiProcessValueTag">The HmiProcessValue to set.</param>
        private void
            SetProcessValueTag(int index, HmiObjectHandle hmiProcessValueTag)
        {
            HmiObjectHandle processValue = HmiObjectHandle.Empty;
            HmiObjectHandle processValueTag = HmiObjectHandle.Empty;

            // With a non-empty tag, the slot's process value is reused or created under this alarm
            // when missing, and its tag is replaced. With an empty tag processValue stays Empty,
            // so the final SetProcessValue call removes the slot.
            if (!HmiObjectHandle.IsNullOrEmpty(hmiProcessValueTag))
            {
                processValue = GetProcessValue(index);
                // If exist processValueTag for this index the processValue will
                // be initialized else it will be created.
                if (HmiObjectHandle.IsNullOrEmpty(processValue))
                {
                    // A newly created process value is owned by this alarm's core object in the PE
                    // core context.
                    ICoreObject citProcessValue = HmiProcessValueData.CreateInstance(Context.PeCoreContext, CoreObject);
                    processValue = citProcessValue.GetHmiObjectHandleFromObject();
                }

                if (!HmiObjectHandle.IsNullOrEmpty(processValue))
                {
                    IHmiProcessValue newProcessValue = (IHmiProcessValue) processValue.GetHmiBaseObject();
                    processValueTag = newProcessValue.ProcessValueTag;
                    newProcessValue.ProcessValueTag = hmiProcessValueTag;
                }
            }
            // Always runs, even when the process value was reused. Links, hooks and the
            // notifications for both ProcessValueTagN and ProcessValueN are therefore refreshed.
            SetProcessValue(index, processValue);
        }

        /// <summary>
        /// Gets the ProcessValue at a specified index.
        /// </summary>
        /// <param name="index">The index to which the process value target at.</param>
        /// <returns>HmiProcessValue, which can be null.</returns>
        private HmiObjectHandle GetProcessValue(int index)
        {
            // Reads through the cache; a missing index and a null entry both give Empty.
            HmiObjectHandle hmiProcessValue = HmiObjectHandle.Empty;
            IHmiProcessValueAttributes processValue = null;

            if (ProcessValuesInitialized.TryGetValue(index, out processValue))
            {
                if (processValue != null)
                {
                    hmiProcessValue = processValue.CoreObject.GetHmiObjectHandleFromObject();
                }
            }

            return hmiProcessValue;
        }

        /// <summary>
        /// Sets a ProcessValue at the specified index.
        /// If already exist a ProcessValue for this index it will be replaced else the ProcessValue will be added 
        /// the HmiOnlyAlarmProcessValues collection. If the ProcessValue is null the will exist should be removed.
        /// </summary>
        /// <param name="index">Defines the index to which the process value target at.</param>
        /// <param name="hmiProcessValue">The HmiProcessValue to set.</param>
        private void SetProcessValue(int index, HmiObjectHandle hmiProcessValue)
        {
            IHmiProcessValueAttributes newProcessValue = null;
            ICoreObject newCoreProcessValue = null;
            ICoreObject oldCoreProcessValue = null;
            HmiObjectHandle oldValue = HmiObjectHandle.Empty;
            HmiObjectHandle oldTagValue = HmiObjectHandle.Empty;

            if (!HmiObjectHandle.IsNullOrEmpty(hmiProcessValue))
            {
                // The new process value gets its Index set to the slot first, so the cache key and
                // the stored index agree.
                newCoreProcessValue = hmiProcessValue.CoreObject;
                newProcessValue = newCoreProcessValue.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                newProcessValue.Index = index;
            }

            // Check if already a ProcessValue for this index exists
            if (ProcessValuesInitialized.ContainsKey(index))
            {
                // An existing entry is unlinked and unhooked, and its handle and tag are kept as
                // old values for the notifications. When old and new are the same object, it is
                // unlinked and then linked again.
                IHmiProcessValueAttributes oldProcessValue = (IHmiProcessValueAttributes)ProcessValuesInitialized[index];
                if (oldProcessValue != null)
                {
                    oldCoreProcessValue = oldProcessValue.CoreObject;
                    this.RemoveProcessValue(oldCoreProcessValue);
                    this.UnHookProcessValueEvents(oldCoreProcessValue);
                    oldValue = oldCoreProcessValue.GetHmiObjectHandleFromObject();
                    oldTagValue = oldProcessValue.ProcessValueTag.GetHmiObjectHandleFromObject();
                }

                if (newCoreProcessValue != null)
                {
                    // The new value is hooked and linked before it is stored in the cache, in both
                    // branches.
                    this.HookProcessValueEvents(newCoreProcessValue);
                    this.AddProcessValue(newCoreProcessValue);
                }
                ProcessValuesInitialized[index] = newProcessValue;
            }
            else
            {
                if (newCoreProcessValue != null)
                {
                    this.HookProcessValueEvents(newCoreProcessValue);
                    this.AddProcessValue(newCoreProcessValue);
                }
                ProcessValuesInitialized[index] = newProcessValue;
            }

            // if the new ProcessValue is null, in all cases EmptyHmiObject, then it will be removed.
            if (newProcessValue == null)
            {
                // A null entry is written first and then removed here, so an empty handle leaves
                // no key behind.
                ProcessValuesInitialized.Remove(index);
            }

            // Two notifications follow, tag first. For index 2 they are ProcessValueTag3 with the
            // old tag, then ProcessValue3 with the old process value.
            string propertyName = "ProcessValueTag" + Convert.ToString(index + 1);
            OnObjectChanged(propertyName, oldTagValue);

			propertyName = "ProcessValue" + Convert.ToString(index + 1);
            OnObjectChanged(propertyName, oldValue);
        }

        /// <summary>
        /// Hook the ObjectChangedEvent from ICoreProcessValue.
        /// </summary>
        /// <param name="processValue">ICoreProcessValue on which the ObjectChangedEvent attached.</param>
        private void
            HookProcessValueEvents(ICoreObject processValue)
        {
            if (processValue != null)
            {
                // Only core objects that expose ICoreObjectEvents are hooked; others are skipped
                // without error.
                ICoreObjectEvents coreEvent = processValue as ICoreObjectEvents;
                if (coreEvent != null)
                {
                    coreEvent.ObjectChangedEvent += HandleProcessValueChanged;
                }
            }
        }

        /// <summary>
        /// UnHook the ObjectChangedEvent from ICoreProcessValue.
        /// </summary>
        /// <param name="processValue">ICoreProcessValue on which the ObjectChangedEvent attached.</param>
        private void
            UnHookProcessValueEvents(ICoreObject processValue)
        {
            if (processValue != null)
            {
                // Mirrors HookProcessValueEvents, so it is skipped for the same objects.
                ICoreObjectEvents coreEvent = processValue as ICoreObjectEvents;
                if (coreEvent != null)
                {
                    coreEvent.ObjectChangedEvent -= HandleProcessValueChanged;
                }
            }
        }

        private void HandleProcessValueChanged(object sender, ObjectChangedEventArgs e)
        {
            HandleProcessValueChanged_Internal(sender, e);
        }

        private void HandleProcessValueChanged_Internal(
            object sender,
            ObjectChangedEventArgs e)
        {
            // A ProcessValue object changed. If a crossReference are related 
            // on a ProcessValue, we need to call an OnObjectChanged Event for
            // the ProcessValue.
            if ((e != null) && e.Attribute.Equals("ProcessValueTag") && (sender != null))
            {
                // Only ProcessValueTag changes are forwarded, and the sender's Index gives the
                // property name. For example, Index 0 raises ProcessValue1 with the event's old
                // value.
                IHmiProcessValueAttributes newProcessValue = ((ICoreObject)sender).GetAttributeSet(
                    typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;

                if (newProcessValue != null)
                {
                    string propertyName = "ProcessValue" + Convert.ToString(newProcessValue.Index + 1);

                    OnObjectChanged(propertyName, e.OldValue);
                }
            }
        }
        #endregion Methods

        #region IHmiCrossRefInfoProvider Members

        /// <summary>
        /// Gets the property name for the link object
        /// </summary>
        /// <param name="linkObject">Links the referenced and the referencee object.</param>
        /// <param name="referencee">The object to which the CrossReference concerns.</param>
        /// <returns>Null or the property name under which the referenced object would be listed on the PropertyGrid UI.</returns>
        public string GetPropertyUITextForLinkage(ICoreObject linkObject, ICoreObject referencee)
        {
            // Analog alarm limit links on non-SCADA devices are reported as LimitValue. A null
            // link, or one that is neither a text nor a process value, gives null.
            if (linkObject != null && linkObject.GetObjectType().IsTypeOf(typeof(HmiAnalogAlarmLimitData)) && this.IsScadaDevice == false)
            {
                return StringLocalizer.GetPropertyDisplayName(HmiType, "LimitValue", null);
            }
            else if (linkObject == null || (!linkObject.GetObjectType().IsTypeOf(typeof(HmiTextData)) && !linkObject.GetObjectType().IsTypeOf(typeof(HmiProcessValueData))))
            {
                return null;
            }

            if (this.IsScadaDevice == false)
            {
                // WinCC flexible
                ICoreText coreText = GetAlarmText(1);
                // Non-SCADA devices always report the AlarmText1 display name for text and process
                // value links.
                return StringLocalizer.GetPropertyDisplayName(HmiType, "AlarmText1");
            }
            else
            {
                // Device is a SCADA
                for (int i = 1; i <= MaximalNumberOfAlarmTexts; i++)
                {
                    // On SCADA, the first non-empty alarm text whose referenced objects contain
                    // the link names the property, using its text block's localized display name.
                    ICoreText alarmText = GetAlarmText(i);
                    HmiObjectHandle textHandle = alarmText.GetHandleFromCoreObject();
                    if (HmiObjectHandle.Empty != textHandle
                        && alarmText.GetAllReferencedObject().Values.Contains(linkObject))
                    {
                        return GetLocalizedPropertyName("AlarmText" + i);
                    }
                }
                // Otherwise, a process value whose tag is the referencee is reported as
                // ProcessValueTag with its Index plus one; Index 4 gives ProcessValueTag5. If
                // neither matches, null is returned.
                if (linkObject.GetObjectType().IsTypeOf(typeof(HmiProcessValueData))
                    && referencee.GetObjectType().IsTypeOf(typeof(HmiTagData)))
                {
                    IHmiProcessValueAttributes processValue = linkObject.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                    if (processValue != null
                        && processValue.ProcessValueTag.GetHandleFromCoreObject() == referencee.GetHandleFromCoreObject())
                    {
                        return GetLocalizedPropertyName("ProcessValueTag" + (processValue.Index + 1));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Checks if the cross reference is the only one providing a compliancy on the given linkObject/referencee
        /// couple.
        /// </summary>
        /// <returns>true if the linkage is valid; otherwise false.</returns>
        public bool IsLinkageValid(ICoreObject linkObject, ICoreObject referencee)
        {
            // Anything other than a process value link is accepted. A process value link is valid
            // when one of the texts counted by MaximalNumberOfAlarmTexts references it, or when
            // its own tag is the referencee; otherwise false.
            if (linkObject == null || !linkObject.GetObjectType().IsTypeOf(typeof(HmiProcessValueData)))
            {
                return true;
            }

            for (int i = 1; i <= MaximalNumberOfAlarmTexts; i++)
            {
                ICoreText alarmText = GetAlarmText(i);
                HmiObjectHandle textHandle = alarmText.GetHandleFromCoreObject();
                if (HmiObjectHandle.Empty != textHandle
                    && alarmText.GetAllReferencedObject().Values.Contains(linkObject))
                {
                    return true;
                }
            }

            if (linkObject.GetObjectType().IsTypeOf(typeof(HmiProcessValueData))
                && referencee.GetObjectType().IsTypeOf(typeof(HmiTagData)))
            {
                IHmiProcessValueAttributes processValue = linkObject.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                if (processValue != null
                    && processValue.ProcessValueTag.GetHandleFromCoreObject() == referencee.GetHandleFromCoreObject())
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Services
        protected override object DoGetService(Type serviceType)
        {
            if (typeof(ICrossRefPropertyNameProvider) == serviceType)
            {
                // The alarm serves as its own cross reference property name provider. Each request
                // for IAlarmFormattedTextService gets a new instance, and other types go to the
                // base.
                return this;
            }
            if (typeof(IAlarmFormattedTextService) == serviceType)
            {
                return new AlarmFormattedTextService();
            }

            return base.DoGetService(serviceType);
        }
        #endregion Services

        #region ProcessValue
        /// <summary>
        /// This function gets the related localized property name by the given property name.
        /// </summary>
        /// <param name="propertyName">Property name to use.</param>
        /// <returns>Related localized property name or <see langword="string.Empty"/> in the case of an error.</returns>
        public string GetLocalizedPropertyName(string propertyName)
        {
            string localizedPropertyName = string.Empty;
            
            // An empty string is returned for a null or empty name, for a name without a text
            // block, and for a block without a display name.
            if (!String.IsNullOrEmpty(propertyName))
            {
                IHmiAlarmTextBlock textBlock = GetAlarmTextBlockForProperty(propertyName);
                if (textBlock != null && !HmiObjectHandle.IsNullOrEmpty(textBlock.DisplayName))
                {
                    // The display name is a core text, localized for the UI in this alarm's
                    // context by the helper.
                    localizedPropertyName = Helper.GetCoreTextStringLocalizedForUI(Context, textBlock.DisplayName.CoreObject as ICoreText);
                }
            }          

            return localizedPropertyName;
        }

        /// <summary>
        /// This function gets the related AlarmTextBlock for the property.
        /// </summary>
        /// <param name="propertyName">Property name to use.</param>
        /// <returns>AlarmTextBlock or <see langword="null"/> in the case of error or if alarm text block for the property was not found.</returns>
        private IHmiAlarmTextBlock GetAlarmTextBlockForProperty(string propertyName)
        {
            IHmiAlarmTextBlock alarmTextBlock = null;

            // AlarmText and AlarmText1 share one block, and each ProcessValueTag name maps to its
            // own block. Any other name, including InfoText and ProcessValueN, gives null.
            switch (propertyName)
            {
                case "AlarmText":
                case "AlarmText1":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText1); break;
                }

                case "AlarmText2":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText2); break;
                }

                case "AlarmText3":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText3); break;
                }

                case "AlarmText4":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText4); break;
                }

                case "AlarmText5":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText5); break;
                }

                case "AlarmText6":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText6); break;
                }

                case "AlarmText7":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText7); break;
                }

                case "AlarmText8":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText8); break;
                }

                case "AlarmText9":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText9); break;
                }

                case "AlarmText10":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.AlarmText10); break;
                }

                case "ProcessValueTag1":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag1); break;
                }

                case "ProcessValueTag2":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag2); break;
                }

                case "ProcessValueTag3":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag3); break;
                }

                case "ProcessValueTag4":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag4); break;
                }

                case "ProcessValueTag5":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag5); break;
                }

                case "ProcessValueTag6":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag6); break;
                }

                case "ProcessValueTag7":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag7); break;
                }

                case "ProcessValueTag8":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag8); break;
                }

                case "ProcessValueTag9":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag9); break;
                }

                case "ProcessValueTag10":
                {
                    alarmTextBlock = this.GetAlarmTextBlock_Internal(AlarmTextBlockIds.ProcessValueTag10); break;
                }
            }

            return alarmTextBlock;
        }

        /// <summary>
        /// Gets alarm text block.
        /// </summary>
        /// <param name="alarmTextBlockIds">Alarm text block id for alarm text block to be returned</param>
        /// <returns>IHmiAlarmTextBlock object with specific alarm text block id</returns>
        private IHmiAlarmTextBlock GetAlarmTextBlock_Internal(AlarmTextBlockIds alarmTextBlockIds)
        {
            // The block is looked up for this alarm's current Device.
            return Helper.GetAlarmTextBlock(Device, alarmTextBlockIds);
        }

        /// <summary>
        /// Gets the match process value for a tag.
        /// </summary>
        /// <param name="tag">Tag for which the process value should be found</param>
        /// <returns>ICoreProcessValue if found; otherwise <see langword="null"/>.</returns>
        internal ICoreObject GetMatchingProcessValue(ICoreObject tag)
        {
            // Returns the first linked process value whose tag is the given core object, compared
            // by reference. A null tag or no match gives null.
            ICoreObject coreProcessValue = null;
            if (tag != null)
            {
                using (ICoreObjectCollection processValueCollection = GetProcessValueCollection())
                {
                    if (processValueCollection != null)
                    {
                        foreach (ICoreObject processValue in processValueCollection)
                        {
                            IHmiProcessValueAttributes hmiProcessValue =
                            processValue.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                            if (hmiProcessValue != null && hmiProcessValue.ProcessValueTag == tag)
                            {
                                coreProcessValue = hmiProcessValue.CoreObject;
                                break;
                            }
                        }
                    }
                }
            }
            return coreProcessValue;
        }

        /// <summary>
        /// Gets the next ProcessValue without ProcessValueTag from the ProcessValueCollection. If a ProcessValue have not
        /// a ProcessValueTag it will be found else it would be created. 
        /// </summary>
        /// <returns>The HmiProcessValue or null if a potential HmiProcessValue could not created.</returns>
        internal IHmiProcessValue GetNextFreeProcessValue()
        {
            IHmiProcessValue value = null;

            // Walks slots 0 to 9 and stops at the first usable one. An empty or deleted slot gets
            // a newly created process value, and an existing one without a tag is reused. Example:
            // slots 0 and 1 tagged and slot 2 empty, so a new value is created at index 2. If
            // creation fails the search moves on; with all ten slots tagged the result is null.
            for (int index = 0; (value == null) && (index < 10); index++)
            {
                HmiObjectHandle processValue = GetProcessValue(index);
                if (HmiObjectHandle.IsNullOrEmpty(processValue) || processValue.CoreObject.IsDeleted)
                {
                    string propertyName = Helper.GetProcessValuePropertyName(index);
                    // The new process value is created under the alarm with the slot's property
                    // name, then stored through SetProcessValue so it is linked, hooked and
                    // announced.
                    ICoreObject newCoreProcessValue = Helper.CreateHmiProcessValueObject(CoreObject.Context, CoreObject, propertyName);
                    if (newCoreProcessValue != null)
                    {
                        IHmiProcessValue newHmiProcessValue =
                            newCoreProcessValue.GetHmiBaseObjectFromCoreObject() as IHmiProcessValue;
                        if (newHmiProcessValue != null)
                        {
                            SetProcessValue(index, newHmiProcessValue.Handle);
                            value = newHmiProcessValue;
                        }
                    }
                }
                else
                {
                    IHmiProcessValue processValueTmp = processValue.GetHmiBaseObject() as IHmiProcessValue;
                    if (processValueTmp != null)
                    {
                        HmiObjectHandle tag = processValueTmp.ProcessValueTag;
                        // find an unused ProcessValue without tag.
                        if (HmiObjectHandle.IsNullOrEmpty(tag))
                        {
                            value = processValueTmp;
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Removes all unused ProcessValues. They will be removed from the collection
        /// and deleted.
        /// </summary>
        internal void
            RemoveUnusedProcessValues(bool rebuildProcessValueCache)
        {
            // Deletes linked process values that belong to another device, or that nothing
            // references through inverse references any longer. A null inverse reference
            // collection keeps the value unless its device differs.
            using (ICoreObjectCollection processValueCollection = GetProcessValueCollection())
            {
                for (int index = 0; index < processValueCollection.Count; index++)
                {
                    ICoreObject processValue = processValueCollection[index];

                    if (processValue != null)
                    {
                        IHmiProcessValue hmiProcessValue = processValue.GetHmiBaseObjectFromCoreObject() as IHmiProcessValue;
                        if (hmiProcessValue != null)
                        {
                            ICoreObjectCollection inverseReferences = processValue.GetLinkedObjects(CoreText.InverseReferences);
                            // Delete the ProcessValues which aren't used in another relation anymore or if
                            // the device was changed
                            if (this.Device != hmiProcessValue.Device || (inverseReferences != null && inverseReferences.Count == 0))
                            {
                                // Removal order is unlink, unhook, drop from the cache, clear the
                                // tag, then delete. The index is stepped back so the entry that
                                // moves into this position after the removal is not skipped.
                                this.RemoveProcessValue(processValue);
                                this.UnHookProcessValueEvents(processValue);
                                ProcessValuesInitialized.Remove(hmiProcessValue.Index);
                                hmiProcessValue.ProcessValueTag = HmiObjectHandle.Empty;
                                hmiProcessValue.Delete();
                                index--;
                            }
                        }
                    }
                }

                if (rebuildProcessValueCache)
                {
                    // When a rebuild is requested, the cache is rebuilt from the remaining links
                    // with the same device and first-index-wins rules as ProcessValuesInitialized,
                    // except that non-initialized entries are not skipped.
                    m_ProcessValues = new Dictionary<int, IHmiProcessValueAttributes>(10);
                    foreach (ICoreObject citEntry in processValueCollection)
                    {
                        IHmiProcessValueAttributes processValue = citEntry.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                        if ((processValue != null) && (m_ProcessValues.ContainsKey(processValue.Index) == false)
                            && (this.Device == citEntry.GetHmiBaseObjectFromCoreObject().Device))
                        {
                            m_ProcessValues.Add(processValue.Index, processValue);
                        }
                    }
                }
            }
        }
        #endregion ProcessValue

        #endregion HmiOnlyAlarm

        #endregion Cross references
    }
}
