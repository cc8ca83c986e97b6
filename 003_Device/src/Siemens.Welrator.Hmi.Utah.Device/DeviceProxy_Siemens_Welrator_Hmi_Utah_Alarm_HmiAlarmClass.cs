namespace Siemens.Welrator.Hmi.Utah.Device {

    #region Proxy for Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmClass (.Alarm.HmiAlarmClass)
    /// <summary>
    /// Definition of a class of similar alarms.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    [Siemens.Welrator.Hmi.Utah.Device.DeltaOnlineLoadRelevant()]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmClass : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy
    {
        /// <summary>
        /// Source object data is routed to
        /// </summary>
        private new Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass baseHmiObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="BaseHmiObject">Source object data is routed to</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmClass(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass BaseHmiObject)
            : base(BaseHmiObject)
        {
            // The base keeps its own copy of the object as IHmiObject, and this shadowing field
            // keeps the same object typed as HmiAlarmClass. Both must always point to the same
            // object, because every property below reads and writes through this field and never
            // through base.BaseHmiObject.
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
                base.BaseHmiObject = value;
                // The "as" cast leaves the typed field null when the assigned object is not an
                // HmiAlarmClass, while the base still holds it. After that, every property that
                // reads baseHmiObject throws NullReferenceException. So only HmiAlarmClass
                // instances or null belong here.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass;
            }
        }

        /// <summary>
        /// Proxy creator
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The explicit cast throws InvalidCastException for any other IHmiObject type. A null
            // hmiObject passes the cast and produces a proxy with no source object, whose property
            // accessors then throw on first use.
            return new Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiAlarmClass((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass)hmiObject);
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
            // The registration runs once per process, on the first call. The flag is cleared only
            // after RegisterType returns, so if registration throws, the next call tries again.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                IsNotRegistered = false;
            }
            // Resolve runs on every call and looks up the same type name string passed to
            // RegisterType above. The two strings must stay identical, or the lookup will not find
            // the registered mapping.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass");
        }

        /// <summary>
        /// Check delta download type behavior when deleting instance.
        /// </summary>
        public static bool CheckDeltaLoadByDelete { get { return false; } }
        /// <summary>
        /// First number reserved for user-defined alarm classes.
        /// </summary>
        public static int FirstUserDefinedClassNumber { get { return 64; } }
        /// <summary>
        /// Maximum number of instances.
        /// </summary>
        public static int MaxNrOfInstances { get { return 32; } }

        /// <summary>
        /// Acknowledged text to display for alarms that were acknowledged.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("State")]
        [System.ComponentModel.Description("Text to display at runtime for acknowledged alarms.")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AlarmClass01")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AcknowledgedText
        {
            get
            {
                // Like every pass-through below, this needs baseHmiObject to be set. A null source
                // object makes the accessor throw.
                return baseHmiObject.AcknowledgedText;
            }
            set
            {
                baseHmiObject.AcknowledgedText = value;
            }
        }

        /// <summary>
        /// Acknowledgement of alarms of this class.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        public bool Acknowledgement
        {
            // Read-only here. The value can only be changed on the source object.
            get
            {
                return baseHmiObject.Acknowledgement;
            }
        }

        /// <summary>
        /// Acknowledgement model of the alarm class: single or two-step acknowledgement.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("Acknowledgement")]
        [System.ComponentModel.Description("Acknowledgement model of the alarm class.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
                Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels.SingleAck,
                Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels.TwoStepsAck})]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels), "SingleAck")]
        public Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels AcknowledgementModel
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels retVal = baseHmiObject.AcknowledgementModel;

                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propResult = Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Good;
                // A stored value outside the two permitted models is not returned as it stands. It
                // is replaced by the default the base reports for this property. If that lookup
                // reports Bad, the out-of-range value is returned unchanged.
                if (!AcknowledgementModel_IsValid(retVal))
                {
                    // The property name is passed as a string. It must match the property name
                    // exactly, or the default lookup cannot find it.
                    object objDefaultValue = base.GetDefaultValue("AcknowledgementModel", out propResult);
                    if (propResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Bad)
                        retVal = (Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels)objDefaultValue;
                }
                return retVal;
            }
            set
            {
                // The setter does not validate the value, so an out-of-range model is stored.
                // Reading it back then gives the default instead of the value written.
                baseHmiObject.AcknowledgementModel = value;
            }
        }
        /// <summary>
        /// This list of accepted values must match the Range attribute on AcknowledgementModel.
        /// Otherwise the editor can offer a value that the getter then replaces with the default.
        /// </summary>
        public bool AcknowledgementModel_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels currentValue)
        {
            /* check range */
            if (currentValue != Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels.SingleAck && currentValue != Siemens.Welrator.Hmi.Utah.Alarm.AcknowledgementModels.TwoStepsAck)
                return false;

            return true;
        }

        /// <summary>
        /// Provides access to all associated alarm table entries.
        /// <para>NotClone: True, NotCompare: True, Serializable: False</para>
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection AssociatedAlarms_ForCompiler
        {
            get
            {
                // Handed out without copying or wrapping. The attributes mark it as not cloned,
                // not compared and not serialized with the proxy.
                return baseHmiObject.AssociatedAlarms_ForCompiler;
            }
        }

        /// <summary>
        /// Background color to display for alarms with the status “coming-acknowledged”.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("Background color to display at runtime for coming-acknowledged alarms.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color ComingAcknowledgedBackColor
        {
            get
            {
                // The getter passes the stored color through GetNearestColor, but the setter
                // stores the color as given. A read after a write may therefore return a different
                // Color than the one assigned. The same holds for the other three background
                // colors.
                return base.GetNearestColor(baseHmiObject.ComingAcknowledgedBackColor);
            }
            set
            {
                baseHmiObject.ComingAcknowledgedBackColor = value;
            }
        }

        /// <summary>
        /// Background color to display for alarms with the status “coming”.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("Background color to display at runtime for coming alarms.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
        public System.Drawing.Color ComingBackColor
        {
            get
            {
                // Same mapping as above: the value read back is the nearest color, not necessarily
                // the value stored.
                return base.GetNearestColor(baseHmiObject.ComingBackColor);
            }
            set
            {
                baseHmiObject.ComingBackColor = value;
            }
        }

        /// <summary>
        /// Background color to display for alarms with the status “coming-going-acknowledged”.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("Background color to display at runtime for coming-going-acknowledged alarms.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        public System.Drawing.Color ComingGoingAcknowledgedBackColor
        {
            get
            {
                return base.GetNearestColor(baseHmiObject.ComingGoingAcknowledgedBackColor);
            }
            set
            {
                baseHmiObject.ComingGoingAcknowledgedBackColor = value;
            }
        }

        /// <summary>
        /// Background color to display for alarms with the status “coming-going”.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("Colors")]
        [System.ComponentModel.Description("Background color to display at runtime for coming-going alarms.")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
        public System.Drawing.Color ComingGoingBackColor
        {
            get
            {
                return base.GetNearestColor(baseHmiObject.ComingGoingBackColor);
            }
            set
            {
                baseHmiObject.ComingGoingBackColor = value;
            }
        }

        /// <summary>
        /// ComingText shown at Runtime.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("State")]
        [System.ComponentModel.Description("Text to display at runtime for coming alarms.")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AlarmClass01")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ComingText
        {
            get
            {
                return baseHmiObject.ComingText;
            }
            set
            {
                baseHmiObject.ComingText = value;
            }
        }

        /// <summary>
        /// DisplayName of the alarm class.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("(General)")]
        [System.ComponentModel.Description("Display name of the alarm class.")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AlarmClass02")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DisplayName
        {
            get
            {
                return baseHmiObject.DisplayName;
            }
            set
            {
                baseHmiObject.DisplayName = value;
            }
        }

        /// <summary>
        /// GoingText shown at Runtime.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("State")]
        [System.ComponentModel.Description("Text to display at runtime for going alarms.")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="AlarmTC_AlarmClass01")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle GoingText
        {
            get
            {
                return baseHmiObject.GoingText;
            }
            set
            {
                baseHmiObject.GoingText = value;
            }
        }

        /// <summary>
        /// Alarm class Id.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("(General)")]
        [System.ComponentModel.Description("Number of the alarm class which is used at runtime to identify the alarm class.")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UintTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        public int Id
        {
            get
            {
                return baseHmiObject.Id;
            }
            set
            {
                // Stored as int but edited through a UintTypeConverter. The proxy does no range
                // check, so any limit on the number is left to the source object.
                baseHmiObject.Id = value;
            }
        }

        /// <summary>
        /// This class is the exception to the rule - it is not in the Base class, because it is defined only for the HMI alarms.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        public bool IsHmiOnlyAlarmClass
        {
            // Read-only on the proxy. Whether a class is HMI-only is decided by the source object,
            // not set through here.
            get
            {
                return baseHmiObject.IsHmiOnlyAlarmClass;
            }
        }

        /// <summary>
        /// Information whether the editor erase option for this object is activated or not.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        public bool IsUndeletable
        {
            get
            {
                return baseHmiObject.IsUndeletable;
            }
            set
            {
                // Passed straight through with no check. Any protection against deletion is
                // applied where the flag is read.
                baseHmiObject.IsUndeletable = value;
            }
        }

        /// <summary>
        /// Copies the internal data of an object in relation to the current object.
        ///  For example: The Server Data is not copied in relation to the connection which use it.
        /// <para>NotClone: False, NotCompare: False, Serializable: True</para>
        /// </summary>
        [System.ComponentModel.Category("General")]
        public string Name
        {
            get
            {
                return baseHmiObject.Name;
            }
            set
            {
                // The name is passed through unchanged. Uniqueness or format rules, if any, are
                // applied by the source object.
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
                // Kept separately from Name. The proxy never derives one from the other.
                baseHmiObject.RealObjectName = value;
            }
        }
    }
    #endregion
}
