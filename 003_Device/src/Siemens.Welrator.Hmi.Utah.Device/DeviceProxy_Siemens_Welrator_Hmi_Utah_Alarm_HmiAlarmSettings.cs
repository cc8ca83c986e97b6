namespace Siemens.Welrator.Hmi.Utah.Device {

    #region Proxy for Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmSettings (.Alarm.HmiAlarmSettings)
    /// <summary>
    /// Device specific class with settings for alarm management on this device.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmSettings : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy
    {
        /// <summary>
        /// Source object data is routed to
        /// </summary>
        private new Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings baseHmiObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="BaseHmiObject">Source object data is routed to</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmSettings(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings BaseHmiObject)
            : base(BaseHmiObject)
        {
            // Keep this typed copy in step with the base object. The field is declared new and
            // hides the base member, so the accessors below read this one and never cast.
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
                // Reads go to the base, which stays the single owner of the routed object.
                return base.BaseHmiObject;
            }
            set
            {
                // Set the base first, then refresh the typed copy. With only one of the two, the
                // accessors would act on an object other than the one the base reports.
                base.BaseHmiObject = value;
                // If the value is not an HmiAlarmSettings, the as cast gives null. The base then
                // holds the value while every accessor below meets a null field.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings;
            }
        }

        /// <summary>
        /// Proxy creator
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException for any other object type. A null
            // reference passes the cast and reaches the constructor as null.
            return new Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmSettings((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings)hmiObject);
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
            // The static flag makes the name-to-assembly registration run once per type, and it
            // must run before Resolve can find the name.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                IsNotRegistered = false;
            }
            // The name passed here must match the one registered above, or the lookup is for a
            // name this proxy never registered.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmSettings");
        }

        /// <summary>
        /// Text of acknowledgement group.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Description("Text of acknowledgement groups for the device.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_GroupText")]
        [System.ComponentModel.DefaultValue("QGR")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AcknowledgementGroupText
        {
            get
            {
                return baseHmiObject.AcknowledgementGroupText;
            }
            set
            {
                baseHmiObject.AcknowledgementGroupText = value;
            }
        }

        /// <summary>
        /// Size of the empty remaining buffer as a percentage at which the overflow warning is displayed on the operating unit.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(
                MinValue = 0,
                MaxValue = 100)]
        [System.ComponentModel.Description("Size of the empty remaining buffer as a percentage at which the overflow warning is displayed on the operating unit.")]
        [System.ComponentModel.DefaultValue(10)]
        public int BufferOverflow
        {
            get
            {
                return baseHmiObject.BufferOverflow;
            }
            set
            {
                baseHmiObject.BufferOverflow = value;
            }
        }
        /// <summary>
        /// Both ends are inclusive and match the Range attribute: 0, the default 10 and 100 pass,
        /// while -1 and 101 fail. Change the attribute and this check together.
        /// </summary>
        public bool BufferOverflow_IsValid(int currentValue)
        {
            /* check range */
            if (currentValue < 0 || currentValue > 100)
                return false;

            return true;
        }

        /// <summary>
        /// Display duration for system events.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(
                MinValue = 0,
                MaxValue = 255)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Description("Display duration of system events on this device at runtime.")]
        public int SystemEventDuration
        {
            get
            {
                return baseHmiObject.SystemEventDuration;
            }
            set
            {
                baseHmiObject.SystemEventDuration = value;
            }
        }
        /// <summary>
        /// Inclusive 0 to 255, the same bounds as the Range attribute, so the default 2 passes and
        /// 256 fails.
        /// </summary>
        public bool SystemEventDuration_IsValid(int currentValue)
        {
            /* check range */
            if (currentValue < 0 || currentValue > 255)
                return false;

            return true;
        }

        /// <summary>
        /// Types of system events that can be entered in the alarm buffer.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
                Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes.None})]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes.None)]
        [System.ComponentModel.Description("Types of system events that can be used on this device at runtime.")]
        public Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes SystemEventTypes
        {
            get
            {
                // The setter stores any value, so a stored value can fall outside the single
                // allowed member and must be screened on read.
                Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes retVal = baseHmiObject.SystemEventTypes;

                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propResult = Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Good;
                if (!SystemEventTypes_IsValid(retVal))
                {
                    // A value other than None is read back as the registered default, and the
                    // stored value is left unchanged. If the default lookup reports Bad, the
                    // out-of-range value is returned as stored.
                    object objDefaultValue = base.GetDefaultValue("SystemEventTypes", out propResult);
                    if (propResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Bad)
                        retVal = (Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes)objDefaultValue;
                }
                return retVal;
            }
            set
            {
                baseHmiObject.SystemEventTypes = value;
            }
        }
        /// <summary>
        /// None is the only accepted member, matching the one-entry Range list. Any other value,
        /// including combinations, returns false.
        /// </summary>
        public bool SystemEventTypes_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes currentValue)
        {
            /* check range */
            if (currentValue != Siemens.Welrator.Hmi.Utah.Alarm.SystemEventTypes.None)
                return false;

            return true;
        }

        /// <summary>
        /// Indicates whether to use the alarm class color or the alarm view color for displaying the alarms.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("Indicates whether to use colors defined in alarm class editor for display in alarm views or use colors defined in alarm views.")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter))]
        [System.ComponentModel.DefaultValue(true)]
        public bool UseAlarmClassColor
        {
            get
            {
                return baseHmiObject.UseAlarmClassColor;
            }
            set
            {
                baseHmiObject.UseAlarmClassColor = value;
            }
        }
    }
    #endregion
}
