/*
 * Models an HMI alarm class in a device editor as a layer over two stores: an attribute set with
 * the HMI-side settings (colours, texts, logging, acknowledgement model) and a Pe alarm class,
 * reached through a cached adapter, that holds Id, name, display name and acknowledgement. The Pe
 * alarm class is either a referenced common alarm class or an internal one, created on demand when
 * no usable reference exists. Creation sets the common class, the Id, four state texts and a
 * same-named child alarm group. Later changes pass through OnObjectChanged, which rebuilds the
 * adapter and rechecks that a common class is referenced once per device. Read-only, validity and
 * dependency rules keep the acknowledgement-related properties consistent with each other.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Text;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Drawing.Design;

    using DomCore = Siemens.Automation.ObjectFrame;
    using Filter = Siemens.Automation.ObjectFrame.Filter;

    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Tag;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Welrator.Hmi.Utah.Logging;
    using System.Drawing;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.HwConfiguration.Hmi.Base.CharacterRestriction;
    using Siemens.Welrator.Hmi.Utah.Globalization;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

    /// <summary>
    /// Represents the Alarm class in the generic device editor.
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [DeltaOnlineLoadRelevant()]
    public class HmiAlarmClass : HmiObjectEnhancer, IHmiAlarmClass, ISupportFireObjectChangedEvent, ISupportPasteNonReusable
    {
        #region private variables

        /// <summary>
        /// Attribute identifier passed to PeNameService, both to test whether an Id value is unique
        /// and to ask for a unique replacement in the Id setter.
        /// </summary>
        private const string m_FullNameAtrId = "Siemens.Welrator.AlarmServices.ObjectFrame.IAlarmClassData.Id";
        /// <summary>
        /// Example: if the device property reports 5, that value is cached and never read again. If
        /// the read fails or reports 1, the field stays 1 and the next FirstUserDefinedId access
        /// queries the device again.
        /// </summary>
        private int m_FirstUserDefinedId = 1; // use 1, because this is a valid in-value, which makes sure we query at the next possible occasion (see property)
        /// <summary>
        /// Cached attribute set, filled on first use by the HmiAlarmClassAttributes getter.
        /// DoClearAllAttributeSets sets it back to null so the next access reloads it.
        /// </summary>
        private IHmiAlarmClassAttributes m_HmiAlarmClassAttributes = null;
        /// <summary>
        /// Cached adapter bound to whichever core object PeAlarmClassCoreObject returned when it
        /// was built. ResetPeAlarmClassObjectAdapter discards it whenever CommonAlarmClass or
        /// InternalAlarmClass changes, so the adapter never keeps pointing at the previous Pe alarm
        /// class.
        /// </summary>
        private PeAlarmClassObjectAdapter m_PeAlarmClassObjectAdapter = null;
        /// <summary>
        /// Records whether the ObjectChangedEvent handler is attached to the current adapter. This
        /// keeps RegisterPeAlarmClassAdapter and UnRegisterPeAlarmClassAdapter from attaching or
        /// detaching the handler twice.
        /// </summary>
        private bool m_PeAlarmClassAdapterRegistered = false;
        /// <summary>
        /// The flag is static, so every HmiAlarmClass instance shares it. While any instance is
        /// notifying its siblings, checks on all other instances skip their own sibling
        /// notification. The flag is cleared in a finally block, so an exception cannot leave it
        /// set.
        /// </summary>
        private static bool s_InNotifyLoop = false; // used for the loop avoidance in CheckForUniqueCommonAlarmClass()
        /// <summary>
        /// Maps each hooked ICoreText to the property name reported when that text raises
        /// TextChangedEvent. It is sized for the four state texts; DisplayName joins the map only
        /// when DisplayName_Internal is assigned.
        /// </summary>
        private Dictionary<DomCore.ICoreText, string> m_CoreTextPropertyNameDictionary = new Dictionary<DomCore.ICoreText, string>(4);
        private ICharacterRestrictionService m_CharacterRestrictionService = null;

        /// <summary>
        /// Integer data types accepted for AlarmAlertAcknowledgementTag. DoAdditionalFilterEx uses
        /// the same array to narrow the tag picker and ValidateTag uses it to check assignments, so
        /// the picker and the validation always agree.
        /// </summary>
        private static AlarmDataTypes[] s_ValidDataTypesForAlarmAlertAcknowledgementTag = new AlarmDataTypes[]
        {
            AlarmDataTypes.Int16, AlarmDataTypes.Int32, AlarmDataTypes.Int8, AlarmDataTypes.UInt16, AlarmDataTypes.UInt32
        };

        /// <summary>
        /// Null means the device has not been probed yet. After the first read of IsScadaDevice it
        /// holds true or false for the lifetime of this instance.
        /// </summary>
        private bool? m_IsScadaDevice = null;

        // when the properties below change the corresponding ObjectList must fire an event that the corresponding collection have changed
        private static string[] s_PropertiesRespondingToLinkedObjectChanges = new string[] { "AlarmAlertAcknowledgementTag", "AlarmLog" };
        #endregion

        #region thin proxy helper properties

        /// <summary>
        /// Lazily loaded character restriction service, resolved through the context's LoadDlc by
        /// its full type name.
        /// </summary>
        private ICharacterRestrictionService CharacterRestrictionService
        {
            get
            {
                if (m_CharacterRestrictionService == null)
                {
                    // The as-cast leaves the field null when LoadDlc returns nothing or an object
                    // of another type, so the load is attempted again on every access until it
                    // succeeds.
                    m_CharacterRestrictionService = Context.LoadDlc("Siemens.Welrator.HwConfiguration.Hmi.Base.CharacterRestriction.CharacterRestrictionService") as ICharacterRestrictionService;
                }

                return m_CharacterRestrictionService;
            }
        }

        /// <summary>
        /// The real name of the HmiAlarmClass
        /// </summary>
        /// <remarks>
        /// When the Name-Property is set, the HMI AlarmClass tries to change the name of the referenced Pe.AlarmClassCoreObject.
        /// Since this does not work for SystemCoreObjects, this shadow property was introduced.
        /// </remarks>
        public string RealObjectName
        {
            get
            {
                // Reads base.Name directly, bypassing the overridden Name property and its side
                // effects.
                return base.Name;
            }
            set
            {
                // Writes only this object's own name. Propagating the name to the Pe alarm class
                // and to the child alarm group is done by the Name setter, not here.
                base.Name = value;                
            }
        }

        /// <summary>
        /// Reading this property can create an object: when no usable common class exists, it falls
        /// through to InternalAlarmClass, which creates an owned Pe alarm class on first access.
        /// </summary>
        internal DomCore.ICoreObject PeAlarmClassCoreObject
        {
            get
            {
                DomCore.ICoreObject retVal = null;
                DomCore.ICoreObject commonAlarmClass = HmiAlarmClassAttributes.CommonAlarmClass;
                // A common class is used only when one is assigned and its IsTRef flag is false. A
                // common class flagged IsTRef is skipped in favour of the internal class, even
                // though IsHmiOnlyAlarmClass still reports false for it.
                if (commonAlarmClass != null && !commonAlarmClass.IsTRef)
                {
                    retVal = commonAlarmClass;
                }
                else
                {
                    // Fallback to the owned alarm class. It is created, and its display name
                    // converted to an HMI text, if the attribute set holds none yet.
                    retVal = InternalAlarmClass;
                }
                return retVal;
            }
        }

        /// <summary>
        /// The adapter captures PeAlarmClassCoreObject and IsHmiOnlyAlarmClass once, when it is
        /// built. Any later change to the common or internal class therefore needs
        /// ResetPeAlarmClassObjectAdapter before the adapter reflects it.
        /// </summary>
        private IPeAlarmClassObjectAdapter PeAlarmClassObjectAdapter
        {
            get
            {
                if (m_PeAlarmClassObjectAdapter == null)
                {
                    // Building the adapter evaluates PeAlarmClassCoreObject, so the first access
                    // from any property getter may create the internal alarm class as a side
                    // effect.
                    m_PeAlarmClassObjectAdapter = new PeAlarmClassObjectAdapter(PeAlarmClassCoreObject, this.IsHmiOnlyAlarmClass, this.Context);
                }

                return m_PeAlarmClassObjectAdapter;
            }
        }

        /// <summary>
        /// An HMI-only AlarmClass references no CommonAlarmClass - therefore the information is only persistant and not transient in the AlarmClassCoreObject
        /// </summary>
        public bool IsHmiOnlyAlarmClass
        {
            get
            {
                // True when the CommonAlarmClass handle is null or empty. A common class that is
                // set but flagged IsTRef still makes this false.
                return HmiObjectHandle.IsNullOrEmpty(this.CommonAlarmClass);
            }
        }

        /// <summary>
        /// Returns <b>true</b> if the Id of the alarm class is one of the reserved system alarm class ids
        /// </summary>
        internal bool IsSystemAlarmClass
        {
            get
            {
                // Ids 0 to 4, 10 and 11 count as system alarm classes. A deleted object reports Id
                // 0 and is therefore also treated as a system class.
                return (Id < 5 || Id == 10 || Id == 11);
            }
        }

        /// <summary>
        /// Reads the device-level "FirstUserDefinedClassNumber" property through the instance
        /// proxy. The value is cached once it differs from 1; otherwise the current field value is
        /// returned and the device is asked again on the next read.
        /// </summary>
        private int FirstUserDefinedId
        {
            get
            {
                // The cast of InstanceProxy to IPropertyAccess below throws if the proxy does not
                // implement it. The query is only reached while the cached value is still 1.
                if (m_FirstUserDefinedId == 1) // so this is possible (return 1) or false (return -1)                                    
                {
                    IPropertyAccess devEnhancer = (IPropertyAccess)this.InstanceProxy;
                    PropertyResults returnValue = PropertyResults.Failed;

                    Object o = devEnhancer.GetProperty("FirstUserDefinedClassNumber", out returnValue);
                    if (returnValue == PropertyResults.Succeeded)
                    {
                        // Unboxing assumes the property value is a boxed int; any other boxed type
                        // throws InvalidCastException.
                        m_FirstUserDefinedId = (int)o;
                    }
                }

                return m_FirstUserDefinedId;
            }
        }

        private bool? IsScadaDevice
        {
            get
            {
                if (!m_IsScadaDevice.HasValue)
                {
                    // The device counts as this kind when it exposes the "UniqueUserComment"
                    // property. DoIsValid uses the cached answer to apply the upper Id limit.
                    m_IsScadaDevice = this.IsPropertyAvailableOnCurrentDevice("UniqueUserComment");
                }
                return m_IsScadaDevice;
            }
        }

        /// <summary>
        /// Resolved anew on each access. The result is null when the context offers no IManagerHost
        /// or the registered tag manager does not implement IHmiTagManager.
        /// </summary>
        private IHmiTagManager TagManager
        {
            get
            {
                IHmiTagManager retVal = null;
                // Casting Context to IServiceProvider throws if the context does not implement
                // that interface; the later as-casts only yield null.
                IManagerHost managerHost = ((IServiceProvider)Context).GetService(typeof(IManagerHost)) as IManagerHost;
                if (managerHost != null)
                {
                    retVal = managerHost[TypeResolver.Tag] as IHmiTagManager;
                }
                return retVal;
            }
        }
        #endregion

        #region associated alarms property for SelectionValidityConstraint of HmiAlarmGroup (auxillary Property)

        /// <summary>
        /// This property is intended for use in the migration to determine SelectionValidityConstraints
        /// </summary>
        /// <remarks>This is an optimized version</remarks>
        [NotCloned]
        [Browsable(false)]
        public IGetHmiCollection AssociatedAlarms_ForCompiler
        {
            get
            {
                IGetHmiCollection retVal = null;

                // Follows the inverse alarm-class relation to the alarms that link to this class,
                // excluding objects that are deleted or being deleted.
                DomCore.ICoreObjectCollection associatedAlarms = base.CoreObject.GetLinkedObjects(HmiAlarmClassData.HmiAlarmClassDataRelation_Inverse, DomCore.GetLinkedObjectsFlags.DontLoadDeletedOrDeletingObjects);
                IHmiObjectCollectionParams param = new HmiObjectCollectionParams();
                // Makes the wrapper hand out handles rather than loaded objects. The device is
                // passed so the handles resolve within this device.
                param.ReturnHandles = true;
                param.Device = this.Device;
                // A new wrapper is built on every read, so callers get a fresh view of the current
                // links rather than a cached list.
                retVal = new SimpleCoreCollectionWrapper(associatedAlarms, param);

                return retVal;
            }
        }

        #endregion

        #region private helper properties to access attributes

        /// <summary>
        /// Access function for the extended properties of an alarm class.
        /// </summary>
        private IHmiAlarmClassAttributes HmiAlarmClassAttributes
        {
            get
            {
                // While GetAttributeSet returns null or an incompatible set, the field stays null
                // and the lookup is repeated. Most property accessors dereference the result
                // directly.
                if (m_HmiAlarmClassAttributes == null)
                {
                    m_HmiAlarmClassAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiAlarmClassAttributes)) as IHmiAlarmClassAttributes;
                }
                return m_HmiAlarmClassAttributes;
            }
        }

        #endregion

        /// <summary>
        /// Protected so that instances are only made through CreateHmiAlarmClass or by derived
        /// classes.
        /// </summary>
        protected HmiAlarmClass()
            : base()
        {
        }

        #region public factory methods
        /// <summary>
        /// Factory used to create instances. Initialization happens later, through
        /// DoInitializeForCreateOnly.
        /// </summary>
        internal static HmiAlarmClass CreateHmiAlarmClass()
        {
            return new HmiAlarmClass();
        }
        #endregion

        /// <summary>
        /// This method handles the mapping from the Pe-Acknowledgement Model to the WinCC Comfort-Acknowledgement Model.
        /// </summary>
        /// <param name="model">The selected acknowledgement model</param>
        public bool GetAcknowledgementFromAcknowledgementModel(AcknowledgementModels model)
        {
            // Only NonAcknowledging and NonAcknowledgingWithoutGoingState map to false. For
            // example, SingleAcknowledgeWithGroupOnly maps to true and
            // NonAcknowledgingWithoutGoingState maps to false.
            bool retVal = true;

            if (model == AcknowledgementModels.NonAcknowledging || model == AcknowledgementModels.NonAcknowledgingWithoutGoingState)
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>Readonly indicates if the alarm will be acknowledged or not.</summary>
        public bool Acknowledgement
        {
            get
            {
                // A deleted object answers true without touching the adapter, which could
                // otherwise be built and create an internal alarm class.
                if (IsDeleted)
                {
                    return true;
                }
                return PeAlarmClassObjectAdapter.Acknowledgement;
            }
        }

        #region properties
        /// <summary>display name</summary>
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Description("Display name of the alarm class.")]
        [Category("(General)")]
        [TextCategory(CategoryName = "AlarmTC_AlarmClass02")]
        public HmiObjectHandle DisplayName
        {
            get
            {
                // Prototypes and deleted objects get an empty handle, so reading the display name
                // never builds the adapter for them.
                if (IsPrototype || IsDeleted)
                {
                    return HmiObjectHandle.Empty;
                }
                // The text comes from the adapter, so it belongs to the common class or to the
                // internal class, whichever PeAlarmClassCoreObject chose.
                return HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)DisplayName_Internal, Device);
            }
            set
            {
                // A null handle is rejected. An empty handle passes and is forwarded as its
                // (possibly null) core object.
                if (null == value)
                    throw new ArgumentNullException("value");

                // The cast throws InvalidCastException when the handle refers to something that is
                // not an ICoreText. DisplayName_Internal takes care of re-hooking the text events
                // and raising the change event.
                DisplayName_Internal = (DomCore.ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// AlarmClass AcknowledgementModel
        /// </summary>
        [Category("Acknowledgement")]
        [Description("Acknowledgement model of the alarm class.")]        
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AcknowledgementModels AcknowledgementModel
        {
            get
            {
                return HmiAlarmClassAttributes.AcknowledgementModel;
            }
            set
            {
                // Translates the model into the boolean acknowledgement flag used by the Pe alarm
                // class.
                bool mappedValue = this.GetAcknowledgementFromAcknowledgementModel(value);

                // Only an HMI-only class owns its Pe acknowledgement flag, so only here are both
                // the flag and the model written.
                if (this.IsHmiOnlyAlarmClass)
                {
                    PeAlarmClassObjectAdapter.Acknowledgement = mappedValue;
                    HmiAlarmClassAttributes.AcknowledgementModel = value;
                }
                else
                {
                    // With a common class, the Pe flag is left alone and a model is accepted only
                    // if it maps to the same flag; otherwise the assignment is ignored. Example:
                    // the common class is non-acknowledging (false) and
                    // SingleAcknowledgeWithGroupOnly maps to true, so the stored model stays
                    // unchanged.
                    if (PeAlarmClassObjectAdapter.Acknowledgement == mappedValue) // if common-alarm-class is acknowledging, accept new acknowledgement state
                        HmiAlarmClassAttributes.AcknowledgementModel = value;
                }

                // Runs after either branch. A non-acknowledging Pe class forces the alert
                // acknowledgement mode to NoAcknowledgment, which matches DoIsReadonly locking
                // that property when Acknowledgement is false.
                if (!PeAlarmClassObjectAdapter.Acknowledgement)
                {
                    this.AlarmAlertAcknowledgement = AlarmAlertAcknowledgementModes.NoAcknowledgment;
                }
            }
        }

        /// <summary>displays if the alarm class wil be logged or not</summary>
        [Category("(General)")]
        [Description("Indicates if the alarms belonging to this alarm class should be logged.")]        
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(BooleanTypeConverter))]
        public bool AlarmLogging
        {
            get
            {
                return HmiAlarmClassAttributes.AlarmLogging;
            }
            set
            {
                HmiAlarmClassAttributes.AlarmLogging = value;
            }
        }

        /// <summary>represents the alarm log where the alarm events will be logged to</summary>
        [Category("(General)")]
        [Description("Alarm log assigned to the alarm class.")]        
        [ApplicableType(".Logging.HmiAlarmLog", 
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", 
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Alarm.AlarmLogTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan",
            ValidationStyle = ValidationStyle.Delayed)]
        public HmiObjectHandle AlarmLog
        {
            get
            {
                // Stored as a core object reference in the attribute set. AlarmLog is listed in
                // s_PropertiesRespondingToLinkedObjectChanges, so changes to the linked log are
                // reported for this property.
                return HmiObjectConstants.GetHandleFromCoreObject(HmiAlarmClassAttributes.AlarmLog);
            }
            set
            {
                // The handle is reduced to its core object before it is stored; the getter
                // rebuilds a handle without passing the device.
                HmiAlarmClassAttributes.AlarmLog = HmiObjectConstants.GetCoreObjectFromObject(value, true);
            }
        }

        /// <summary>
        /// Email address for alarm class
        /// </summary>
        /// <remarks>Checks the input for valid characters.</remarks>
        [Category("(General)")]
        [Description("String representing the email address for alarms belonging to this alarm class.")]        
        [CharacterRestriction()]        
        public string EmailAddress
        {
            get
            {
                return HmiAlarmClassAttributes.EmailAddress;
            }
            set
            {
                HmiAlarmClassAttributes.EmailAddress = value;
            }
        }
        /// <summary>
        /// Id of the alarm class
        /// </summary>
        /// <remarks>For user-defined alarms, values from 1 to 2048 are allowed</remarks>
        [Browsable(true)]
        [TypeConverter(typeof(UintTypeConverter))]
        [Description("Number of the alarm class which is used at runtime to identify the alarm class.")]
        [Category("(General)")]
        public int Id
        {
            get
            {
                // Deleted objects report 0, which IsSystemAlarmClass then treats as a system id.
                if (IsDeleted)
                    return 0;

                return PeAlarmClassObjectAdapter.Id;
            }
            set
            {
                // Assigning the current value does nothing and raises no change event.
                if (PeAlarmClassObjectAdapter.Id != value)
                {
                    // The old value is captured before any write, so the change event below
                    // reports the value the property had before this call.
                    object oldValue = this.Id;
                    bool isValid = true;
                    // The name service reports a unique value with a Return code of -1; any other
                    // code marks a conflict with another alarm class Id.
                    isValid = ((int)PeNameService.IsUniqueValue(PeAlarmClassCoreObject, m_FullNameAtrId, value, true).Return == -1);

                    if (!isValid)
                    {   // invalid is silently converted to a valid input

                        // resolve the conflict
                        DomCore.NameService.NameServiceResult nameResult = PeNameService.GetUniqueValueInt(PeAlarmClassCoreObject, m_FullNameAtrId, value, true, FirstUserDefinedId, Int32.MaxValue);

                        // A conflict is resolved without telling the caller: the name service
                        // picks a unique integer between FirstUserDefinedId and Int32.MaxValue,
                        // given the requested value. Reading Id afterwards can therefore return a
                        // different number than the one assigned.
                        PeAlarmClassObjectAdapter.Id = (int)nameResult.Value;
                    }
                    else
                    {
                        PeAlarmClassObjectAdapter.Id = value;
                    }

                    // Set it to the attribute too. Needed for the AlarmMessage Manager.
                    HmiAlarmClassAttributes.Id_ForInstanceFilter = PeAlarmClassObjectAdapter.Id;


                    // Raised once, after both the adapter and the attribute copy hold the new Id.
                    this.OnObjectChanged("Id", oldValue);
                }
            }
        }

        /// <summary>
        /// Alarm Class User Comment
        /// </summary>
        [Category("Acknowledgement")]
        [Description("Indicates if the user comment is unique or not.")] 
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool UniqueUserComment
        {
            get
            {
                return HmiAlarmClassAttributes.UniqueUserComment;
            }
            set
            {
                HmiAlarmClassAttributes.UniqueUserComment = value;
            }
        }
        /// <summary>
        /// Comming Alarm Comment
        /// </summary>
        [Category("Acknowledgement")]
        [Description("Indicates if the comment of incoming alarms should be used or not.")] 
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool UseComingAlarmComment
        {
            get
            {
                return HmiAlarmClassAttributes.UseComingAlarmComment;
            }
            set
            {
                HmiAlarmClassAttributes.UseComingAlarmComment = value;
            }
        }

        /// <summary>
        /// AlarmClass AlarmAlertAcknowledgement
        /// </summary>
        [Category("Acknowledgement")]
        [Description("Indicates if the central signaling device should be acknowledged by a special key or by means of single acknowledge.")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public AlarmAlertAcknowledgementModes AlarmAlertAcknowledgement
        {
            get
            {
                // Besides direct assignment, the AcknowledgementModel setter can force this to
                // NoAcknowledgment. DoIsReadonly locks it while Acknowledgement is false.
                return HmiAlarmClassAttributes.AlarmAlertAcknowledgement;
            }
            set
            {
                HmiAlarmClassAttributes.AlarmAlertAcknowledgement = value;
            }
        }

        /// <summary>
        /// AlarmClass AlarmAlertAcknowledgementTag
        /// </summary>
        [Category("Acknowledgement")]
        [Description("Alarm alert acknowledgement tag of the alarm class.")]
        [ApplicableType(".Tag.HmiTag",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common",
            ValidationStyle = ValidationStyle.Immediate)]
        public HmiObjectHandle AlarmAlertAcknowledgementTag
        {
            get
            {
                // Returns the handle of the tag core object stored in the attribute set.
                return HmiObjectConstants.GetHandleFromCoreObject(HmiAlarmClassAttributes.AlarmAlertAcknowledgementTag);
            }
            set
            {
                // A null handle throws, but an empty handle is accepted; ValidateTag also treats
                // an empty reference as valid, so the tag can be cleared.
                if (null == value)
                {
                    throw new ArgumentNullException("value");
                }

                HmiAlarmClassAttributes.AlarmAlertAcknowledgementTag = HmiObjectConstants.GetCoreObjectFromObject(value, true);
            }
        }

        /// <summary>
        /// AlarmClass ComingText
        /// </summary>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Category("State")]
        [Description("Text to display at runtime for coming alarms.")]
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_AlarmClass01")]
        public HmiObjectHandle ComingText
        {
            get
            {
                // The four state-text getters share this pattern: they wrap the attribute-set text
                // without passing a device.
                return HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)ComingText_Internal);
            }
            set
            {
                // The state-text setters reject null, cast the core object to ICoreText, and leave
                // hooking and unhooking to the matching _Internal property.
                if (null == value)
                    throw new ArgumentNullException("value");
                

                ComingText_Internal = (DomCore.ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// AlarmClass GoingText
        /// </summary>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Category("State")]
        [Description("Text to display at runtime for going alarms.")]
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_AlarmClass01")]
        public HmiObjectHandle GoingText
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)GoingText_Internal);
            }
            set
            {
                if (null == value)
                    throw new ArgumentNullException("value");

                GoingText_Internal = (DomCore.ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// AlarmClass AcknowledgedText
        /// </summary>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Category("State")]        
        [Description("Text to display at runtime for acknowledged alarms.")]        
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_AlarmClass01")]
        public HmiObjectHandle AcknowledgedText
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)AcknowledgedText_Internal);
            }
            set
            {
                if (null == value)
                    throw new ArgumentNullException("value");

                AcknowledgedText_Internal = (DomCore.ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// AlarmClass ComingGoingText
        /// </summary>
        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Category("State")]
        [Description("Text to display at runtime for coming-going alarms.")]
        [ApplicableType(".Globalization.HmiText",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [TextCategory(CategoryName = "AlarmTC_AlarmClass01")]
        public HmiObjectHandle ComingGoingText
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)ComingGoingText_Internal);
            }
            set
            {
                if (null == value)
                    throw new ArgumentNullException("value");

                ComingGoingText_Internal = (DomCore.ICoreText)value.CoreObject;
            }
        }

        /// <summary>
        /// AlarmClass ComingBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for coming alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color ComingBackColor
        {
            get
            {
                // The colour and flashing properties are direct pass-throughs to the attribute
                // set. DoIsReadonly locks some of them according to AcknowledgementModel and Id,
                // and DoGetDependentProperties lists them so their read-only state is refreshed
                // when the model changes.
                return HmiAlarmClassAttributes.ComingBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.ComingBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass GoingBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for going alarms.")]        
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color GoingBackColor
        {
            get
            {
                return HmiAlarmClassAttributes.GoingBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.GoingBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass AcknowledgedBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for acknowledged alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color AcknowledgedBackColor
        {
            get
            {
                return HmiAlarmClassAttributes.AcknowledgedBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.AcknowledgedBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingGoingBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for coming-going alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color ComingGoingBackColor
        {
            get
            {
                return HmiAlarmClassAttributes.ComingGoingBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.ComingGoingBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingAcknowledgedBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for coming-acknowledged alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color ComingAcknowledgedBackColor
        {
            get
            {
                return HmiAlarmClassAttributes.ComingAcknowledgedBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.ComingAcknowledgedBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingGoingAcknowledgedBackColor
        /// </summary>
        [Category("Colors")]
        [Description("Background color to display at runtime for coming-going-acknowledged alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color ComingGoingAcknowledgedBackColor
        {
            get
            {
                return HmiAlarmClassAttributes.ComingGoingAcknowledgedBackColor;
            }
            set
            {
                HmiAlarmClassAttributes.ComingGoingAcknowledgedBackColor = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingTextColor
        /// </summary>
        [Category("Colors")]
        [Description("Text color to display at runtime for coming alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color ComingTextColor
        {
            get
            {
                return HmiAlarmClassAttributes.ComingTextColor;
            }
            set
            {
                HmiAlarmClassAttributes.ComingTextColor = value;
            }
        }

        /// <summary>
        /// AlarmClass GoingTextColor
        /// </summary>
        [Category("Colors")]
        [Description("Text color to display at runtime for going alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color GoingTextColor
        {
            get
            {
                return HmiAlarmClassAttributes.GoingTextColor;
            }
            set
            {
                HmiAlarmClassAttributes.GoingTextColor = value;
            }
        }

        /// <summary>
        /// AlarmClass AcknowledgedTextColor
        /// </summary>
        [Category("Colors")]
        [Description("Text color to display at runtime for acknowledged alarms.")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public System.Drawing.Color AcknowledgedTextColor
        {
            get
            {
                return HmiAlarmClassAttributes.AcknowledgedTextColor;
            }
            set
            {
                HmiAlarmClassAttributes.AcknowledgedTextColor = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingFlashing
        /// </summary>
        [Category("Colors")]
        [Description("Flashing at runtime for coming alarms.")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool ComingFlashing
        {
            get
            {
                // Flashing flags follow the same pass-through pattern as the colours;
                // ComingGoingFlashing and ComingGoingAcknowledgedFlashing can be locked by the
                // acknowledgement model.
                return HmiAlarmClassAttributes.ComingFlashing;
            }
            set
            {
                HmiAlarmClassAttributes.ComingFlashing = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingGoingFlashing
        /// </summary>
        [Category("Colors")]
        [Description("Flashing at runtime for coming-going alarms.")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool ComingGoingFlashing
        {
            get
            {
                return HmiAlarmClassAttributes.ComingGoingFlashing;
            }
            set
            {
                HmiAlarmClassAttributes.ComingGoingFlashing = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingAcknowledgedFlashing
        /// </summary>
        [Category("Colors")]
        [Description("Flashing at runtime for coming-acknowledged alarms.")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool ComingAcknowledgedFlashing
        {
            get
            {
                return HmiAlarmClassAttributes.ComingAcknowledgedFlashing;
            }
            set
            {
                HmiAlarmClassAttributes.ComingAcknowledgedFlashing = value;
            }
        }

        /// <summary>
        /// AlarmClass ComingGoingAcknowledgedFlashing
        /// </summary>
        [Category("Colors")]
        [Description("Flashing at runtime for coming-going-acknowledged alarms.")]
        [TypeConverter(typeof(BooleanTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool ComingGoingAcknowledgedFlashing
        {
            get
            {
                return HmiAlarmClassAttributes.ComingGoingAcknowledgedFlashing;
            }
            set
            {
                HmiAlarmClassAttributes.ComingGoingAcknowledgedFlashing = value;
            }
        }

        #endregion

        #region IHmiNonReusablePaste

        //
        // This part of the class implements the callback after a paste attempt of a reusable copyToMemory resource.
        // HmiAlarmClassData (Pe) is not cloneable, so the resulting objects in the hmi device editor will be not clonable.
        // So, all hmi (groups, classes) are stuck together with pe-collections of this features-set.
        //
        public System.Collections.IList PasteNonReusableAsChild(HmiObjectHandle[] handles, string propertyName)
        {
            // A null array and an empty array both throw ArgumentNullException.
            if (handles == null || handles.Length == 0)
                throw new ArgumentNullException("handles");
            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            // Stays null for any property other than DisplayName, or when the copied text cannot
            // be created.
            List<HmiObjectHandle> retVal = null;


            // Only a pasted display name is supported. The new text is created and returned here,
            // not assigned to the DisplayName property.
            if (propertyName.Equals("DisplayName"))
            {
                // Only the first handle is used; further handles are ignored. The cast throws when
                // that handle is not a text.
                DomCore.ICoreText text = (DomCore.ICoreText)handles[0].CoreObject;
                if (text != null)
                {
                    // Looks up the device through InternalAlarmClass, which may create the
                    // internal alarm class.
                    IHmiObject hmiDevice = HmiObjectConstants.GetHmiDeviceFromCoreObject(InternalAlarmClass);

                    // Uses the same text category "AlarmTC_AlarmClass02" that the DisplayName
                    // property declares.
                    DomCore.ICoreObject uiTextCategory = HmiTextHelper.GetCategory("AlarmTC_AlarmClass02",
                                                                                                                Context.PeCoreContext,
                                                                                                                ((ICachedObject)hmiDevice).CoreObject);
                    // The new text is owned by the internal alarm class under the display-name
                    // attribute and starts with the pasted text's current value.
                    DomCore.ICoreText newDisplayText = HmiTextHelper.CreateInstance(InternalAlarmClass,
                                                                                                "Siemens.Automation.DomainModel.IDisplayNaming.DisplayName",
                                                                                                text.Text,
                                                                                                uiTextCategory);
                    if (newDisplayText != null)
                    {   // this checks that we also have a new display text, but already owned by the HmiAlarmClass.


                        // Copies the formatting and user-modified flags so the pasted text keeps
                        // these states.
                        newDisplayText.IsFormatted = text.IsFormatted;
                        newDisplayText.IsModifiedByUser = text.IsModifiedByUser;

                        // Copies every culture's translation, so a multilingual display name keeps
                        // all of its languages.
                        foreach (CultureInfo ci in text.AllCultures)
                        {
                            newDisplayText[ci] = text[ci];
                        }

                        // The result holds exactly one handle, the one for the new text.
                        retVal = new List<HmiObjectHandle>();
                        retVal.Add(HmiObjectConstants.GetHandleFromCoreObject((DomCore.ICoreObject)newDisplayText));
                    }
                }
            }

            return retVal;
        }

        #endregion

        #region IHmiObject Members

        #region Validation

        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            // Invalid values are accepted unless one of the branches below refuses them.
            bool retVal = true;
            // Id and Name never accept invalid values.
            if (propertyName.Equals("Id"))
            {
                retVal = false;
            }
            else if (propertyName.Equals("Name"))
            {   // we want the name to be accepted as entered ...
                retVal = false;
            }
            else if (propertyName.Equals("CommonAlarmClass"))
            {
                // This looks at the currently stored CommonAlarmClass, not at the incoming value:
                // invalid input is refused while a common class without the IsTRef flag is
                // assigned.
                if (!HmiObjectHandle.IsNullOrEmpty(this.CommonAlarmClass) && !CommonAlarmClass.CoreObject.IsTRef)
                {
                    retVal = false; // don't accept setting an invalid CommonAlarmClass
                }
            }

            return retVal;
        }

        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            // Returns true only for DisplayName and Id. These are the properties DoIsReadonly can
            // make read-only (Id always, DisplayName for non-HMI-only classes) that should still
            // be validated.
            bool retVal = false;
            if (propertyName.Equals("DisplayName") ||
                propertyName.Equals("Id"))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override void DoCopy(DomCore.Meta.Action action, DomCore.ICoreObject sourceObject, DomCore.ICoreObject targetObject, DomCore.ICopyContext copyContext)
        {
            // The base copy runs first, so the Id adjustment below works on the copied state.
            base.DoCopy(action, sourceObject, targetObject, copyContext);

            // Only HMI-only classes are adjusted; a class that references a common class takes its
            // Id from that class.
            if (IsHmiOnlyAlarmClass)
            {
                int firstUserDefinedId = FirstUserDefinedId;
                // Raises an Id below the user range to its start. Example: Id 2 with first
                // user-defined id 5 becomes 5, and if 5 is taken, the Id setter's name service
                // picks another unique value.
                if (Id < firstUserDefinedId)
                    Id = firstUserDefinedId;
            }
        }

        /// <summary>
        /// This method assigns the common alarm class and creates the state texts and the alarm group.
        /// Property Id is set to the first user defined id, if CommonAlarmClass is empty.
        /// </summary>
        /// <param name="initParams">The parameters to be used at creation</param>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            /* An HmiAlarmClass which references a common alarm class won't keep any state behind - all information is stored inside the pe-commonAlarmClass object.
             */
            if (initParams != null && initParams.CustomInitializer != null)
            {
                // The custom initializer must be an IDictionary; this cast throws otherwise.
                // GetOrCreateAssociatedHmiAlarmClass fills it with the two keys read below.
                IDictionary dictionary = (IDictionary)initParams.CustomInitializer;

                // Assigning CommonAlarmClass runs the full setter, including the uniqueness check
                // against other classes that reference the same Pe alarm class.
                if (dictionary.Contains("PeAlarmClassCoreObject"))
                {
                    DomCore.ICoreObject peAlarmClass = (DomCore.ICoreObject)dictionary["PeAlarmClassCoreObject"];
                    // The handle is built with the device so that it resolves in this device's
                    // context.
                    this.CommonAlarmClass = HmiObjectConstants.GetHandleFromCoreObject(peAlarmClass, Device);
                }
                // Goes through the IsUndeletable override, which writes only when the value
                // actually changes.
                if (dictionary.Contains("IsUndeletable"))
                {
                    IsUndeletable = (bool)dictionary["IsUndeletable"];
                }
            }            

            // Evaluated after the initializer, so a class created with a Pe alarm class skips the
            // Id and default setup below.
            if (IsHmiOnlyAlarmClass)
            {
                // Starts at the first user-defined id; the Id setter moves it to a free value when
                // another class already uses it.
                Id = FirstUserDefinedId;

                // Imports and migrations keep their incoming values, so the acknowledgement and
                // display-name defaults are applied only to interactive creation.
                if (!Context.IsImportActive && !Context.IsMigrationActive)
                {
                    // All HMI-masked alarm classes should be acknowledging on default
                    PeAlarmClassObjectAdapter.Acknowledgement = true;

                    // set the DisplayName to the name of the alarm class
                    DisplayName_Internal.Text = Name;
                }

                // change display name into UIText
                Helper.ChangeDisplayNameToHmiText(InternalAlarmClass, Context);
            }

            // create the text objects for the assigned properties
            CreateTextObjects();

            // The as-cast yields null if no HmiObjectManager is registered for HmiAlarmGroup;
            // CreateHmiObject is called on the result without a check.
            HmiObjectManager alarmGroupManager = (ManagerHost[typeof(HmiAlarmGroup)] as HmiObjectManager);

            // The same dictionary is passed as InitData and filled through param.InitData below.
            IDictionary data = new HybridDictionary();

            CreateHmiObjectParameterObject param = new CreateHmiObjectParameterObject
            {
                Name = RealObjectName,
                InitData = data
            };

            // The group is undeletable, carries this class's name and has subtype "AlarmClass".
            // The Name check in DoIsValid filters on a "UserDefined" subtype, so this group does
            // not count as a name clash.
            param.InitData.Add("IsUndeletable", true);
            param.InitData.Add("Name", RealObjectName);
            param.InitData.Add("Subtype", "AlarmClass");

            // Creates the group under this object's handle. The Name setter and the Name
            // validation both expect exactly one such child group.
            alarmGroupManager.CreateHmiObject(Handle, param);


            // initialize the AcknowledgementModel using the state of the Acknowledgement property of the PlantExplorer AlarmClassData
            if (!Context.IsImportActive && !Context.IsMigrationActive)
            {
                // Derives the model from the Pe flag. An HMI-only class has just been set to
                // acknowledging, so it gets SingleAcknowledgeWithGroupOnly. A common class follows
                // its own flag, which passes the setter's equality test.
                if (PeAlarmClassObjectAdapter.Acknowledgement)
                {
                    AcknowledgementModel = AcknowledgementModels.SingleAcknowledgeWithGroupOnly;
                }
                else
                {
                    AcknowledgementModel = AcknowledgementModels.NonAcknowledging;
                }
            }

            // The base initialization runs last, after the Id, texts, alarm group and
            // acknowledgement model are in place.
            base.DoInitializeForCreateOnly(initParams);
        }

        #endregion

        #region Overridings

        public override bool IsUndeletable
        {
            get
            {
                return base.IsUndeletable;
            }
            set
            {
                // Writes only when the core attribute differs, so assigning the current value
                // causes no write.
                if (base.CoreAttributes.IsUndeletable != value)
                {
                    base.IsUndeletable = value;
                }
            }
        }
        #endregion

        /* This function adds an AlarmClass to the device if needed, or adds it to the list of HmiAlarmClass objects linked to an PeAlarmClass         
         */
        public static HmiObjectHandle GetOrCreateAssociatedHmiAlarmClass(IHmiObject device, DomCore.ICoreObject peAlarmClass, bool integratedMode)
        {
            // Returns an empty handle when either argument is null.
            HmiObjectHandle retVal = HmiObjectHandle.Empty;
            if (device != null && peAlarmClass != null)
            {
                // Reuses an existing HMI alarm class for this device and Pe alarm class, so each
                // device gets at most one.
                retVal = HmiAlarmClass.GetAssociatedHmiAlarmClass(device, peAlarmClass);
                if (HmiObjectHandle.IsNullOrEmpty(retVal))
                {
                    // These keys are the ones DoInitializeForCreateOnly reads from the custom
                    // initializer.
                    IDictionary customInitializer = new Dictionary<string, object>(2);
                    customInitializer.Add("PeAlarmClassCoreObject", peAlarmClass);
                    // In integrated mode the new class is made undeletable during its own
                    // initialization.
                    if (integratedMode)
                        customInitializer.Add("IsUndeletable", true);


                    // write name
                    DomCore.CreateParams createParams = new DomCore.CreateParams();
                    createParams.CustomInitializer = customInitializer;

                    // The new object's name is taken from the Pe alarm class.
                    IDictionary initDataForAttributes = new HybridDictionary();
                    initDataForAttributes.Add("Name", Helper.GetNameFromCoreObject(peAlarmClass));


                    // Attribute initial values are keyed by the ICoreAttributes interface type, so
                    // the name above initializes the core attributes.
                    createParams.Initializer = new HybridDictionary();
                    createParams.Initializer.Add(typeof(DomCore.ICoreAttributes), initDataForAttributes);

                    // Creates the alarm class data object under the device's core object in the Pe
                    // core context.
                    DomCore.ICoreObject alarmClassDataRelObj = HmiAlarmClassData.CreateInstance(device.Context.PeCoreContext,
                                                                                                                                ((ICachedObject)device).CoreObject,
                                                                                                                                createParams);

                    // The handle of the new object is returned to the caller.
                    retVal = HmiObjectConstants.GetHandleFromCoreObject(alarmClassDataRelObj);
                }
                else if (integratedMode) // if not yet unDeletable, set the IsUndeletable flag
                {
                    // An existing class is upgraded to undeletable in integrated mode; this method
                    // never clears the flag.
                    retVal.GetHmiBaseObject().IsUndeletable = true;
                }
            }

            return retVal;
        }

        public static HmiObjectHandle GetAssociatedHmiAlarmClass(ICachedObject device, DomCore.ICoreObject peAlarmClass)
        {
            // Starts as null rather than empty, so callers should test the result with
            // HmiObjectHandle.IsNullOrEmpty.
            HmiObjectHandle retVal = null;
            if (device != null && peAlarmClass != null)
            {
                IHmiObject relatedObject = null;
                // Collects every HMI alarm class data object, across all devices, that links to
                // this Pe alarm class and is not deleted or being deleted. The collection is
                // disposed when the block ends.
                using (DomCore.ICoreObjectCollection coc = peAlarmClass.GetLinkedObjects(HmiAlarmClassData.InRelations.HmiAlarmClassPeAlarmClassRelation_Inverse, DomCore.GetLinkedObjectsFlags.DontLoadDeletedOrDeletingObjects))
                {
                    foreach (DomCore.ICoreObject hmiAlarmClassDataCo in coc)
                    {
                        relatedObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(hmiAlarmClassDataCo);
                        // The first object whose device handle matches is returned and the search
                        // stops.
                        if (device.Handle == ((ICachedObject)relatedObject.Device).Handle)
                        {
                            retVal = ((ICachedObject)relatedObject).Handle;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        #region Name - special getter/setter for integrated alarm classes

        /// <summary>
        /// The getter reports RealObjectName; the setter also keeps the Pe alarm class and the
        /// child alarm group in step.
        /// </summary>
        [CharacterRestriction()]
        [Category("General")]
        public override String Name
        {
            get
            {
                // Same value as base.Name.
                String retVal = RealObjectName;

                return retVal;
            }
            set
            {
                // The own name is written first, so the group rename below copies the new value.
                this.RealObjectName = value;

                // Only an HMI-only class renames its Pe alarm class; a common class keeps its own
                // name.
                if (IsHmiOnlyAlarmClass)
                {
                    PeAlarmClassObjectAdapter.Name = value;
                }

                // Looks up the child alarm groups of this class.
                IHmiObjectCollection agCollection = GetChildCollection(null, TypeResolver.AlarmGroup);

                // The group is renamed only when exactly one exists; with none or several, no
                // group is renamed.
                if (agCollection != null && agCollection.Count == 1)
                {
                    // Assumes the single child is a device proxy wrapping an HmiAlarmGroup; the
                    // casts throw otherwise.
                    HmiAlarmGroup ag = (HmiAlarmGroup)((IHmiDeviceProxy)agCollection[0]).BaseHmiObject;
                    ag.RealObjectName = RealObjectName;
                }

            }
        }

        #endregion

        /// <summary>
        /// Getter and setter keep the common-class reference and the internal class in step, and
        /// recheck uniqueness on each assignment.
        /// </summary>
        [Description("Common alarm class.")]
        [Category("(General)")]
        // This property is an object pick related property:
        //The defined object pick information controls how the object pick dialog will be invoked.
        // The object pick dialog offers a complete and filtered collection ofthe instances of all applicable types. Grouping support is used by filter providers
        [ApplicableType("Siemens.Welrator.AlarmServices.ObjectFrame.AlarmClassData",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common",
            ValidationStyle = ValidationStyle.Delayed,
            ObjectPickerInfo = ObjectPickerInfo.Target)]
        public HmiObjectHandle CommonAlarmClass
        {
            get
            {
                // Built with the device so the handle resolves within this device.
                return HmiObjectConstants.GetHandleFromCoreObject(HmiAlarmClassAttributes.CommonAlarmClass, this.Device);
            }
            set
            {
                // Captured before the write so the uniqueness check below can revisit the previous
                // target and notify the classes that still reference it.
                HmiObjectHandle oldValue = CommonAlarmClass;

                // Clearing a common class that has no internal counterpart converts the class to
                // HMI-only. The common class is copied first so its settings survive in an owned
                // copy.
                if (HmiObjectHandle.IsNullOrEmpty(value)
                    && (null == HmiAlarmClassAttributes.InternalAlarmClass)
                    && (null != HmiAlarmClassAttributes.CommonAlarmClass))
                {   // This is the conversion of a former common alarm class assignment into an HmiOnly alarmClass

                    // copy it into a new InternalAlarmClass, which is owned by this instance
                    DomCore.ICoreObject target = HmiAlarmClassAttributes.CommonAlarmClass;
                    // Copies the common class below this object's core object; the first copy
                    // becomes the internal alarm class.
                    DomCore.ICoreObject[] result = this.Context.PeCoreContext.CopyObjects(new DomCore.ICoreObject[] { target }, CoreObject);
                    if (result != null && result.Length > 0)
                    {
                        // Only the first copy is used; a null entry leaves no internal class,
                        // which InternalAlarmClass will later create fresh.
                        DomCore.ICoreObject copy = result[0];
                        if (copy != null)
                        {
                            // The copy's display name is converted to an HMI text, as for newly
                            // created internal classes.
                            Helper.ChangeDisplayNameToHmiText(copy, Context);
                            this.InternalAlarmClass = copy;
                        }
                    }
                }

                // The value is reduced to its core object before it is stored.
                HmiAlarmClassAttributes.CommonAlarmClass = HmiObjectConstants.GetCoreObjectFromObject(value, true);
                
                // do nothing  with the returned significant data
                bool isTheFirstInCollection;
                // Runs the check on the old reference with sibling notification, so classes that
                // shared the old common class are revalidated. The result and the out flag are not
                // used.
                CheckForUniqueCommonAlarmClass(oldValue, true, out isTheFirstInCollection);                
            }
        }

        /// <summary>
        /// The alarm class owned by this instance; created on first access
        /// </summary>
        DomCore.ICoreObject InternalAlarmClass
        {
            get
            {
                // The owned Pe alarm class is created the first time it is needed and no attribute
                // value exists yet.
                if (null == HmiAlarmClassAttributes.InternalAlarmClass)
                {
                    // Helper.CreatePeAlarmClassCoreObject builds the owned Pe alarm class for this
                    // HMI alarm class.
                    DomCore.ICoreObject target = Helper.CreatePeAlarmClassCoreObject(this);

                    // Converts the new object's display name to an HMI text before it is stored.
                    Helper.ChangeDisplayNameToHmiText(target, Context);

                    if (HmiAlarmClassAttributes.InternalAlarmClass != target)
                    {
                        // to avoid publishing changed events for InternalAlarmClass - we know that we always get and/or set the same value
                        HmiAlarmClassAttributes.InternalAlarmClass = target;
                    }
                }
                return HmiAlarmClassAttributes.InternalAlarmClass;
            }
            set
            {
                // Writing a new internal class is reported as an "InternalAlarmClass" change,
                // which OnObjectChanged uses to reset the adapter.
                HmiAlarmClassAttributes.InternalAlarmClass = value;
            }
        }

        protected override bool DoIsReadonly(string propertyName)
        {
            // Anything the base already marks read-only stays read-only; the branches below can
            // only add locks.
            bool read_only = base.DoIsReadonly(propertyName);

            // Each property name matches at most one branch of the chain below.
            if (!read_only)
            {
                if (propertyName.Equals("Name"))
                {   // we cannot set the name already referenced by AlarmClassData instance
                    // System alarm classes (see IsSystemAlarmClass) keep fixed names.
                    if (IsSystemAlarmClass)
                    {
                        read_only = true;
                    }
                }
                else if (propertyName.Equals("Id"))
                {
                    // Id is never editable through this rule; the Id setter is reached only by
                    // code such as initialization and copy.
                    read_only = true;
                }
                else if (propertyName.Equals("DisplayName"))
                {
                    // The display name belongs to the common class when one is referenced, so only
                    // HMI-only classes may edit it.
                    if (!IsHmiOnlyAlarmClass)
                    {
                        read_only = true;
                    }
                }
                else if (propertyName.Equals("AcknowledgementModel"))
                {
                    // An undeletable HMI-only class keeps a fixed acknowledgement model.
                    if (IsUndeletable && IsHmiOnlyAlarmClass)
                    {
                        read_only = true;
                    }
                }
                else if (propertyName.Equals("AlarmAlertAcknowledgement"))
                {
                    // The alert acknowledgement mode is only meaningful for acknowledging classes.
                    if (!Acknowledgement)
                    {
                        read_only = true;
                    }
                }
                else if (propertyName.Equals("CommonAlarmClass"))
                {
                    // Enable property editing of pe alarm classes which are instances of PlcTagSelectionDEs
                    // These alarm classes where integrated manually into ProjectTree so the alarm classes are not undeletable and therefore not readonly
                    if (IsUndeletable)
                    {
                        // disable property editing for pe alarm classes which are instances of PlcTagSelectionDEs
                        if (!HmiObjectHandle.IsNullOrEmpty(this.CommonAlarmClass))
                        {
                            // An undeletable class with a common class whose IsTRef flag is false
                            // is locked. When the flag is true, the reference can still be edited.
                            if (!this.CommonAlarmClass.CoreObject.IsTRef)
                            {
                                read_only = true;
                            }
                        }
                        else
                        {
                            // An undeletable class without any common class is locked as well;
                            // deletable classes are never locked by this branch.
                            read_only = true;
                        }
                    }
                }
                else if (
                    ((this.AcknowledgementModel == AcknowledgementModels.NonAcknowledging
                        || this.AcknowledgementModel == AcknowledgementModels.NonAcknowledgingWithoutGoingState)
                    && (propertyName.Equals("AcknowledgedText")
                        || propertyName.Equals("AcknowledgedTextColor")
                        || propertyName.Equals("AcknowledgedBackColor")
                        || propertyName.Equals("ComingAcknowledgedBackColor")
                        || propertyName.Equals("ComingAcknowledgedFlashing")
                        || propertyName.Equals("ComingGoingAcknowledgedBackColor")
                        || propertyName.Equals("ComingGoingAcknowledgedFlashing")))
                    ||
                    ((this.AcknowledgementModel == AcknowledgementModels.NonAcknowledgingWithoutGoingState
                        || this.AcknowledgementModel == AcknowledgementModels.SingleAcknowledgeWithoutGoingState)
                    && (propertyName.Equals("GoingText")
                        || propertyName.Equals("ComingGoingText")
                        || propertyName.Equals("GoingBackColor")
                        || propertyName.Equals("ComingGoingBackColor")
                        || propertyName.Equals("ComingGoingAcknowledgedBackColor")
                        || propertyName.Equals("GoingTextColor")
                        || propertyName.Equals("ComingGoingFlashing")
                        || propertyName.Equals("ComingGoingAcknowledgedFlashing")))
                    ||
                    (this.Id == 3
                    &&
                        (propertyName.Equals("GoingText")
                        || propertyName.Equals("ComingGoingText")
                        || propertyName.Equals("GoingBackColor")
                        || propertyName.Equals("ComingGoingBackColor")
                        || propertyName.Equals("GoingTextColor")
                        || propertyName.Equals("ComingGoingFlashing")))
                    |
                    (this.Id == 4
                    &&
                    (propertyName.Equals("GoingText")
                        || propertyName.Equals("ComingGoingText")
                        || propertyName.Equals("ComingBackColor")
                        || propertyName.Equals("GoingBackColor")
                        || propertyName.Equals("ComingGoingBackColor")
                        || propertyName.Equals("ComingTextColor")
                        || propertyName.Equals("GoingTextColor")
                        || propertyName.Equals("ComingFlashing")
                        || propertyName.Equals("ComingGoingFlashing")))
                    )
                {
                    // Reached for the property groups tied to the model or Id.
                    // Acknowledgement-related properties lock for the non-acknowledging models,
                    // going-state properties lock for the models without a going state, and Ids 3
                    // and 4 lock their own fixed sets. Example: NonAcknowledgingWithoutGoingState
                    // locks both AcknowledgedText and GoingText.
                    read_only = true;
                }
            }

            return read_only;
        }

        /// <summary>
        /// After assigning a new common alarm class, the old common alarm class can become valid again,
        /// so we need to enforce an restart of the validation for the new property value as well as the old object reference.
        /// This implementation fires the property changed event on the AlarmGroup too.
        /// </summary>
        protected virtual void ResetDependingObjectsValidity()
        {
            // 'reset validity on others' that is a side-effect of assigning a commonAlarmClass - see PR 105145/1009
            bool isTheFirstInCollection_notUsed;
            // Rechecks the current common class and notifies the classes that share it. The result
            // and the out flag are not used.
            CheckForUniqueCommonAlarmClass(this.CommonAlarmClass, true, out isTheFirstInCollection_notUsed);
        }

        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            // The base validation runs first; the checks below apply only when it has passed.
            bool retVal = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

            // A null or empty property name skips the extra checks and keeps the base result.
            if (retVal && !String.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "Name":
                        // validate that an AlarmGroup with the same name does not exist already
                        // that can only happen when the name is being assigned to, so no need to check if the value has changed
                        IHmiObjectCollection coll = GetChildCollection(null, TypeResolver.AlarmGroup);
                        // The single child alarm group must carry the same name as this class; a
                        // mismatch makes Name invalid.
                        if (coll != null && coll.Count == 1 && !RealObjectName.Equals(((HmiAlarmGroup)((IHmiDeviceProxy)coll[0]).BaseHmiObject).RealObjectName))
                        {   // this should be unnecessary, but don't touch a running system
                            retVal = false;
                        }

                        // validate it doesn't conflict with an existing hmi object - but here we incorporate the fact that we only locally enforce uniqueness
                        if (retVal && null != Target)
                        {
                            // Example: entering "Motor" fails if a user-defined alarm group named
                            // "Motor" exists for the same Target. The check is skipped when Target
                            // is null or no group manager is registered.
                            string candidateAlarmGroup = (string)valueToValidate;
                            HmiObjectManager hom = (ManagerHost[typeof(HmiAlarmGroup)] as HmiObjectManager);
                            if (null != hom)
                            {
                                MemberSelector ms = new MemberSelector();
                                // Restricts the search to groups with the same Target and a
                                // Subtype attribute filter on "UserDefined". This leaves out the
                                // "AlarmClass"-subtype groups created during initialization.
                                ms.AddFilter(new TargetFilter(Target));
                                ms.AddFilter(new AttributeFilter("UserDefined", BaseAttributeFilter.Operation.Equals, "Subtype", typeof(DomCore.ICoreAttributes)));

                                // Every group that matches is compared by its RealObjectName.
                                IHmiObjectCollection hc = hom.GetHmiObjectCollection(ms, true);
                                foreach (IHmiObject obj in hc)
                                {
                                    // The first matching name makes the value invalid, and the
                                    // loop ends.
                                    if (candidateAlarmGroup.Equals(((HmiAlarmGroup)obj.BaseHmiObject).RealObjectName))
                                    {
                                        retVal = false;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case "AcknowledgementModel":
                        // The helper judges the model against the current acknowledgement flag and
                        // whether the class is HMI-only.
                        retVal = Helper.CheckValidationOfAcknowledgementModel((AcknowledgementModels)valueToValidate, this.Acknowledgement, this.IsHmiOnlyAlarmClass);
                        break;
                    case "AlarmAlertAcknowledgementTag":
                        // Only integer data types, or an empty reference, pass this check.
                        retVal = this.ValidateTag(valueToValidate);
                        break;

                    case "AlarmAlertAcknowledgement":
                        // Looks at the stored mode, not at valueToValidate. Single-ack alert
                        // acknowledgement is invalid while the class is non-acknowledging.
                        if (!this.Acknowledgement && this.AlarmAlertAcknowledgement == AlarmAlertAcknowledgementModes.AcknowledgmentWithSingleAck)
                        {                            
                            retVal = false;
                        }

                        break;
                    case "CommonAlarmClass":
                        // With no common class assigned, the value stays valid.
                        if (!HmiObjectHandle.IsNullOrEmpty(this.CommonAlarmClass))
                        {
                            if (!this.CommonAlarmClass.CoreObject.IsTRef)
                            {   // The user can only switch between inter-editor, inter-editor, or null assignments                            
                                bool b;
                                // Checks uniqueness for the value being validated without
                                // notifying siblings, so validation itself raises no events.
                                retVal = CheckForUniqueCommonAlarmClass((HmiObjectHandle)valueToValidate, false, out b);
                            }
                            else
                            {   // we don't accept invalid references for the common alarm class
                                // A stored common class flagged IsTRef is reported as invalid.
                                retVal = false;
                            }
                        }
                        break;
                    case "Id":
                        // Compared with == true because the property is nullable. On such devices
                        // Id must not exceed 2048; for example, Id 3000 is invalid there and valid
                        // elsewhere. The stored Id is checked, not valueToValidate.
                        if (IsScadaDevice == true)
                        {
                            retVal = (this.Id <= 2048);
                        }
                        break;
                }
            }

            return retVal;
        }
        #endregion

        #region private helper methods

        private bool IsIntegratedAlarmClass
        {
            // True only for an undeletable class that references a common class; these are exempt
            // from the uniqueness failure in CheckForUniqueCommonAlarmClass.
            get
            {
                // '!HmiObjectHandle.IsNullOrEmpty(CommonAlarmClass)' is identical to '!IsHmiOnlyAlarmClass', but
                // to make it clear that we do the unsettable commonAlarmClass confirm that an IntegratedAlarmClass        
                // is undeletable
                return !HmiObjectHandle.IsNullOrEmpty(CommonAlarmClass) && IsUndeletable;
            }
        }

        /// <summary>
        /// The check must be done as it is possible to create multiple instances of HmiAlarmClass which all reference the same commonAlarmClass.
        /// Then this value is spread over the *non-hmi controllable* attributes of the AlarmClassData objects. 
        /// Since only one instance of AlarmClassData can own this object and allow the modification of the none-hmmi-controllable attribute,
        /// all the other instances shall be protected of modifcation.        
        /// The validity of this check stands and falls with the notification mechanism of PropertyChangedCheckProperty.
        /// </summary>
        private bool CheckForUniqueCommonAlarmClass(HmiObjectHandle commonAlarmClass, bool updateSiblings, out bool isTheFirstInCollection)
        {
            // Defaults to valid; an empty or unresolved handle leaves both results unchanged
            // (true, and not first).
            bool retVal = true;
            isTheFirstInCollection = false;

            // Both a null handle and a handle without a core object skip the query.
            if (!HmiObjectHandle.IsNullOrEmpty(commonAlarmClass) && (commonAlarmClass.CoreObject != null))
            {
                // The query selects HMI alarm class data children of devices derived from
                // HmiDeviceData whose CommonAlarmClass attribute equals the given object id and
                // which are not being deleted.
                StringBuilder queryString = new StringBuilder("SELECT hmiAlarmClass.OBJECTS FROM OBJECTS(DERIVED(");
                queryString.Append(HmiDeviceData.FullName);
                queryString.Append("))->ChildRelationToHmiAlarmClassData hmiAlarmClass WHERE hmiAlarmClass.");
                queryString.Append(typeof(IHmiAlarmClassAttributes).FullName);
                queryString.Append(".CommonAlarmClass = ObjectId('");
                queryString.Append(commonAlarmClass.CoreObject.Id);
                queryString.Append("') AND hmiAlarmClass.");
                queryString.Append(typeof(DomCore.ICoreAttributes).FullName);
                queryString.Append(".IsDeleting = false");

                // The query text is compiled in the Pe core context before it is run.
                DomCore.Filter.IQueryExpression queryExpr = Context.PeCoreContext.CreateQuery(queryString.ToString());
                // Passes this device's core object as the query's object set, so only classes
                // under this device are counted. The collection is disposed when the block ends.
                using (DomCore.ICoreObjectCollection coll = Context.PeCoreContext.GetCoreObjectCollection(queryExpr, new DomCore.ICoreObject[] { ((ICachedObject)this.Device).CoreObject }, DomCore.CollectionFlag.None))
                {
                    // An empty result means no class references the common class yet; the result
                    // stays true.
                    if (coll != null && coll.Count > 0)
                    {
                        // Only the object at index 0 counts as the owner; isTheFirstInCollection
                        // is set when that object is this one.
                        if (coll[0] == CoreObject)
                        {
                            isTheFirstInCollection = true;
                        }

                        // Conflict when several classes share the common class, or when this one
                        // is not first. Example: A and B both reference it and the query returns
                        // [A, B]; A fails because the count is 2, B because it is not first. A
                        // single result that is this object passes without notifying.
                        if ((coll.Count > 1) || !isTheFirstInCollection)
                        {   
                            //  if we are the second or any following: the coll[0] has been assigned already
                            //  if we are the only object: this is a new assignment of an alarm class to 'this'
                            //  if we own the referenced alarmClass already: this is an reassignment of the referenced alarmClass , which will call this method.

                            // the check fails only, if it is *not* one of the integrated alarm classes,                            
                            if (!IsIntegratedAlarmClass)
                            {   
                                // Integrated classes (undeletable with a common class) stay valid
                                // even when they share.
                                retVal = false;
                            }


                            // inform all sibling objects of this choice, and do only one loop-level...
                            if (updateSiblings && !s_InNotifyLoop)
                            {
                                // Set before the loop; any nested check that reaches this point
                                // while the flag is set skips notifying its own siblings.
                                s_InNotifyLoop = true;
                                try
                                {
                                    foreach (DomCore.ICoreObject co in coll)
                                    {
                                        if (co != CoreObject)
                                        {
                                            // Objects that are not HmiAlarmClass instances are
                                            // skipped.
                                            HmiAlarmClass rel = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(co) as HmiAlarmClass;

                                            if (rel != null)
                                            {
                                                // Each sibling gets a CommonAlarmClass change with a
                                                // null old value, which leads it to revalidate its
                                                // reference.
                                                rel.FireObjectChangedEvent("CommonAlarmClass", null);   // the value does not matter, because is very likely that the first
                                                                                                        // object has meanwhile changed its internal value again.
                                                                                                        // Therefore we need always to update the dependent objects whenever
                                                                                                        // the internal AlarmClass changes. To avoid unnecessary initial notification, we choose the last.
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    // Cleared in finally so that one failing notification cannot
                                    // block all later sibling updates.
                                    s_InNotifyLoop = false;
                                }
                            }
                        }
                    }
                }// using coll
            }

            return retVal;
        }

        /// <summary>
        /// Clients can notify pending changes on our dependent objects by invoking this method.
        /// </summary>
        /// <param name="propertyName">The property name of the dependent hmi-enhanced object</param>
        /// <param name="oldValue">The 'old value' as representing the last consistent validation state</param>
        public void FireObjectChangedEvent(string propertyName, Object oldValue)
        {
            // Public entry so that other classes, including sibling alarm classes in
            // CheckForUniqueCommonAlarmClass, can raise change events on this object.
            OnObjectChanged(propertyName, oldValue);
        }

        public void FireObjectChangedEvent(AffectedCategories affectedCategory, string propertyName, Object oldValue)
        {
            OnObjectChanged(affectedCategory, propertyName, oldValue);
        }

        #endregion

        protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            // Null means no extra filter; only the alarm alert acknowledgement tag picker is
            // narrowed.
            IHmiObjectMemberSelector retVal = null;

            // The collection of tags valid for use as AlarmAlertAcknowledgementTag has to be limited to those Tags whose corresponding PE-DataType fulfil the following requirements:
            // - all integer types
            // - floating point types are *not* allowed 
            // - string is *not* allowed [Simple String!]
            // - boolean is *not* allowed            
            if (propertyName == "AlarmAlertAcknowledgementTag")
            {
                // Without a tag manager, no filter is applied and the picker shows unfiltered
                // tags.
                IHmiTagManager tagManager = TagManager;
                if (tagManager != null)
                {
                    uint nrPropsToLoad = 9;

                    // Builds the selector from the same integer type list that ValidateTag checks,
                    // so offered tags also pass validation.
                    retVal = AlarmDataTypeHelper.BuildMasterDataTypeSelector(tagManager, this, s_ValidDataTypesForAlarmAlertAcknowledgementTag, nrPropsToLoad, false);
                }
            }

            return retVal;
        }

        protected override void DoClearAllAttributeSets()
        {
            // Dropping both caches makes the next access rebuild the attribute set and then the
            // adapter from it.
            m_HmiAlarmClassAttributes = null;
            m_PeAlarmClassObjectAdapter = null;
        }

        #region PropertyChangeNotification - PeAlarmClassData.Acknowledgement is subject of this property

        public override void OnChangedEventListenerStateChanged(bool hooked)
        {
            // The base runs first; hooking and unhooking of this class's own listeners follows.
            base.OnChangedEventListenerStateChanged(hooked);

            // Deleted objects neither register nor unregister, so their texts and adapter are left
            // untouched.
            if (!this.IsDeleted)
            {
                // Hooking registers the four state texts and the adapter; unhooking removes them
                // again.
                if (hooked)
                {
                    // register to alarm class attributes change in order to implement the decoupled property setting
                    RegisterRelatedCoreObjects();
                }
                else
                {
                    // unregister from alarm class attributes change in order to implement the decoupled property setting
                    UnRegisterRelatedCoreObjects();
                }
            }
        }

        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, Object oldValue, DomCore.Events.CoreObjectEventArgs coreArgs)
        {
            // The adapter is reset before the base notifies listeners, so anyone reading
            // properties in response already sees the new Pe alarm class.
            if (propertyName.Equals("CommonAlarmClass") || propertyName.Equals("InternalAlarmClass"))
            {
                ResetPeAlarmClassObjectAdapter();
            }

            // The base handles the actual notification of listeners for this change.
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

            // Runs after listeners are notified: recomputes uniqueness and the undeletable flag
            // for the new common class.
            if (propertyName.Equals("CommonAlarmClass")) // notification, when CommonAlarmClass has been changed by the property grid
            {
                DoCommonAlarmClassChangedUpdateStuff();
            }
        }

        private void ResetPeAlarmClassObjectAdapter()
        {
            // Must unregister while the old adapter is still cached. Once the field is null, the
            // property getter would build a new adapter and the handler would be removed from the
            // wrong object.
            this.UnRegisterPeAlarmClassAdapter();
            // Clearing the field makes the next access build an adapter for the current
            // PeAlarmClassCoreObject.
            this.m_PeAlarmClassObjectAdapter = null;
            // Unregistering cleared the flag, so this always attaches the handler to a freshly
            // built adapter, even if none was registered before the reset.
            this.RegisterPeAlarmClassAdapter();
        }

        #endregion

        #region IBrowsable

        protected override IBrowsableCollection DoGetRelatedObjects(string relationName, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            // The base result wins; this class only supplies relations the base leaves unanswered.
            IBrowsableCollection retVal = base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);

            // if base returns null we have to do the logic here
            if (retVal == null)
            {
                // Only DisplayName is handled here; other unanswered relation names still return
                // null.
                if (relationName.Equals("DisplayName"))
                {
                    // A one-element collection over the display-name text, which is cast to
                    // IBrowsable.
                    retVal = new BrowsableCollection(new IBrowsable[] { (IBrowsable)DisplayName.CoreObject }, collectionBehavior);
                }
            }

            return retVal;
        }
        #endregion

        #region internal helpers

        /* - DisplayName needs to be in the TextGroup "AlarmTC_AlarmClass02"
         * */
        #region modifications of other properties after change of 'CommonAlarmClass'

        internal void DoCommonAlarmClassChangedUpdateStuff()
        {
            // The class counts as referenced when the device's connection collection is non-empty.
            IHmiObjectCollection assocAlarms = Helper.GetConnectionCollection(this.Device, true);
            // A null collection is treated as not referenced.
            bool isReferenced = assocAlarms != null && assocAlarms.Count > 0;

            bool isTheFirstInCollection;
            // Also notifies the classes that share the same common class.
            bool isValid = CheckForUniqueCommonAlarmClass(CommonAlarmClass, true, out isTheFirstInCollection);
            // Undeletable only when the check passed, this class is first in the query result and
            // it is referenced. Example: a referenced first owner becomes undeletable; a second
            // class with the same common class becomes deletable.
            this.IsUndeletable = !isTheFirstInCollection || !isValid ? false : isReferenced;            
        }

        #endregion

        #region HmiText handling

        // registers a text so that HandleCoreTextChanged can correlate a text-change notification with the corresponding property
        private void RegisterCoreText(DomCore.ICoreText coreText, string propertyName)
        {
            // Null texts are ignored, so callers can pass properties that are not yet set.
            if (coreText != null)
            {
                string s;
                // A text already in the map keeps its first property name, and its handler is not
                // attached a second time.
                if (!m_CoreTextPropertyNameDictionary.TryGetValue(coreText, out s))
                {
                    m_CoreTextPropertyNameDictionary.Add(coreText, propertyName);
                    HookCoreTextEvents(coreText);
                }
            }
        }

        // removes a text registered for HandleCoreTextChanged
        private void UnRegisterCoreText(DomCore.ICoreText coreText)
        {
            if (coreText != null)
            {
                // Removes the mapping before detaching the handler; a text that was never
                // registered is simply not found.
                m_CoreTextPropertyNameDictionary.Remove(coreText);
                UnHookCoreTextEvents(coreText);
            }
        }

        // helper method to simplify code
        private void HookCoreTextEvents(DomCore.ICoreText coreText)
        {
            if (coreText != null)
            {
                // Changes to this text reach HandleCoreTextChanged, which looks up the owning
                // property in the map.
                coreText.TextChangedEvent += HandleCoreTextChanged;
            }
        }

        // helper method to simplify code
        private void UnHookCoreTextEvents(DomCore.ICoreText coreText)
        {
            if (coreText != null)
            {
                coreText.TextChangedEvent -= HandleCoreTextChanged;
            }
        }

        // called, if one of our registered texts has changed        
        private void HandleCoreTextChanged(object sender, DomCore.Events.CoreObjectEventArgs e)
        {
            if (e != null && sender != null)
            {
                // The indexer throws KeyNotFoundException if the sender is not in the map, so a
                // text must stay registered for as long as its handler is attached.
                string propertyName = m_CoreTextPropertyNameDictionary[(DomCore.ICoreText)sender];

                // The old value comes from the text change arguments and is reported under the
                // mapped property name.
                OnObjectChanged(propertyName, Helper.GetCoreTextChangedEventsArgs(e).OldValue);
            }
        }

        #region RelatedCoreObjects handling

        private void RegisterRelatedCoreObjects()
        {
            // Registers the four state texts. DisplayName is registered only when
            // DisplayName_Internal is assigned.
            RegisterCoreText(ComingText_Internal, "ComingText");
            RegisterCoreText(GoingText_Internal, "GoingText");
            RegisterCoreText(AcknowledgedText_Internal, "AcknowledgedText");
            RegisterCoreText(ComingGoingText_Internal, "ComingGoingText");

            // register pe-attribute-set-awareness
            RegisterPeAlarmClassAdapter();
        }


        private void UnRegisterRelatedCoreObjects()
        {
            // Mirrors RegisterRelatedCoreObjects, removing the same four texts and the adapter
            // handler.
            UnRegisterCoreText(ComingText_Internal);
            UnRegisterCoreText(GoingText_Internal);
            UnRegisterCoreText(AcknowledgedText_Internal);
            UnRegisterCoreText(ComingGoingText_Internal);

            UnRegisterPeAlarmClassAdapter();
        }
        #endregion

        /// <summary>
        /// Access to the display-name text through the adapter; the setter keeps event registration
        /// and notification in step.
        /// </summary>
        internal DomCore.ICoreText DisplayName_Internal
        {
            get
            {
                // Reading can build the adapter and therefore create the internal alarm class.
                return this.PeAlarmClassObjectAdapter.DisplayName;
            }
            set
            {
                // Compares references, so assigning the same text object does nothing and raises
                // no event.
                if (value != this.DisplayName_Internal)
                {
                    object oldValue = this.DisplayName_Internal;

                    // send new information                                        
                    UnRegisterCoreText(DisplayName_Internal);
                    // The old text was unhooked just before this write, so its events no longer
                    // map to DisplayName.
                    this.PeAlarmClassObjectAdapter.DisplayName = value;
                    // Re-reads the property after the write, so the text that is registered is the
                    // one the adapter now returns.
                    RegisterCoreText(DisplayName_Internal, "DisplayName");

                    // Reports the previous text object as the old value.
                    OnObjectChanged("DisplayName", oldValue);
                }
            }
        }

        internal DomCore.ICoreText ComingText_Internal
        {
            get
            {
                return HmiAlarmClassAttributes.ComingText;
            }
            set
            {
                // The old text is unhooked first so its later events no longer reach this class;
                // the new text is registered by reading the stored value back.
                UnRegisterCoreText(HmiAlarmClassAttributes.ComingText);
                HmiAlarmClassAttributes.ComingText = value;
                // Registering the stored value rather than the argument covers the case where the
                // attribute set returns a different object than the one given.
                RegisterCoreText(HmiAlarmClassAttributes.ComingText, "ComingText");
            }
        }

        internal DomCore.ICoreText GoingText_Internal
        {
            get
            {
                return HmiAlarmClassAttributes.GoingText;
            }
            set
            {
                // GoingText, AcknowledgedText and ComingGoingText follow the same unhook, write
                // and re-register order as ComingText.
                UnRegisterCoreText(HmiAlarmClassAttributes.GoingText);
                HmiAlarmClassAttributes.GoingText = value;
                RegisterCoreText(HmiAlarmClassAttributes.GoingText, "GoingText");
            }
        }

        internal DomCore.ICoreText AcknowledgedText_Internal
        {
            get
            {
                return HmiAlarmClassAttributes.AcknowledgedText;
            }
            set
            {
                UnRegisterCoreText(HmiAlarmClassAttributes.AcknowledgedText);
                HmiAlarmClassAttributes.AcknowledgedText = value;
                RegisterCoreText(HmiAlarmClassAttributes.AcknowledgedText, "AcknowledgedText");
            }
        }

        internal DomCore.ICoreText ComingGoingText_Internal
        {
            get
            {
                return HmiAlarmClassAttributes.ComingGoingText;
            }
            set
            {
                UnRegisterCoreText(HmiAlarmClassAttributes.ComingGoingText);
                HmiAlarmClassAttributes.ComingGoingText = value;
                RegisterCoreText(HmiAlarmClassAttributes.ComingGoingText, "ComingGoingText");
            }
        }
        #endregion

        #region PropertyAdapter handling

        /// <summary>registers to the propertyChanged event of the locally known peAlarmClassData</summary>
        private void RegisterPeAlarmClassAdapter()
        {
            // Accessing the property here may build the adapter and therefore create the internal
            // alarm class.
            if (!m_PeAlarmClassAdapterRegistered)
            {
                // Adapter changes are forwarded through ForwardObjectChangedEvents as changes of
                // this object.
                this.PeAlarmClassObjectAdapter.ObjectChangedEvent += new EventHandler<ObjectChangedEventArgs>(PeAlarmClassObjectAdapter_ObjectChangedEvent);
                m_PeAlarmClassAdapterRegistered = true;
            }
        }

        /// <summary>unregisters the propertyChanged event of the locally known peAlarmClassData</summary>
        private void UnRegisterPeAlarmClassAdapter()
        {
            if (m_PeAlarmClassAdapterRegistered)
            {
                // Removing with a new delegate instance works because delegates with the same
                // target and method compare equal.
                this.PeAlarmClassObjectAdapter.ObjectChangedEvent -= new EventHandler<ObjectChangedEventArgs>(PeAlarmClassObjectAdapter_ObjectChangedEvent);
                m_PeAlarmClassAdapterRegistered = false;
            }
        }

        /// <summary>
        /// Simply delegates to ForwardObjectChangedEvents.
        /// </summary>
        private void PeAlarmClassObjectAdapter_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            ForwardObjectChangedEvents(sender, e);
        }

        private void ForwardObjectChangedEvents(object sender, ObjectChangedEventArgs e)
        {
            if (e != null)
            {
                // Translates the Pe attribute name into this class's property name.
                string changedHmiPropertyName = MapPePropertyNameToHmiPropertyName(e.Attribute);

                // When the mapping yields nothing, the raw attribute name is used unchanged.
                if (string.IsNullOrEmpty(changedHmiPropertyName))
                {
                    changedHmiPropertyName = e.Attribute;
                }

                // Changes created during undo are not forwarded; nothing is forwarded when no name
                // can be found at all.
                if (!String.IsNullOrEmpty(changedHmiPropertyName) && e != null && !((DomCore.Events.CoreObjectEventArgs)e).CreatedDuringUndo)
                {
                    OnObjectChanged(changedHmiPropertyName, e.OldValue);
                }
            }
        }

        protected override PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            // Null means no dependent properties for names not listed below.
            PropertyNotificationInfo[] retVal = null;

            if (!String.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "Acknowledgement":
                        // A change of the Pe acknowledgement flag affects the alert mode's
                        // read-only state and the model's validity.
                        retVal = new PropertyNotificationInfo[] { new PropertyNotificationInfo("AlarmAlertAcknowledgement"), new PropertyNotificationInfo("AcknowledgementModel") };
                        break;
                    case "AcknowledgementModel":
                        // This list covers the acknowledgement and going-state properties that
                        // DoIsReadonly locks according to the model, so their read-only state
                        // refreshes when the model changes.
                        retVal = new PropertyNotificationInfo[]
                            { new PropertyNotificationInfo("AcknowledgedText"),
                              new PropertyNotificationInfo("AcknowledgedTextColor"),
                              new PropertyNotificationInfo("AcknowledgedBackColor"),
                              new PropertyNotificationInfo("ComingAcknowledgedBackColor"),
                              new PropertyNotificationInfo("ComingAcknowledgedFlashing"),
                              new PropertyNotificationInfo("ComingGoingAcknowledgedBackColor"),
                              new PropertyNotificationInfo("ComingGoingAcknowledgedFlashing"),
                              new PropertyNotificationInfo("GoingText"),
                              new PropertyNotificationInfo("ComingGoingText"),
                              new PropertyNotificationInfo("GoingBackColor"),
                              new PropertyNotificationInfo("ComingGoingBackColor"),
                              new PropertyNotificationInfo("GoingTextColor"),
                              new PropertyNotificationInfo("ComingGoingFlashing")
                            };
                        break;
                    case "CommonAlarmClass":
                        // Changing the common class changes which Pe class supplies the display
                        // name and Id, and whether the model may be edited.
                        retVal = new PropertyNotificationInfo[]
                            {
                              new PropertyNotificationInfo("AcknowledgementModel"),
                              new PropertyNotificationInfo("DisplayName"),
                              new PropertyNotificationInfo("Id")
                            };
                        break;
                    case "IsUndeletable":
                        // Both CommonAlarmClass and AcknowledgementModel read IsUndeletable in
                        // DoIsReadonly.
                        retVal = new PropertyNotificationInfo[] 
                            { 
                                new PropertyNotificationInfo("CommonAlarmClass"),
                                new PropertyNotificationInfo("AcknowledgementModel")
                            };
                        break;
                }
            }
            return retVal;
        }

        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            // Returns the shared static array itself, not a copy.
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        #endregion

        /// <summary>maps the properties of PeAlarmClassAdapter to the corresponding property of HmiAlarmClass</summary>        
        private string MapPePropertyNameToHmiPropertyName(string pePropertyName)
        {
            string retVal = null;

            // Delegates to Helper.RemoveNameSpace; an empty or null result maps to null so the
            // caller falls back to the raw name.
            string hmiPropName = Helper.RemoveNameSpace(pePropertyName);
            if (!String.IsNullOrEmpty(hmiPropName))
            {
                retVal = hmiPropName;
            }
            return retVal;
        }

        private void CreateTextObjects()
        {
            // The as-cast yields null if no ITextManager is registered; the calls below use the
            // result without a check. After the four texts are created, RegisterRelatedCoreObjects
            // hooks them.
            ITextManager textManager = ManagerHost[TypeResolver.TextObject] as ITextManager;

            // set the default states texts
            textManager.CreateHmiText(Handle, "ComingText", AlarmSystemData.GetDefaultStateTextFromResource("C"), "AlarmTC_AlarmClass01");
            // Each default text comes from AlarmSystemData by a short resource key and goes into
            // category "AlarmTC_AlarmClass01", matching the TextCategory of the four state-text
            // properties.
            textManager.CreateHmiText(Handle, "GoingText", AlarmSystemData.GetDefaultStateTextFromResource("G"), "AlarmTC_AlarmClass01");
            textManager.CreateHmiText(Handle, "AcknowledgedText", AlarmSystemData.GetDefaultStateTextFromResource("A"), "AlarmTC_AlarmClass01");
            textManager.CreateHmiText(Handle, "ComingGoingText", AlarmSystemData.GetDefaultStateTextFromResource("CG"), "AlarmTC_AlarmClass01");

            // register them for future changes
            RegisterRelatedCoreObjects();
        }

        private AcknowledgementModels GetDefaultAcknowledgementModel(bool acknowledgement)
        {
            // Same mapping that DoInitializeForCreateOnly applies inline: true gives
            // SingleAcknowledgeWithGroupOnly, false gives NonAcknowledging.
            AcknowledgementModels retVal = AcknowledgementModels.NonAcknowledging;
            if (acknowledgement)
            {
                retVal = AcknowledgementModels.SingleAcknowledgeWithGroupOnly;
            }

            return retVal;
        }

        private bool ValidateTag(object valueToValidate)
        {
            bool isValid = false;

            // Any value that is not an HmiObjectHandle becomes null here and is then accepted as
            // an empty reference.
            HmiObjectHandle valueTag = valueToValidate as HmiObjectHandle;

            // Allow empty ref
            if (!HmiObjectHandle.IsNullOrEmpty(valueTag))
            {
                // The referenced tag's data type must be one of the integer types in
                // s_ValidDataTypesForAlarmAlertAcknowledgementTag.
                isValid = AlarmDataTypeHelper.IsMasterDataTypeValid(valueTag, s_ValidDataTypesForAlarmAlertAcknowledgementTag);
            }
            else
            {
                // An empty or null reference is valid, which lets the tag be cleared.
                isValid = true;
            }

            return isValid;
        }
        #endregion
    }
}
