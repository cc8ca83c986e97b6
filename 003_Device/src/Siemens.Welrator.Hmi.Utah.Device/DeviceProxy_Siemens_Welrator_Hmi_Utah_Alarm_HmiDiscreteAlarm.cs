/*
 * Wraps an HmiDiscreteAlarm in a DeviceProxy so that property grids and scripts can read and
 * change its settings. The events and instance properties pass straight through to the private
 * typed field baseHmiObject. Some reach it through a cast to HmiAlarm or HmiOnlyAlarm, and others
 * use its own members. The constructor and the BaseHmiObject setter keep that field in step with
 * the base class's copy. Static members supply the allowed tag data types, fixed field-count
 * limits, and a target type that is registered once and then resolved.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    ///<summary> Cockpit device which implements a discrete alarm
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiDiscreteAlarm : DeviceProxy  
    {
		// Static properties
		private static bool IsNotRegistered = true;
		/// <summary>
		/// The array-tag lists allow only Bool and BYTE, while the scalar lists below also allow
		/// WORD and DWORD.
		/// </summary>
		private static InternalDataTypes[] s_AllowedArrayDataTypes_AcknowledgementTag = new InternalDataTypes[]{InternalDataTypes.Bool,InternalDataTypes.BYTE};
		private static InternalDataTypes[] s_AllowedArrayDataTypes_TriggerTag = new InternalDataTypes[]{InternalDataTypes.Bool,InternalDataTypes.BYTE};
		private static InternalDataTypes[] s_AllowedDataTypes_AcknowledgementTag = new InternalDataTypes[]{InternalDataTypes.Bool,InternalDataTypes.BYTE,InternalDataTypes.WORD,InternalDataTypes.DWORD};
		private static InternalDataTypes[] s_AllowedDataTypes_TriggerTag = new InternalDataTypes[]{InternalDataTypes.Bool,InternalDataTypes.BYTE,InternalDataTypes.WORD,InternalDataTypes.DWORD};

		// Events 
		/// <summary>
		/// <para> Specifies the script to be used for the 'Acknowledge' event.</para>
		/// </summary>
		[ScriptEvent(2)]
		public event System.EventHandler Acknowledge
		{
		    // The cast reaches the alarm's own event, so handlers attach to the wrapped object,
		    // not to this proxy. If baseHmiObject is null, the cast gives null and the += throws
		    // NullReferenceException.
		    add { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Acknowledge += value; }
		    remove { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Acknowledge -= value; }
		}
		
		/// <summary>
		/// <para> Specifies the script to be used for the 'Coming' event.</para>
		/// </summary>
		[ScriptEvent(0)]
		public event System.EventHandler Coming
		{
		    // ScriptEvent numbers run Coming 0, Going 1, Acknowledge 2, LoopInAlarm 3, so the
		    // declaration order here does not set the event index.
		    add { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Coming += value; }
		    remove { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Coming -= value; }
		}
		
		/// <summary>
		/// <para> Specifies the script to be used for the 'Going' event.</para>
		/// </summary>
		[ScriptEvent(1)]
		public event System.EventHandler Going
		{
		    add { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Going += value; }
		    remove { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Going -= value; }
		}
		
		/// <summary>
		/// <para> Specifies the script to be used for the 'LoopInAlarm' event.</para>
		/// </summary>
		[ScriptEvent(3)]
		public event System.EventHandler LoopInAlarm
		{
		    add { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).LoopInAlarm += value; }
		    remove { ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).LoopInAlarm -= value; }
		}
		// Constructor
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiDiscreteAlarm(Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm BaseHmiObject) 
           : base(BaseHmiObject)
		{
			// The base constructor keeps its own reference, and this assignment fills the typed
			// field that every forwarding member reads. Both must point at the same alarm.
			this.baseHmiObject = BaseHmiObject;
		}
		// Abstract methods that require additional properies
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject 
		{ 
			get
			{
				// The getter returns the base class's copy, not the typed field, so the two views
				// can differ after a setter call with a non-matching value.
				return base.BaseHmiObject;
			}
			set
			{
				base.BaseHmiObject = value;
				// The `as` cast makes the typed field null when value is not an HmiDiscreteAlarm,
				// while the base still holds value. Later forwarding calls then throw
				// NullReferenceException.
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm;
			}
		}
	
		// Fields
		private Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm baseHmiObject;
		public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
		{
	        // The direct cast throws InvalidCastException for any other object type. A null
	        // hmiObject passes through as a proxy around null.
	        return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_HmiDiscreteAlarm((Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm)hmiObject);
	    }	
		public static System.Type GetTargetType()
		{
		    // The static flag makes only the first call register the type name with its assembly
		    // name. Every call, the first included, then resolves the name through TypeResolver.
		    if(IsNotRegistered)
                {
                    TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm", "Siemens.Welrator.Hmi.Alarm.Managers.Scan");
                    IsNotRegistered = false;
                }
                return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiDiscreteAlarm");
		}
		
		//Static Properties
		public static InternalDataTypes[] AllowedArrayDataTypes_AcknowledgementTag
		{
			get
			{
              // The shared static array itself is returned, so a caller that changes an element
              // changes the list for every user of this class.
              return s_AllowedArrayDataTypes_AcknowledgementTag; 
			}
		}

        public static InternalDataTypes[] AllowedArrayDataTypes_TriggerTag
		{
			get
			{
              return s_AllowedArrayDataTypes_TriggerTag; 
			}
		}

        public static InternalDataTypes[] AllowedDataTypes_AcknowledgementTag
		{
			get
			{
              // Together with AllowedDataTypes_TriggerTag, this is the scalar list: Bool, BYTE,
              // WORD and DWORD, four types.
              return s_AllowedDataTypes_AcknowledgementTag; 
			}
		}

        public static InternalDataTypes[] AllowedDataTypes_TriggerTag
		{
			get
			{
              return s_AllowedDataTypes_TriggerTag; 
			}
		}

        public static int MaxReferenceFieldCount0
        {
          get
          {
            // These limits are constants. The reference, tag and text-list field counts are each
            // capped at 8, whatever the instance.
            return 8;
          }
        }

        public static int MaxTagFieldCount0
        {
          get
          {
            return 8;
          }
        }

        public static int MaxTextlistFieldCount0
        {
          get
          {
            return 8;
          }
        }

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[MergableProperty(false)]
		[Category("Acknowledgement")]
		[Description("Acknowledgment bit number")]
		[TypeConverter(typeof(IntegerTypeConverter))]
		public int AcknowledgementBitNumber
		{
			get
			{
				// The bit number is stored on the wrapped alarm through its HmiAlarm view. The
				// proxy keeps no copy and does no range check.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AcknowledgementBitNumber;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AcknowledgementBitNumber = value;
			}
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(AdvancedTagTypeConverter))]
		[ApplicableTypes(".Tag.HmiTag", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", 
                 "",
                 "",
                 true, true, ValidationStyle.TagAPI)]
		[Category("Acknowledgement")]
		[Description("Acknowledgement tag")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AcknowledgementTag
		{
			get
			{
				// Returns the wrapped alarm's handle as it is, so a null or empty handle is passed
				// on unchanged.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AcknowledgementTag;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AcknowledgementTag = value;
			}
		}

		[Description("Alarm Class")]
		[Category("(General)")]
		[ApplicableTypes(".Alarm.HmiAlarmClass", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", 
                 "Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan",
                 "",
                 true, false, true)]
		[RefreshProperties(RefreshProperties.All)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AlarmClass
		{
			get
			{
				// RefreshProperties.All on this property makes the grid reload every property
				// after a change of alarm class.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AlarmClass;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AlarmClass = value;
			}
		}

		[Description("Alarm group")]
		[Category("(General)")]
		[ApplicableTypes(".Alarm.HmiAlarmGroup", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", 
                 "Siemens.Welrator.Hmi.Utah.Alarm.AlarmGroupTypeConverter, Siemens.Welrator.Hmi.Alarm.Managers.Scan",
                 "",
                 true, false, true)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AlarmGroup
		{
			get
			{
				// Unlike AlarmClass, a change of group does not ask the grid to refresh other
				// properties.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AlarmGroup;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).AlarmGroup = value;
			}
		}

		[PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
		[Category("General")]
		[TextCategory(CategoryName="AlarmTC_DiscreteAlarmText")]
		[PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
		[ApplicableTypes(".Globalization.HmiText", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", 
                 "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan",
                 "",
                 true)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AlarmText
		{
			get
			{
				// Text goes through the HmiOnlyAlarm view. It shares its mapping name with
				// InfoText and is told apart by the TextCategory attribute.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)baseHmiObject).AlarmText;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)baseHmiObject).AlarmText = value;
			}
		}

		/// <summary>
		/// The Range attribute gives the grid its 1 to 32767 limits. The setter itself writes any
		/// int through to the alarm.
		/// </summary>
		[Range(MinValue = 1, MaxValue = 32767)]
		[Description("Unique alarm number for identication")]
		[Category("(General)")]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[MergableProperty(false)]
		[DeltaOnlineLoadRelevant(true, false, false)]
		[TypeConverter(typeof(IntegerTypeConverter))]
		public int Id
		{
			get
			{
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Id;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).Id = value;
			}
		}

		public bool Id_IsValid(int currentValue)
		{
            // Both ends are inclusive: 0 gives false, 1 and 32767 give true, and 32768 gives
            // false.
            return (currentValue >= 1 && currentValue <= 32767);
		}

		[PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
		[Category("Infotext")]
		[TextCategory(CategoryName="AlarmTC_InfoText")					]
		[PropertyMappingName(":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts")]
		[ApplicableTypes(".Globalization.HmiText", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", 
                 "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan",
                 "",
                 true)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle InfoText
		{
			get
			{
				// Read through the HmiOnlyAlarm view, in the same way as AlarmText, but under the
				// AlarmTC_InfoText text category.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)baseHmiObject).InfoText;
			}
			set
			{
				((Siemens.Welrator.Hmi.Utah.Alarm.HmiOnlyAlarm)baseHmiObject).InfoText = value;
			}
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[MergableProperty(false)]
		[Category("Acknowledgement")]
		[Description("Acknowledgment PLC bit number")]
		[TypeConverter(typeof(IntegerTypeConverter))]
		public int PlcAcknowledgementBitNumber
		{
			get
			{
				// The PLC acknowledgement members are read from the HmiDiscreteAlarm field
				// directly, with no cast.
				return baseHmiObject.PlcAcknowledgementBitNumber;
			}
			set
			{
				baseHmiObject.PlcAcknowledgementBitNumber = value;
			}
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(AdvancedTagTypeConverter))]
		[ApplicableTypes(".Tag.HmiTag", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", 
                 "",
                 "",
                 true, true, ValidationStyle.TagAPI, false)]
		[Category("Acknowledgement")]
		[Description("Tag in PLC to be used for acknowledgement")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle PlcAcknowledgementTag
		{
			get
			{
				// The trailing false in ApplicableTypes is the only argument that sets this tag
				// picker apart from AcknowledgementTag's.
				return baseHmiObject.PlcAcknowledgementTag;
			}
			set
			{
				baseHmiObject.PlcAcknowledgementTag = value;
			}
		}

		public int RuntimeId
		{
			get
			{
				// Read-only here: the proxy offers no setter, so the value comes only from the
				// wrapped alarm.
				return ((Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarm)baseHmiObject).RuntimeId;
			}
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[MergableProperty(false)]
		[Category("Trigger")]
		[Description("Bitnumber of trigger bit")]
		[TypeConverter(typeof(IntegerTypeConverter))]
		public int TriggerBitNumber
		{
			get
			{
				// Like the PLC members, trigger settings use the typed field directly, so they
				// need baseHmiObject to be a non-null HmiDiscreteAlarm.
				return baseHmiObject.TriggerBitNumber;
			}
			set
			{
				baseHmiObject.TriggerBitNumber = value;
			}
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(AdvancedTagTypeConverter))]
		[ApplicableTypes(".Tag.HmiTag", 
                 "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", 
                 "",
                 "",
                 true, true, ValidationStyle.TagAPI)]
		[Category("Trigger")]
		[Description("Trigger Tag")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TriggerTag
		{
			get
			{
				// The allowed types for this handle's tag are the ones in the static TriggerTag
				// lists above: four for scalar tags, two for arrays.
				return baseHmiObject.TriggerTag;
			}
			set
			{
				baseHmiObject.TriggerTag = value;
			}
		}
	}
}
