/*
 * Wraps one HmiAnalogAlarm object so its settings, events and associations can be read and changed
 * through a DeviceProxy. The constructor hands the same object to the base class and also keeps it
 * in a typed field, and the BaseHmiObject setter keeps the two references in step. Every
 * attribute, event and association member forwards to that typed field, some of them through an
 * HmiAlarm or HmiOnlyAlarm cast, and adds no state of its own. Static members hold the fixed
 * configuration limits and the allowed trigger tag data types, and GetTargetType registers the
 * target type on its first call and then resolves it. The _IsValid methods check the same ranges
 * that the Range attributes declare, but no setter calls them.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    // --------------------------------------------------------------------------------------------
    /// <summary>
    ///  DeviceProxy for HmiAnalogAlarm
    /// </summary>
    // --------------------------------------------------------------------------------------------
    [DeltaOnlineLoadRelevant(true, true, true)]
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarm : DeviceProxy
    {
        // ----------------------------------------------------------------------------------------
        #region Helper
        // ----------------------------------------------------------------------------------------
            
        private static bool IsNotRegistered = true;

        
        // ----------------------------------------------------------------------------------------
        #endregion
        // ----------------------------------------------------------------------------------------

        // ######################################################################################

        private Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm baseHmiObject ;
        
        // ----------------------------------------------------------------------------------------
        /// <summary>
        ///  constructor of DeviceProxy for HmiAnalogAlarm
        /// </summary>
        // ----------------------------------------------------------------------------------------
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarm(Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject)BaseHmiObject)
        {
            // The constructor passes the same object to the base constructor, so
            // base.BaseHmiObject and this typed field start out as one instance; members use the
            // typed field so that they can reach HmiAnalogAlarm members without casting on every
            // access.
            this.baseHmiObject = BaseHmiObject;
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        ///  BaseHmiObject used for HmiAnalogAlarm
        /// </summary>
        // ----------------------------------------------------------------------------------------
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            // The getter reads the reference held by the base class, not the typed field. The two
            // agree only while every change goes through the setter below.
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
            // The base reference is updated first and the typed field second, so both point at the
            // new object once the setter returns.
            base.BaseHmiObject= value;
                // The 'as' cast gives null for any object that is not an HmiAnalogAlarm. In that
                // case the base keeps the object but the typed field becomes null, so every
                // forwarding member below that dereferences baseHmiObject throws a
                // NullReferenceException.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm;
            }
        }
    
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Creates a IHmiDeviceProxy to a IHmiObject
        /// </summary>
        /// <param name="hmiObject">TargetObject the new DeviceProxy points to.</param>
        // ----------------------------------------------------------------------------------------
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // This factory builds a second proxy around another object; it does not change the
            // current one. The direct cast throws InvalidCastException when hmiObject is some
            // other IHmiObject type, while null passes the cast and reaches the constructor.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarm((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm)hmiObject);
        }
        
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>Target Type</returns>
        // ----------------------------------------------------------------------------------------
        public static System.Type GetTargetType()
        {
            // The flag is static, so all instances of this proxy type share it and the
            // registration below runs at most once per successful call, not once per proxy.
            if (IsNotRegistered) 
            {
                // The flag is cleared only after RegisterType returns. If RegisterType throws,
                // IsNotRegistered stays true and the next call tries the registration again.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                IsNotRegistered = false;
            }
            // Resolve runs on every call; this method caches only the fact that the registration
            // has happened, not the resolved Type.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm");
        }
        
        #region Allowed DataTypes
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// AllowedDataTypes for TriggerTag
        /// </summary>
        // ------------------------------------------------------------------------------------        
        public static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] AllowedDataTypes_TriggerTag
        {
            get
            {
                // Every caller receives the same static array instance, not a copy, so a change to
                // one of its elements is seen by all later callers.
                return s_AllowedDataTypes_TriggerTag;
            }
        }
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Allowed Data Types for hmi object.
        /// </summary>
        // ------------------------------------------------------------------------------------        
        private static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] s_AllowedDataTypes_TriggerTag = new Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] 
        {
            Utah.Tag.InternalDataTypes.TagSByte,             // TagSByte
            Utah.Tag.InternalDataTypes.TagInt16,             // TagInt16
            Utah.Tag.InternalDataTypes.TagInt32,             // TagInt32
            Utah.Tag.InternalDataTypes.TagByte,             // TagByte
            Utah.Tag.InternalDataTypes.TagUInt16,             // TagUInt16
            Utah.Tag.InternalDataTypes.TagUInt32,             // TagUInt32
            Utah.Tag.InternalDataTypes.TagReal,             // TagReal
            Utah.Tag.InternalDataTypes.TagLReal,             // TagLReal
            Utah.Tag.InternalDataTypes.TagString,             // TagString
            Utah.Tag.InternalDataTypes.TagExtendedString,             // TagExtendedString
            Utah.Tag.InternalDataTypes.TagDate,             // TagDate
            Utah.Tag.InternalDataTypes.TagDateTime             // TagDateTime
        };
        // ------------------------------------------------------------------------------------
        #endregion
            
        #region Configuration Properties

        public static bool CheckDeltaLoadByDelete
        {
            get
            {
                // Fixed constant that does not depend on the wrapped alarm. It is static, so
                // callers can read it without creating a proxy.
                return false;
            }
        }
    
        #region MaxInstances
        // ------------------------------------------------------------------------------------
        // MaxNrOfInstances
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Maximum number of instances a DeviceProxy can hold or in the device configuration
        /// </summary>
        // ------------------------------------------------------------------------------------
        public static int MaxNrOfInstances
        {
            get
            {
                // Fixed limit of 20, the same for every proxy of this type; nothing in this class
                // counts instances against it.
                return 20;
            }
        }
    
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Maximum number of fields on Device Panel view 0
        /// </summary>
        // ------------------------------------------------------------------------------------
        public static int MaxReferenceFieldCount0
        {
            get
            {
                // Fixed value of 8, shared by all instances; the class does not use it itself.
                return 8;
            }
        }
    
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Maximum number of fields on Device Panel view 0
        /// </summary>
        // ------------------------------------------------------------------------------------
        public static int MaxTagFieldCount0
        {
            get
            {
                // Same fixed value of 8 as the reference field count above, for the tag field
                // count.
                return 8;
            }
        }
    
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Maximum number of fields on Device Panel view 0
        /// </summary>
        // ------------------------------------------------------------------------------------
        public static int MaxTextlistFieldCount0
        {
            get
            {
                // Same fixed value of 8 again, this time for the text list field count.
                return 8;
            }
        }
        // ------------------------------------------------------------------------------------
        #endregion
        #endregion

        #region Attributes

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Delay
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        [Range(MinValue = 0, MaxValue = 10000)]
        public int Delay
        {
            get
            {
                // This reads straight from the wrapped alarm. The proxy keeps no copy, so a change
                // made on the alarm directly shows up here too.
                return this.baseHmiObject.Delay;
            }
            set
            {
                // The setter passes any int through unchecked. The 0 to 10000 range appears only
                // in the Range attribute and in Delay_IsValid, so a value such as -5 still reaches
                // the alarm when it is set through this property.
                this.baseHmiObject.Delay = value;
            }
        }

        /// <summary>
        /// Both bounds are inclusive and mirror the Range attribute on Delay: 0 and 10000 return
        /// true, while -1 and 10001 return false.
        /// </summary>
        public bool Delay_IsValid(int currentValue) 
        {
            return  (currentValue >= 0 && currentValue <= 10000);
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute DelayTimeUnit
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Description("Delay time unit")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [Range(new object[] { Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits.Cycles, Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits.Milliseconds })]
        [System.ComponentModel.Category("Trigger")]
        public Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits DelayTimeUnit
        {
            get
            {
                // This forwards to the wrapped alarm's DelayTimeUnit. The Range attribute above
                // lists only Cycles and Milliseconds, and DelayTimeUnit_IsValid checks the same
                // two values.
                return this.baseHmiObject.DelayTimeUnit;
            }
            set
            {
                // The setter does not call DelayTimeUnit_IsValid, so any DelayTimeUnits value,
                // including a number cast to the enum that is not defined, is written to the alarm
                // unchanged.
                this.baseHmiObject.DelayTimeUnit = value;
            }
        }

        public bool DelayTimeUnit_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits currentValue) 
        {
            // Only Cycles and Milliseconds give true. Any other member of DelayTimeUnits, or an
            // integer cast to the enum, gives false.
            return  (    currentValue == Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits.Cycles                         // Delay time depending on cycle time
     || currentValue == Siemens.Welrator.Hmi.Utah.Alarm.DelayTimeUnits.Milliseconds               );                    // Delay time in milliseconds
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute DelayTimeUnitDependent
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [System.ComponentModel.Description("Delay")]
        [System.ComponentModel.Category("Trigger")]
        public int DelayTimeUnitDependent
        {
            get
            {
                // This forwards to a separate property on the wrapped alarm rather than to Delay.
                // No range is declared or checked for it here.
                return this.baseHmiObject.DelayTimeUnitDependent;
            }
            set
            {
                // The value is written without a check; any bounds are left to the wrapped alarm.
                this.baseHmiObject.DelayTimeUnitDependent = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Hysteresis
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Description("Hysteresis")]
        public int Hysteresis
        {
            get
            {
                // This is a plain pass-through of an int; the only declared default is 0, and no
                // range is checked here.
                return this.baseHmiObject.Hysteresis;
            }
            set
            {
                // Any int, including a negative one, is handed to the wrapped alarm unchanged.
                this.baseHmiObject.Hysteresis = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute HysteresisInPercent
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.DependsOn(new string[] { "HysteresisMode" })]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.Description("Hysteresis in Percent")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter))]
        public bool HysteresisInPercent
        {
            get
            {
                // The DependsOn attribute ties this flag to HysteresisMode, but the getter and
                // setter themselves only forward to the wrapped alarm and do not look at the mode.
                return this.baseHmiObject.HysteresisInPercent;
            }
            set
            {
                // Writing this flag does not change Hysteresis or HysteresisMode on the proxy
                // side.
                this.baseHmiObject.HysteresisInPercent = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute HysteresisMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.HysteresisModes), "Off")]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.Description("Mode of Hysteresis")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.Alarm.HysteresisModes HysteresisMode
        {
            get
            {
                // This forwards to the wrapped alarm's HysteresisMode; the declared default is the
                // Off member.
                return this.baseHmiObject.HysteresisMode;
            }
            set
            {
                // The value is written as given; the proxy does not check it against any allowed
                // set.
                this.baseHmiObject.HysteresisMode = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Id
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [System.ComponentModel.Category("(General)")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [DeltaOnlineLoadRelevant(true, false, false)]
        [System.ComponentModel.MergableProperty(false)]
        [System.ComponentModel.Description("Unique alarm number for identication")]
        [Range(MinValue = 1, MaxValue = 32767)]
        public int Id
        {
            get
            {
                // Id is read through the HmiAlarm type rather than the HmiAnalogAlarm field type,
                // so the HmiAlarm member is the one that runs.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).Id;
            }
            // The setter writes through the same HmiAlarm cast and does not call Id_IsValid, so 0
            // or 40000 still reaches the alarm.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).Id = value;
            }
        }

        /// <summary>
        /// This accepts 1 to 32767 inclusive and matches the Range attribute on Id: 0 and 32768
        /// give false, while 1 and 32767 give true.
        /// </summary>
        public bool Id_IsValid(int currentValue) 
        {
            return  (currentValue >= 1 && currentValue <= 32767);
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.LimitModes), "UpperLimit")]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Mode of Trigger (trigger direction)")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.Alarm.LimitModes LimitMode
        {
            get
            {
                // This forwards to the wrapped alarm's LimitMode; the declared default is the
                // UpperLimit member.
                return this.baseHmiObject.LimitMode;
            }
            set
            {
                // The value is written unchanged, with no check against other trigger settings.
                this.baseHmiObject.LimitMode = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Limits
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection Limits
        {
            get
            {
                // The proxy offers only a getter and returns the wrapped alarm's own collection
                // object, so callers that change that collection change the alarm.
                return this.baseHmiObject.Limits;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitValue
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Description("Limit value")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", true, 1, "ConstantRepresentation")]
        [System.ComponentModel.Category("Trigger")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Alarm.AlarmLimitsPropertyAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Advanced, 2)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Limit LimitValue
        {
            get
            {
                // A Limit value is read whole from the alarm. The two ApplicableTypes attributes
                // allow it to come either from a string constant or from a tag reference.
                return this.baseHmiObject.LimitValue;
            }
            set
            {
                // The whole Limit is replaced on the wrapped alarm. The read-only
                // LimitValueConstant, LimitValueTag and LimitValueType below read the alarm's own
                // properties and are not computed by this proxy.
                this.baseHmiObject.LimitValue = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitValueConstant
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public string LimitValueConstant
        {
            get
            {
                // This is read-only here; the proxy gives no setter for it, so it can only change
                // through LimitValue or directly on the alarm.
                return this.baseHmiObject.LimitValueConstant;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitValueTag
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle LimitValueTag
        {
            get
            {
                // This is read-only here and returns the alarm's handle as is; it is not resolved
                // to a tag object.
                return this.baseHmiObject.LimitValueTag;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitValueType
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.LimitType LimitValueType
        {
            get
            {
                // This is read-only on this proxy, unlike the limit proxy type where
                // LimitValueType also has a setter.
                return this.baseHmiObject.LimitValueType;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute RuntimeId
        /// </summary>
        // ----------------------------------------------------------------------------------------
        public int RuntimeId
        {
            get
            {
                // RuntimeId is read through the HmiAlarm cast like Id, but it has no setter, so it
                // cannot be changed through this proxy.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).RuntimeId;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute SyncMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.Description("Synchronized limit.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.Alarm.SyncModes SyncMode
        {
            get
            {
                // This forwards to the wrapped alarm's SyncMode; no default or range is declared
                // for it here.
                return this.baseHmiObject.SyncMode;
            }
            set
            {
                // The value is written unchanged; it is not linked on this side to the
                // SynchronizedLimit association.
                this.baseHmiObject.SyncMode = value;
            }
        }

        #endregion

        #region Events

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Register/unregister event 'Acknowledge'
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(EventType.Acknowledge)]
        public event System.EventHandler Acknowledge
        {
            add
            {
                // The handler is attached to whichever alarm object the typed field points at
                // right now, and the proxy keeps no list of its own. If BaseHmiObject is later set
                // to another object, handlers added earlier stay on the old alarm.
                baseHmiObject.Acknowledge += value;
            }
            remove
            {
                 // Removal goes to the current typed field. After BaseHmiObject has been replaced,
                 // removing a handler that was added earlier targets the new alarm, and the old
                 // alarm keeps the handler.
                 baseHmiObject.Acknowledge -= value;
            }                
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Register/unregister event 'Coming'
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(EventType.Coming)]
        public event System.EventHandler Coming
        {
            add
            {
                // This follows the same forwarding as Acknowledge: the handler lives on the alarm
                // object, not on the proxy.
                baseHmiObject.Coming += value;
            }
            remove
            {
                 // The handler is removed from the alarm object that the field holds at the time
                 // of this call.
                 baseHmiObject.Coming -= value;
            }                
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Register/unregister event 'Going'
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(EventType.Going)]
        public event System.EventHandler Going
        {
            add
            {
                // The handler is forwarded to the current alarm object in the same way as Coming.
                baseHmiObject.Going += value;
            }
            remove
            {
                 // The handler is removed from the current alarm object, which may not be the one
                 // it was added to.
                 baseHmiObject.Going -= value;
            }                
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Register/unregister event 'LoopInAlarm'
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(EventType.LoopInAlarm)]
        public event System.EventHandler LoopInAlarm
        {
            add
            {
                // The handler is forwarded to the current alarm object; the proxy does not raise
                // or filter this event itself.
                baseHmiObject.LoopInAlarm += value;
            }
            remove
            {
                 // The handler is removed from whichever alarm object the field holds at the time
                 // of this call.
                 baseHmiObject.LoopInAlarm -= value;
            }                
        }

        #endregion

        #region Associations
    
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association AlarmClass
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Alarm Class to which the alarm belongs.
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Alarm.HmiAlarmClass", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", "Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan", "", true, false, true)]
        [System.ComponentModel.Category("(General)")]
        [System.ComponentModel.Description("Alarm Class")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  AlarmClass
        {
            get
            {                    
                // The handle is read through the HmiAlarm cast. RefreshProperties.All on this
                // property marks a change to it as one that should refresh every property shown
                // for the object.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).AlarmClass;
            }
            // The handle is stored through the same HmiAlarm cast; whether it really refers to an
            // HmiAlarmClass is not checked here.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).AlarmClass = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association AlarmGroup
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Alarm group to which the alarm belongs.
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Alarm.HmiAlarmGroup", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", "Siemens.Welrator.Hmi.Utah.Alarm.AlarmGroupTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan", "", true, false, true)]
        [System.ComponentModel.Description("Alarm group")]
        [System.ComponentModel.Category("(General)")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  AlarmGroup
        {
            get
            {                    
                // This is read through HmiAlarm like AlarmClass, but it carries no
                // RefreshProperties attribute.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).AlarmGroup;
            }
            // The handle is stored unchecked; the proxy does not check that it names an
            // HmiAlarmGroup.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)this.baseHmiObject).AlarmGroup = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association AlarmText
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Alarm text
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "AlarmTC_AnalogAlarmText")]
        [System.ComponentModel.Category("General")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  AlarmText
        {
            get
            {                    
                // The text handle is read through the HmiOnlyAlarm type, not HmiAlarm. The
                // HmiTextReferenceAdapter attribute names the adapter for this property.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)this.baseHmiObject).AlarmText;
            }
            // The handle is written through the HmiOnlyAlarm cast; a cast failure would throw
            // InvalidCastException here.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)this.baseHmiObject).AlarmText = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association InfoText
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Info text
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "AlarmTC_InfoText")]
        [System.ComponentModel.Category("Infotext")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  InfoText
        {
            get
            {                    
                // This uses the same HmiOnlyAlarm cast and text attributes as AlarmText, but with
                // its own text category and property grid category.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)this.baseHmiObject).InfoText;
            }
            // The handle is written through the HmiOnlyAlarm cast without a check.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)this.baseHmiObject).InfoText = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association SynchronizedLimit
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Defines the analog alarm limit which is synchronized with the respective events of this alarm
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Snapin, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Alarm.HmiAnalogAlarmLimit")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  SynchronizedLimit
        {
            get
            {                    
                // The cast is to the field's own type, so it only makes explicit that the
                // HmiAnalogAlarm member is used. The handle is expected to refer to an
                // HmiAnalogAlarmLimit, which the getter does not check.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm)this.baseHmiObject).SynchronizedLimit;
            }
            // This setter does not update SyncMode; the two are kept separately on the alarm.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm)this.baseHmiObject).SynchronizedLimit = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Association TriggerTag
        /// </summary>
        // ----------------------------------------------------------------------------------------
        // ----------------------------------------------------------------------------------------
        // Trigger tag of the analog alarm
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// ApplicableTypes: Tag, Editor, TypeConverter, Label, Filter, Validation, RefreshType, PropertyAdapter
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", "", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Advanced)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter))]
        [System.ComponentModel.Description("Trigger Tag")]
        [System.ComponentModel.Category("Trigger")]
        // ----------------------------------------------------------------------------------------
        public  Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle  TriggerTag
        {
            get
            {                    
                // This reads the trigger tag handle from the wrapped alarm; the handle is returned
                // as stored and is not resolved.
                return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm)this.baseHmiObject).TriggerTag;
            }
            // The handle is stored without checking the tag's data type against
            // AllowedDataTypes_TriggerTag or anything else.
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarm)this.baseHmiObject).TriggerTag = value;
            }
            
        }

        // ----------------------------------------------------------------------------------------
        #endregion
        
    }
}
