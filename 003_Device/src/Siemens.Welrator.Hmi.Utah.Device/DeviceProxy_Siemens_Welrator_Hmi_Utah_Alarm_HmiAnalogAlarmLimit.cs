/*
 * Wraps one HmiAnalogAlarmLimit object behind a DeviceProxy in the same way the analog alarm proxy
 * does. The constructor and the BaseHmiObject setter keep the base reference and a typed field
 * pointing at one object, and every attribute member reads or writes that field. Static members
 * register and resolve the target type once and list the allowed data types for a limit value tag.
 * This proxy has no events, no associations and no _IsValid checks, its Id is read-only, and
 * LimitValueType can be set here.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    // --------------------------------------------------------------------------------------------
    /// <summary>
    ///  DeviceProxy for HmiAnalogAlarmLimit
    /// </summary>
    // --------------------------------------------------------------------------------------------
    [System.Reflection.DefaultMember("Item")]
    [DeltaOnlineLoadRelevant(true, true, true)]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarmLimit : DeviceProxy
    {
        // ----------------------------------------------------------------------------------------
        #region Helper
        // ----------------------------------------------------------------------------------------
            
        private static bool IsNotRegistered = true;

        
        // ----------------------------------------------------------------------------------------
        #endregion
        // ----------------------------------------------------------------------------------------

        // ######################################################################################

        private Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit baseHmiObject ;
        
        // ----------------------------------------------------------------------------------------
        /// <summary>
        ///  constructor of DeviceProxy for HmiAnalogAlarmLimit
        /// </summary>
        // ----------------------------------------------------------------------------------------
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarmLimit(Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject)BaseHmiObject)
        {
            // The same object goes to the base constructor and to this typed field, so members can
            // use HmiAnalogAlarmLimit members without a cast.
            this.baseHmiObject = BaseHmiObject;
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        ///  BaseHmiObject used for HmiAnalogAlarmLimit
        /// </summary>
        // ----------------------------------------------------------------------------------------
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            // The getter returns the base reference; it matches the typed field only while changes
            // go through the setter below.
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
            // The base is updated first so that base and typed field point at the same new object
            // once the setter returns.
            base.BaseHmiObject= value;
                // An object that is not an HmiAnalogAlarmLimit makes this field null while the
                // base still holds it, and every attribute member below then throws a
                // NullReferenceException.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit;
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
            // This creates a new proxy for another object. The direct cast throws
            // InvalidCastException for another IHmiObject type, and null passes through to the
            // constructor.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAnalogAlarmLimit((Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit)hmiObject);
        }
        
        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>Target Type</returns>
        // ----------------------------------------------------------------------------------------
        public static System.Type GetTargetType()
        {
            // This static flag is separate from the alarm proxy's flag, so each proxy type
            // registers its own target type once.
            if (IsNotRegistered) 
            {
                // The flag is cleared only after RegisterType returns, so a failed registration is
                // tried again on the next call.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                IsNotRegistered = false;
            }
            // The resolve runs on every call; only the registration step is skipped after the
            // first success.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAnalogAlarmLimit");
        }
        
        #region Allowed DataTypes
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// AllowedDataTypes for LimitValueTag
        /// </summary>
        // ------------------------------------------------------------------------------------        
        public static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] AllowedDataTypes_LimitValueTag
        {
            get
            {
                // Callers share this one static array, so a change to one of its elements affects
                // every caller.
                return s_AllowedDataTypes_LimitValueTag;
            }
        }
        // ------------------------------------------------------------------------------------
        /// <summary>
        /// Allowed Data Types for hmi object.
        /// </summary>
        // ------------------------------------------------------------------------------------        
        private static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] s_AllowedDataTypes_LimitValueTag = new Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] 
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
                // This fixed false is static and does not depend on the wrapped limit; unlike the
                // alarm proxy, this type declares no instance or field count limits.
                return false;
            }
        }
    
        #endregion

        #region Attributes

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Hysteresis
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Description("Hysteresis")]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.DefaultValue(0)]
        public int Hysteresis
        {
            get
            {
                // This forwards to the limit's own Hysteresis, not the alarm's, so the two can
                // hold different values.
                return this.baseHmiObject.Hysteresis;
            }
            set
            {
                // Any int is written unchanged; no range is declared or checked.
                this.baseHmiObject.Hysteresis = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute HysteresisInPercent
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [Siemens.Welrator.Hmi.Utah.Common.Base.DependsOn(new string[] { "HysteresisMode" })]
        [System.ComponentModel.Description("Hysteresis in Percent")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter))]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        public bool HysteresisInPercent
        {
            get
            {
                // DependsOn names HysteresisMode, but this getter only forwards and does not read
                // the mode.
                return this.baseHmiObject.HysteresisInPercent;
            }
            set
            {
                // The flag is written on its own; Hysteresis and HysteresisMode are not touched.
                this.baseHmiObject.HysteresisInPercent = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute HysteresisMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.Description("Mode of Hysteresis")]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.HysteresisModes), "Off")]
        public Siemens.Welrator.Hmi.Utah.Alarm.HysteresisModes HysteresisMode
        {
            get
            {
                // This forwards to the limit's HysteresisMode; the declared default is the Off
                // member.
                return this.baseHmiObject.HysteresisMode;
            }
            set
            {
                // The value is written unchanged, without a check.
                this.baseHmiObject.HysteresisMode = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute Id
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Alarm number of the associated analog alarm")]
        public int Id
        {
            get
            {
                // Id has only a getter here and reads the limit's value directly, so it cannot be
                // set through this proxy.
                return this.baseHmiObject.Id;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Description("Mode of Trigger (trigger direction)")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("Trigger")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.LimitModes), "UpperLimit")]
        public Siemens.Welrator.Hmi.Utah.Alarm.LimitModes LimitMode
        {
            get
            {
                // This forwards to the limit's LimitMode; the declared default is UpperLimit, as
                // on the alarm proxy.
                return this.baseHmiObject.LimitMode;
            }
            set
            {
                // The value is written to the limit without a check.
                this.baseHmiObject.LimitMode = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute LimitValue
        /// </summary>
        // ----------------------------------------------------------------------------------------
        [System.ComponentModel.Description("Limit value")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Alarm.AlarmLimitsPropertyAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", true, 1, "ConstantRepresentation")]
        [DeltaOnlineLoadRelevant(true, false, false)]
        [System.ComponentModel.Category("Trigger")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Advanced, 2)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Limit LimitValue
        {
            get
            {
                // The whole Limit is read from the wrapped limit. The attributes allow either a
                // string constant or a tag, and DeltaOnlineLoadRelevant on this property uses
                // other flags than the class attribute.
                return this.baseHmiObject.LimitValue;
            }
            set
            {
                // Replacing the Limit here does not touch LimitValueType on the proxy side; that
                // property has its own setter below.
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
                // This is read-only here; it changes only through LimitValue or on the limit
                // object itself.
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
                // This returns the stored handle without resolving it; the proxy does not check
                // its tag data type against AllowedDataTypes_LimitValueTag.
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
                // LimitValueType reads the limit's own value and is not derived from LimitValue on
                // this side.
                return this.baseHmiObject.LimitValueType;
            }
            set
            {
                // This setter, unlike the read-only one on the alarm proxy, writes the type
                // directly, so it can be set apart from LimitValue.
                this.baseHmiObject.LimitValueType = value;
            }
        }

        // ----------------------------------------------------------------------------------------
        /// <summary>
        /// Access to the attribute SyncMode
        /// </summary>
        // ----------------------------------------------------------------------------------------
        public Siemens.Welrator.Hmi.Utah.Alarm.SyncModes SyncMode
        {
            get
            {
                // This forwards to the limit's SyncMode; no attributes declare a default, category
                // or editor for it.
                return this.baseHmiObject.SyncMode;
            }
            set
            {
                // The value is written unchanged; nothing here updates the owning alarm's
                // SynchronizedLimit.
                this.baseHmiObject.SyncMode = value;
            }
        }

        #endregion

    }
}
