namespace Siemens.Welrator.Hmi.Utah.Device {

    #region Proxy for Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmGroup (.Alarm.HmiAlarmGroup)
    /// <summary>
    /// Defines a group of similar alarms.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Device.DeltaOnlineLoadRelevant()]
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmGroup : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy
    {
        /// <summary>
        /// Source object data is routed to
        /// </summary>
        private new Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup baseHmiObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="BaseHmiObject">Source object data is routed to</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmGroup(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup BaseHmiObject)
            : base(BaseHmiObject)
        {
            // This shadowing field holds the same object the base constructor received, typed as
            // HmiAlarmGroup so the properties below can reach its members without casting.
            baseHmiObject = @BaseHmiObject;
        }

        /// <summary>
        /// Property "BaseHmiObject"
        /// <para>Type: Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject</para>
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base property is set first and the typed field second, so both always refer
                // to the same object after a set.
                base.BaseHmiObject = value;
                // A value of any other type leaves this field null while the base keeps the value,
                // so Id, Name and RealObjectName then throw NullReferenceException.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup;
            }
        }

        /// <summary>
        /// Proxy creator
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The direct cast throws InvalidCastException for a non-alarm-group object, unlike the
            // BaseHmiObject setter, which stores null instead.
            return new Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmGroup((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup)hmiObject);
        }

        /// <summary>
        /// Checking if type resolver needs to resolve this type to the real type. 
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Returns target (delta) type representation.
        /// </summary>
        public static System.Type GetTargetType()
        {
            // The flag makes registration run only on the first call; later calls skip straight to
            // resolving.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                IsNotRegistered = false;
            }
            // The type is looked up by the same name string that was registered, so the two
            // strings must stay identical.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup");
        }

        /// <summary>
        /// Check delta download type behavior when deleting instance.
        /// </summary>
        public static bool CheckDeltaLoadByDelete { get {return false;} }
        /// <summary>
        /// Maximum number of instances.
        /// </summary>
        public static int MaxNrOfInstances { get {return 31;} }

        /// <summary>
        /// Identification of the alarm group.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Unique number identifier of the alarm group.")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UintTypeConverter))]
        public int Id
        {
            get
            {
                // Reads and writes go straight to the wrapped object with no checks here.
                return baseHmiObject.Id;
            }
            set
            {
                baseHmiObject.Id = value;
            }
        }

        /// <summary>
        /// Copies the internal data of an object in relation to the current object.
        ///  For example: The Server Data is not copied in relation to the connection which use it.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("General")]
        [Siemens.Welrator.Hmi.Utah.Device.CharacterRestriction()]
        [Siemens.Welrator.Hmi.Utah.Device.DeltaOnlineLoadRelevant()]
        public string Name
        {
            get
            {
                return baseHmiObject.Name;
            }
            set
            {
                baseHmiObject.Name = value;
            }
        }

        /// <summary>
        /// Real name of the object in the i.e. PLC program.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        public string RealObjectName
        {
            get
            {
                return baseHmiObject.RealObjectName;
            }
            set
            {
                baseHmiObject.RealObjectName = value;
            }
        }
    }
    #endregion
}
