/*
 * Models an alarm raised when a trigger tag's value meets a limit. Its own settings live in an
 * attribute set on the underlying core object. Limit mode, limit value and hysteresis are not
 * stored here. They read and write through DefaultHmiAnalogAlarmLimit, the first child object
 * found by Limits. Validation, read-only checks, input constraints, selection filters and
 * dependent-property lists for those names are routed to that child by
 * IsPropertyOfHmiAnalogAlarmLimit. Delay is kept in milliseconds and shown as
 * DelayTimeUnitDependent in the chosen DelayTimeUnit. Analog alarms that share one trigger tag are
 * found through the tag's inverse link, and changing trigger tag, delay or limit mode raises
 * change events on those sibling alarms so their shown values and validity refresh.
 */
using System;
using System.Collections;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Automation.ObjectFrame;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Scripting;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	#region HmiAnalogAlarm

	/// <summary>
	/// Sealed alarm type whose properties are shown in a property grid. The Category, Description,
	/// TypeConverter and Editor attributes on its members drive that grid, and the editor and
	/// converter types are named by assembly-qualified strings that are resolved at run time.
	/// </summary>
	[TypeConverter(typeof(LocalizableTypeConverter))]
	public sealed class HmiAnalogAlarm : HmiOnlyAlarm, IHmiAnalogAlarm
	{
		/// <summary>
		/// Type and name strings passed to the ApplicableType, PropertyAdapter, PropertyMappingName
		/// and TextCategory attributes. AnalogAlarmTextCategory has the same text as the literal
		/// category that DoInitializeForCreateOnly passes when it creates AlarmText1.
		/// </summary>
		private const string TagApplicableType = ".Tag.HmiTag";
		private const string HmiTextApplicableType = ".Globalization.HmiText";
		private const string HmiTextTypeConverterName = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan";
		private const string MultilineTextEditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI";
		private const string AlarmTextsMappingName = ":Siemens.Welrator.AlarmServices.ObjectFrame.AlarmCoreData.Texts";
		private const string HmiTextReferenceAdapterName = "Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter";
		private const string AnalogAlarmTextCategory = "AlarmTC_AnalogAlarmText";

		/// <summary>
		/// Lazily built collection of this alarm's child limit objects. It is reset to null in
		/// DoClearAllAttributeSets.
		/// </summary>
		private IHmiObjectCollection m_Limits;
		/// <summary>
		/// Cached first limit child, through which all limit-owned properties are read and written.
		/// It is reset together with m_Limits.
		/// </summary>
		private HmiAnalogAlarmLimit m_DefaultHmiAnalogAlarmLimit;
		/// <summary>
		/// Guards HookEvnets and UnHookEvnets so the change handler is added at most once and
		/// removed only after it was added.
		/// </summary>
		private bool m_EventsHooked;
		/// <summary>
		/// Shared static array returned by DoGetPropertiesRespondingToLinkedObjectChanges. It names
		/// the properties whose values refer to other objects.
		/// </summary>
		private static string[] s_PropertiesRespondingToLinkedObjectChanges = { "TriggerTag", "AlarmGroup",
				"AcknowledgementTag", "AlarmClass", "StatusTag","LimitValueTag" };
		//****Attribute sets****
		private IHmiAnalogAlarmAttributes analogAlarmAttributes;


		#region Methods

		/// <summary>
		/// Only for internal use of C++ runtime!
		/// </summary>
		private HmiAnalogAlarm()
		{
		}


		/// <summary>
		/// Creates the HmiAnalogAlarm.
		/// </summary>
		internal static HmiAnalogAlarm CreateHmiAnalogAlarm()
		{
			// Factory used instead of the private constructor. The new object is not initialized
			// here; DoInitializeForCreateOnly does that later.
			HmiAnalogAlarm newObject = new HmiAnalogAlarm();
			return newObject;
		}

		/// <summary>
		/// Additional initialization for created unnamed objects.
		/// This function is called from HmiObjectHandle class immediately!
		/// before external references get established.
		/// </summary>
		/// <param name="initParams"></param>
		protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
		{
			// Outside import and migration a default limit child is created up front. During
			// import or migration the limit is expected from the imported data, and otherwise the
			// DefaultHmiAnalogAlarmLimit getter creates it on first use.
			if (!Context.IsImportActive && !Context.IsMigrationActive)
			{
				// Create HmiAnalogAlarmLimit default object
				CreateDefaultHmiAnalogAlarmLimitObject();
			}

			// CustomInitializer must be an IDictionary, because the cast throws otherwise. Each
			// key is applied only when present, and each value is cast to the property's exact
			// type, so a boxed value of another type throws InvalidCastException.
			if (initParams != null && initParams.CustomInitializer != null)
			{
				IDictionary parameters = (IDictionary)initParams.CustomInitializer;
				if (parameters.Contains(TriggerTagString))
				{
					// TriggerTag is applied before LimitValue and the delay keys. Its setter
					// refreshes sibling alarms and this alarm's limits, so later values are set
					// against the new trigger tag.
					this.TriggerTag = (HmiObjectHandle)parameters[TriggerTagString];
				}
				if (parameters.Contains(LimitValueString))
				{
					this.LimitValue = (Limit)parameters[LimitValueString];
				}
				// LimitMode is applied unless the device is SCADA and the dictionary holds 16 or
				// more entries. For example, 20 entries on a SCADA device skip it, while 20
				// entries on any other device apply it.
				if (parameters.Count < 16 || !IsScadaDevice)
				{
					if (parameters.Contains(LimitModeString))
					{
						this.LimitMode = (LimitModes)parameters[LimitModeString];
					}
				}
				if (parameters.Contains(AlarmText1String))
				{
					// A value that is not a MultiLanguageString is silently ignored. If no
					// ITextManager is registered, AlarmText1 also stays unset.
					MultiLanguageString mlstring = parameters[AlarmText1String] as MultiLanguageString;
					if (mlstring != null)
					{
						ITextManager tm = ManagerHost[TypeResolver.TextObject] as ITextManager;
						if (tm != null)
						{
							// Creates a text object owned by this alarm's handle and stores a
							// handle to it as AlarmText1, rather than storing the string itself.
							IHmiText hmiText = tm.CreateHmiText(this.Handle, "AlarmText1", string.Empty, "AlarmTC_AnalogAlarmText", mlstring);
							this.AlarmText1 = HmiObjectConstants.GetHmiObjectHandleFromObject(hmiText);
						}
					}
				}

				if (parameters.Contains(AlarmClassString))
				{
					this.AlarmClass = (HmiObjectHandle)parameters[AlarmClassString];
				}
				if (parameters.Contains(AlarmGroupString))
				{
					this.AlarmGroup = (HmiObjectHandle)parameters[AlarmGroupString];
				}

				if (parameters.Contains(DelayTimeUnitDependentString))
				{
					// DelayTimeUnitDependent is converted using the current DelayTimeUnit. The
					// unit key is applied after it, and the DelayTimeUnit setter keeps the shown
					// number and rescales Delay. So {DelayTimeUnitDependent=5,
					// DelayTimeUnit=Second} ends with Delay 5 × 1000 = 5000 ms.
					this.DelayTimeUnitDependent = (int)parameters[DelayTimeUnitDependentString];
				}
				if (parameters.Contains(DelayTimeUnitString))
				{
					this.DelayTimeUnit = (DelayTimeUnits)parameters[DelayTimeUnitString];
				}

				// The three hysteresis keys are applied only on non-SCADA devices; on SCADA they
				// are ignored.
				if (!IsScadaDevice)
				{
					if (parameters.Contains(HysteresisString))
					{
						this.Hysteresis = (int)parameters[HysteresisString];
					}

					if (parameters.Contains(HysteresisInPercentString))
					{
						this.HysteresisInPercent = (bool)parameters[HysteresisInPercentString];
					}

					if (parameters.Contains(HysteresisModeString))
					{
						this.HysteresisMode = (HysteresisModes)parameters[HysteresisModeString];
					}

				}

				if (parameters.Contains(AcknowledgementTagString))
				{
					this.AcknowledgementTag = (HmiObjectHandle)parameters[AcknowledgementTagString];
				}
				if (parameters.Contains(AcknowledgementBitNumberString))
				{
					this.AcknowledgementBitNumber = (int)parameters[AcknowledgementBitNumberString];
				}
				if (parameters.Contains(StatusTagString))
				{
					this.StatusTag = (HmiObjectHandle)parameters[StatusTagString];
				}
				if (parameters.Contains(StatusBitNumberString))
				{
					this.StatusBitNumber = (int)parameters[StatusBitNumberString];
				}

				if (parameters.Contains(PriorityString))
				{
					this.Priority = (int)parameters[PriorityString];
				}
				if (parameters.Contains(ReportString))
				{
					this.Report = (bool)parameters[ReportString];
				}
				if (parameters.Contains(SingleAcknowledgeString))
				{
					this.SingleAcknowledge = (bool)parameters[SingleAcknowledgeString];
				}

				if (parameters.Contains(CpuNumberString))
				{
					this.CpuNumber = (int)parameters[CpuNumberString];
				}
				if (parameters.Contains(PlcNumberString))
				{
					this.PlcNumber = (int)parameters[PlcNumberString];
				}
				if (parameters.Contains(DelayString))
				{
					this.Delay = (int)parameters[DelayString];
				}
				if (parameters.Contains(AlarmAlertString))
				{
					this.AlarmAlert = (bool)parameters[AlarmAlertString];
				}
				if (parameters.Contains(DisplaySuppressionMaskString))
				{
					this.DisplaySuppressionMask = (int)parameters[DisplaySuppressionMaskString];
				}
				if (parameters.Contains(IdString))
				{
					this.Id = (int)parameters[IdString];
				}

			}
			// Runs whether or not an initializer was given. When no alarm class was set and the
			// alarm belongs to a device, the class with Id 1 for that device is assigned before
			// the base initialization runs.
			if (this.AlarmClass == HmiObjectHandle.Empty && Device != null)
			{
				// Take basic alarm class per default:
				IAlarmClassManager alarmClassManager = ManagerHost[typeof(HmiAlarmClass)] as IAlarmClassManager;
				this.AlarmClass = alarmClassManager.GetAlarmClassFromId(Device, 1);
			}

			base.DoInitializeForCreateOnly(initParams);
		}

		#endregion

		#region Properties

		#region Trigger

		[Category("Trigger")]
		[Description("Trigger Tag")]
		[TypeConverter(typeof(AdvancedTagTypeConverter))]
		[ApplicableType(TagApplicableType, ValidationStyle = ValidationStyle.Referenced)]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public HmiObjectHandle TriggerTag
		{
			get
			{
				// Reads the link stored in the attribute set and wraps it as a handle.
				return HmiObjectConstants.GetHandleFromCoreObject(AnalogAlarmAttributes.TriggerTag);
			}
			set
			{
				// A null handle throws, while an empty handle is accepted. Assigning the current
				// value does nothing and raises no updates.
				if (null == value)
					throw new ArgumentNullException("value");

				// get the old value
				HmiObjectHandle oldValueHandle = this.TriggerTag;
				if (value != oldValueHandle)
				{
					// set new value
					AnalogAlarmAttributes.TriggerTag = HmiObjectConstants.GetCoreObjectFromObject(value,
						true);

					// Update driver connection in token.
					if (!IsScadaDevice)
					{
						// Only on non-SCADA devices is the new tag itself adjusted for use as an
						// alarm trigger.
						ModifyTagForAlarmTrigger(value);
					}

					// Sibling alarms of both the old and the new trigger tag are refreshed,
					// because this alarm leaves one group and joins the other. The old group is
					// skipped when there was no previous tag.
					if (!HmiObjectHandle.IsNullOrEmpty(oldValueHandle))
					{
						// Need to update all the siblings because the basic properties depend on the trigger tag
						UpdateTriggerTagDependentPropertiesForSiblingAlarms(oldValueHandle.GetHmiBaseObject(), false);
					}

					UpdateTriggerTagDependentPropertiesForSiblingAlarms(value.GetHmiBaseObject(), false);
					// Finally this alarm's own limits raise a LimitValue change, so anything
					// showing them is refreshed.
					UpdateLimitValueForAllAnalogAlarmLimits(false);
				}
			}
		}

		/// <summary>
		/// Raises a LimitValue change on every limit child of this alarm. During a delete the event
		/// is raised in the MValidity category instead, so only validity is re-evaluated.
		/// </summary>
		private void UpdateLimitValueForAllAnalogAlarmLimits(bool duringDelete)
		{
			//Update LimitValue property for all AnalogAlarmLimits
			IHmiObjectCollection limits = this.Limits;
			{
				foreach (IHmiObject obj in limits)
				{
					HmiAnalogAlarmLimit l = obj as HmiAnalogAlarmLimit;
					if (l != null)
					{
						if (!duringDelete)
						{
							l.FireObjectChangedEvent(LimitValueString, null);
						}
						else
						{
							l.FireObjectChangedEvent(AffectedCategories.MValidity, LimitValueString, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Core-object view of TriggerTag for internal callers. The setter goes through the
		/// TriggerTag setter, so the null check and sibling updates still apply.
		/// </summary>
		[NotScanAttribute] // not used in runtime - only internal
		[Browsable(false)]
		public ICoreObject TriggerTag_CoreObject
		{
			get
			{
				return this.TriggerTag.CoreObject;
			}

			set
			{
				this.TriggerTag = HmiObjectConstants.GetHandleFromCoreObject(value);
			}
		}

		/// <summary>
		/// Delay is stored in milliseconds. A changed value makes every other alarm on the same
		/// trigger tag raise delay change events, since IsValid_Delay compares delays across that
		/// group.
		/// </summary>
		[Browsable(false)]
		public int Delay
		{
			get
			{
				// Read directly from the attribute set; there is no unit conversion here.
				return AnalogAlarmAttributes.Delay;
			}
			set
			{
				if (value != AnalogAlarmAttributes.Delay)
				{
					AnalogAlarmAttributes.Delay = value;

					UpdateDelayPropertyForSiblingAlarms();
				}
			}
		}

		private void UpdateDelayPropertyForSiblingAlarms()
		{
			// The result may be null when the trigger tag is unknown or deleted. The using block
			// disposes the collection the helper returns.
			using (ICoreObjectCollection analogAlarms = GetAllHmiAnalogAlarmsWithThisTriggerTag(this.TriggerTag.GetHmiBaseObject()))
			{
				// null can be returned if the TriggerTag handle is not known anymore
				if (analogAlarms != null)
				{
					foreach (ICoreObject analogAlarm in analogAlarms)
					{
						// The linked-alarm query also returns this alarm, so it is skipped here to
						// notify only the siblings.
						if (this.CoreObject != analogAlarm)
						{
							HmiAnalogAlarm analogAlarmProxy = (HmiAnalogAlarm)HmiObjectConstants.GetHmiBaseObjectFromCoreObject(analogAlarm);
							analogAlarmProxy.UpdateDelayProperty();
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks each sibling of triggerTag to refresh its delay-unit properties and the LimitValue
		/// of its limits. duringDelete is passed through so that during deletion only validity is
		/// re-checked.
		/// </summary>
		private void UpdateTriggerTagDependentPropertiesForSiblingAlarms(IHmiObject triggerTag, bool duringDelete)
		{
			using (ICoreObjectCollection analogAlarms = GetAllHmiAnalogAlarmsWithThisTriggerTag(triggerTag))
			{
				// null can be returned if the TriggerTag handle is not known anymore
				if (analogAlarms != null)
				{
					foreach (ICoreObject analogAlarm in analogAlarms)
					{
						if (this.CoreObject != analogAlarm)
						{
							HmiAnalogAlarm analogAlarmProxy = (HmiAnalogAlarm)HmiObjectConstants.GetHmiBaseObjectFromCoreObject(analogAlarm);
							analogAlarmProxy.UpdateTriggerTagDependentProperties();
							analogAlarmProxy.UpdateLimitValueForAllAnalogAlarmLimits(duringDelete);
						}
					}
				}
			}
		}

		/// <summary>
		/// Called on a sibling after another alarm's delay changed. It re-raises Delay and
		/// DelayTimeUnit, and DelayTimeUnitDependent in the browsable category.
		/// </summary>
		internal void UpdateDelayProperty()
		{
			OnObjectChanged(DelayString, null);
			this.OnObjectChanged(DelayTimeUnitString, null);
			this.OnObjectChanged(AffectedCategories.MBrowsable, DelayTimeUnitDependentString, null);
		}

		/// <summary>
		/// Re-raises the two delay-unit properties, which DoGetDependentProperties also lists as
		/// depending on TriggerTag.
		/// </summary>
		internal void UpdateTriggerTagDependentProperties()
		{
			this.OnObjectChanged(DelayTimeUnitString, null);
			this.OnObjectChanged(DelayTimeUnitDependentString, null);
		}

		/// <summary>
		/// After LimitMode changes, each sibling on the same trigger tag raises a LimitValue change
		/// so its shown limit is re-evaluated.
		/// </summary>
		private void UpdateLimitValuePropertyForSiblingAlarms()
		{
			using (ICoreObjectCollection analogAlarms = GetAllHmiAnalogAlarmsWithThisTriggerTag(this.TriggerTag.GetHmiBaseObject()))
			{
				// null can be returned if the TriggerTag handle is not known anymore
				if (analogAlarms != null)
				{
					foreach (ICoreObject analogAlarm in analogAlarms)
					{
						if (this.CoreObject != analogAlarm)
						{
							HmiAnalogAlarm analogAlarmProxy = (HmiAnalogAlarm)HmiObjectConstants.GetHmiBaseObjectFromCoreObject(analogAlarm);
							analogAlarmProxy.OnObjectChanged(LimitValueString, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Delay as shown to the user in DelayTimeUnit. The getter divides the stored milliseconds
		/// by the unit factor, so 1500 ms in seconds reads as 1.
		/// </summary>
		[Category("Trigger")]
		[Description("Delay")]
		[TypeConverter(typeof(IntegerTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public int DelayTimeUnitDependent
		{
			get
			{
				return GetDelayTimeUnitDependent(this.Delay, this.DelayTimeUnit);
			}
			set
			{
				int oldValue = DelayTimeUnitDependent;
				Limits limits = new Limits();
				// The entered value is first turned into milliseconds with the current unit, for
				// example 3 in Second gives 3000 ms.
				int convertedValue = GetDelayTimeInMilliseconds(value, DelayTimeUnit);

				if (IsScadaDevice)
				{
					// On SCADA devices a value strictly between the Delay minimum and
					// minimumDelayTimeSt300 is not kept. It is moved to one end of that gap,
					// chosen by whether the new value rose or fell compared with the old one. Say
					// the minimum is 100 and the threshold is 250: going from 100 to 150 stores
					// 250, and going from 250 to 200 stores 100. A value at or outside the gap is
					// stored unchanged.
					limits = DoGetLimitsServiceLimits("Delay");
					if (!limits.Equals(default(Limits)) 
						&& limits.Minimum < HmiAlarm.minimumDelayTimeSt300
						&& (convertedValue > limits.Minimum && convertedValue < HmiAlarm.minimumDelayTimeSt300))
					{
						// If alarm is increased above the external tag custom range 
						// to the ST300 custom range range, the value should be set 
						// to the upper limit of the external tag custom range. The
						// next increase will set the value to 250 then.
						int oldDelayTimeInMilliseconds = GetDelayTimeInMilliseconds(oldValue, DelayTimeUnit);
						if (oldDelayTimeInMilliseconds < convertedValue)
						{
							convertedValue = HmiAlarm.minimumDelayTimeSt300;
						}
						else
						{
							// If alarm is decreased below the 250 to the external tag custom range, 
							// the value should be set to the upper limit of the external tag custom range. 
							// The next decrease will set the value to limits.Minimum (external tag custom range) then.
							convertedValue = limits.Minimum;
						}
					}
				}

				// Assigning Delay notifies the sibling alarms. The extra event that follows
				// carries the old shown value.
				Delay = convertedValue;

				OnObjectChanged(DelayTimeUnitDependentString, oldValue);
			}
		}

		[Category("Trigger")]
		[Description("Delay time unit")]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public DelayTimeUnits DelayTimeUnit
		{
			get
			{
				return AnalogAlarmAttributes.DelayTimeUnit;
			}
			set
			{
				// The shown number is cached before the unit changes, so switching unit keeps that
				// number and rescales the stored milliseconds. For example, Delay 2000 ms in
				// Second shows 2; switching to Minute stores 2 × 60000 = 120000 ms.
				int delayTimeUnitDependent = this.DelayTimeUnitDependent; // cache old value
				AnalogAlarmAttributes.DelayTimeUnit = value;
				this.Delay = GetDelayTimeInMilliseconds(delayTimeUnitDependent, AnalogAlarmAttributes.DelayTimeUnit);
			}
		}

		/// <summary>
		/// Plain pass-through to the attribute set; nothing is notified.
		/// </summary>
		[Browsable(false)]
		public SyncModes SyncMode
		{
			get
			{
				return AnalogAlarmAttributes.SyncMode;
			}
			set
			{
				AnalogAlarmAttributes.SyncMode = value;
			}
		}

		/// <summary>
		/// Stored as a core-object link and returned as a handle; nothing is notified.
		/// </summary>
		[Browsable(false)]
		public HmiObjectHandle SynchronizedLimit
		{
			get
			{
				return HmiObjectConstants.GetHandleFromCoreObject(AnalogAlarmAttributes.SynchronizedLimit);
			}
			set
			{
				AnalogAlarmAttributes.SynchronizedLimit = HmiObjectConstants.GetCoreObjectFromObject(value, true);
			}
		}

		private int GetDelayTimeInMilliseconds(int delayTimeUnitDependent, DelayTimeUnits delayTimeUnit)
		{
			// Shown value times unit factor, for example 5 minutes gives 5 × 60000 = 300000 ms.
			Int32 delayTimeInMilliseconds = delayTimeUnitDependent * GetDelayTimeUnitFactor(delayTimeUnit);

			return delayTimeInMilliseconds;
		}

		private int GetDelayTimeUnitDependent(int delayInMilliseconds, DelayTimeUnits delayTimeUnit)
		{
			// Integer division truncates, so 90000 ms in Minute gives 1, not 1.5. Reading and
			// writing back a value that is not whole in the current unit therefore changes Delay.
			Int32 delayTimeUnitDependent = delayInMilliseconds / GetDelayTimeUnitFactor(delayTimeUnit);

			return delayTimeUnitDependent;
		}

		/// <summary>
		/// Milliseconds per unit. Any unit value not listed keeps the factor 1 and is treated as
		/// milliseconds.
		/// </summary>
		private int GetDelayTimeUnitFactor(DelayTimeUnits delayTimeUnit)
		{
			Int32 delayTimeFactor = 1;
			switch (delayTimeUnit)
			{
				case DelayTimeUnits.MilliSecond:
					delayTimeFactor = 1;
					break;
				case DelayTimeUnits.Second:
					delayTimeFactor = 1000;
					break;
				case DelayTimeUnits.Minute:
					delayTimeFactor = 1000*60;
					break;
				case DelayTimeUnits.Hour:
					delayTimeFactor = 1000*60*60;
					break;
			}

			return delayTimeFactor;
		}

		[Browsable(false)]
		public IHmiObjectCollection Limits
		{
			get
			{
				// Built once by asking the limit manager for all objects whose parent is this
				// alarm. It is rebuilt after DoClearAllAttributeSets.
				if (m_Limits == null)
				{
					HmiObjectManager m = ManagerHost[typeof(HmiAnalogAlarmLimit)] as HmiObjectManager;
					MemberSelector q = new MemberSelector(
						new ParentFilter(this.Handle), null);
					q.CollectionFlag = CollectionFlag.HmiUtahData;
					m_Limits = m.GetHmiObjectCollection(q, true);
				}
				return m_Limits;
			}
		}

		private HmiAnalogAlarmLimit DefaultHmiAnalogAlarmLimit
		{
			get
			{
				if (m_DefaultHmiAnalogAlarmLimit == null)
				{
					// The first child limit is taken as the default. If there is none, the create
					// method below makes one and stores it in the field directly.
					m_DefaultHmiAnalogAlarmLimit = (HmiAnalogAlarmLimit)this.Limits[0];
					if (m_DefaultHmiAnalogAlarmLimit == null)
					{
						CreateDefaultHmiAnalogAlarmLimitObject();
					}
				}
				return m_DefaultHmiAnalogAlarmLimit;
			}
		}

		// The following method is used by the HmiAnalogAlarmData CScanObjectTemplate:
		public void CreateDefaultHmiAnalogAlarmLimitObject()
		{
			// construct
			if (m_DefaultHmiAnalogAlarmLimit == null)
			{
				ICoreObject limitCoreObject = null;
				// A prototype alarm gets a prototype limit created under this alarm's Parent core
				// object. Otherwise a limit instance is created under this alarm's own core
				// object. Nothing is created when a default limit is already cached.
				if (this.IsPrototype)
				{
					// If an <needsExportData/> is a child, the created child must be a prototype!!!!
					limitCoreObject = HmiAnalogAlarmLimitData.CreatePrototype(Context.PeCoreContext, this.Parent.CoreObject);
				}
				else
				{
					limitCoreObject = HmiAnalogAlarmLimitData.CreateInstance(Context.PeCoreContext, this.CoreObject);
				}
				m_DefaultHmiAnalogAlarmLimit = (HmiAnalogAlarmLimit)HmiObjectConstants.GetHmiBaseObjectFromCoreObject(limitCoreObject);
			}
		}

		[Category("Trigger")]
		[Description("Mode of Trigger (trigger direction)")]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public LimitModes LimitMode
		{
			get
			{
				// Passes through to the default limit, creating it first if no limit child exists.
				return DefaultHmiAnalogAlarmLimit.LimitMode;
			}
			set
			{
				// After the write, sibling alarms on the same trigger tag raise LimitValue
				// changes.
				DefaultHmiAnalogAlarmLimit.LimitMode = value;
				UpdateLimitValuePropertyForSiblingAlarms();
			}
		}

		[Browsable(false)]
		public string LimitValueConstant
		{
			// The next three read-only properties expose parts of the default limit's value;
			// changes to them reach this alarm through the forwarded limit events.
			get
			{
				return DefaultHmiAnalogAlarmLimit.LimitValueConstant;
			}
		}

		[Browsable(false)]
		public HmiObjectHandle LimitValueTag
		{
			get
			{
				return DefaultHmiAnalogAlarmLimit.LimitValueTag;
			}
		}

		[Browsable(false)]
		public LimitType LimitValueType
		{
			get
			{
				return DefaultHmiAnalogAlarmLimit.LimitValueType;
			}
        }

        [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Alarm.AlarmLimitsPropertyAdapter")]
        [ApplicableType("System.String", TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", IsDefault = true, SpecialRepresentation = "ConstantRepresentation", EditorName = "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.SnapIn.Scan")]
        [ApplicableType(TagApplicableType, ValidationStyle = ValidationStyle.Referenced, IsDefault = false, ObjectPickerInfo = ObjectPickerInfo.None, OrderIndex = 1, TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI")]
        [Description("Limit value")]
        [Category("Trigger")]
        public Limit LimitValue
        {
            get
            {
                return DefaultHmiAnalogAlarmLimit.LimitValue;
            }
            set
            {
                // All three parts (type, constant and tag) must match for the write to be skipped.
                // Any difference writes the whole Limit and raises LimitValue with the previous
                // value.
                if ((this.DefaultHmiAnalogAlarmLimit.LimitValue.LimitType == value.LimitType) &&
                    (this.DefaultHmiAnalogAlarmLimit.LimitValue.Constant == value.Constant) &&
                    (this.DefaultHmiAnalogAlarmLimit.LimitValue.Tag == value.Tag))
                {
                    return;
                }

                Limit oldValue = this.DefaultHmiAnalogAlarmLimit.LimitValue;

                this.DefaultHmiAnalogAlarmLimit.LimitValue = value;
                OnObjectChanged(LimitValueString, oldValue);
            }
        }

        #endregion

        #region Behavior

        [Category("Trigger")]
		[Description("Mode of Hysteresis")]
		[TypeConverter(typeof(UIEnumTypeConverter))
#region Editor
		, Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))
#endregion
		]
		public HysteresisModes HysteresisMode
		{
			// Hysteresis settings are stored on the default limit as well; these accessors add no
			// checks of their own.
			get { return DefaultHmiAnalogAlarmLimit.HysteresisMode; }
			set
			{
				DefaultHmiAnalogAlarmLimit.HysteresisMode = value;
			}
		}

		[Category("Trigger")]
		[Description("Hysteresis")]
		public int Hysteresis
		{
			get { return DefaultHmiAnalogAlarmLimit.Hysteresis; }
			set { DefaultHmiAnalogAlarmLimit.Hysteresis = value; }
		}

		protected override Limits DoGetLimitsServiceLimits(string propertyName)
		{
			// Limit-owned properties ask the default limit first. A result equal to
			// default(Limits) means "no limits" and falls through. DelayTimeUnitDependent gets
			// limits derived from Delay, and everything else goes to the base class.
			Limits returnLimits = default(Limits);
			// first: do HmiAnalogAlarmLimit specific properties
			if (propertyName != null && IsPropertyOfHmiAnalogAlarmLimit(propertyName))
			{
				returnLimits = DefaultHmiAnalogAlarmLimit.DoGetLimitsServiceLimitsInternal(propertyName);
			}
			if (returnLimits.Equals(default(Limits)))
			{
				if (propertyName.Equals(DelayTimeUnitDependentString))
				{
					returnLimits = GetLimitsForDelayTimeUnitDependent();
				}
				// ok do normal stuff
				else
				{
					returnLimits = base.DoGetLimitsServiceLimits(propertyName);
				}
			}
			return returnLimits;
		}

		private Limits GetLimitsForDelayTimeUnitDependent()
		{
			Limits returnLimits = default(Limits);
			// The Delay limits in milliseconds are converted into the current unit with
			// truncation. For example 0..3600000 ms in Minute gives 0..60. When Delay has no
			// limits, none are returned.
			Limits delayPropertyLimits = base.DoGetLimitsServiceLimits(DelayString);
			if (!delayPropertyLimits.Equals(default(Limits)))
			{
				returnLimits = new Limits(GetDelayTimeUnitDependent(delayPropertyLimits.Minimum, this.DelayTimeUnit), GetDelayTimeUnitDependent(delayPropertyLimits.Maximum, this.DelayTimeUnit));
			}
			return returnLimits;
		}

		[Category("Trigger")]
		[Description("Hysteresis in Percent")]
		[DependsOn("HysteresisMode")]
		[TypeConverter(typeof(BooleanTypeConverter))
#region Editor
		, Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))
#endregion
		]
		public bool HysteresisInPercent
		{
			get { return DefaultHmiAnalogAlarmLimit.HysteresisInPercent; }
			set { DefaultHmiAnalogAlarmLimit.HysteresisInPercent = value; }
		}
		#endregion

		/// <summary>
		/// Fetched from the core object once and cached. It is reset in DoClearAllAttributeSets so
		/// it is fetched again afterwards.
		/// </summary>
		private IHmiAnalogAlarmAttributes AnalogAlarmAttributes
		{
			get
			{
				if (analogAlarmAttributes == null)
				{
					analogAlarmAttributes = this.CoreObject.GetAttributeSet(typeof(IHmiAnalogAlarmAttributes)) as IHmiAnalogAlarmAttributes;
				}
				return analogAlarmAttributes;
			}
		}

		protected override void DoClearAllAttributeSets()
		{
			// The three caches are cleared together, because each is derived from the same core
			// object and they would otherwise point at stale objects.
			analogAlarmAttributes = null;
			m_Limits = null;
			m_DefaultHmiAnalogAlarmLimit = null;	// analogAlarmLimits are cached by the ManagerHost
			base.DoClearAllAttributeSets();
		}

		private bool IsInternalTriggerTag
		{
			get
			{
				// True only when the trigger tag resolves and has no connection handle; an
				// unresolvable trigger tag yields false.
				bool isInternal = false;
				IHmiObject tag = this.TriggerTag.GetHmiObject();
				if (tag != null)
				{
					IHmiTag aTag = tag.BaseHmiObject as IHmiTag;
					if (aTag.Connection == HmiObjectHandle.Empty)
					{
						isInternal = true;
					}
				}
				return isInternal;
			}
		}
		#endregion

		#region HmiObjectBase enhancements
		//####################################################################################

		#region Protected methods

		/// <summary>
		/// Handles all initialization/filter stuff for properties of certain types.
		/// </summary>
		/// <param name="typeToCreate">Object type</param>
		/// <param name="propertyName">Name of the property for which the collection should be created</param>
		/// <param name="filter">Filter</param>
		/// <returns>Hashtable containing the initialization parametrs</returns>
		protected override IDictionary DoInitData(Type typeToCreate, string propertyName, string filter)
		{
			// Only new tags created from the AcknowledgementTag or StatusTag property get
			// initialization data, a DataTypeGroup limited to integer types. Every other case
			// returns null.
			Hashtable hashTable = null;

			if (typeToCreate == TypeResolver.Tag)
			{
				if (propertyName.Equals("AcknowledgementTag") || propertyName.Equals("StatusTag"))
				{
					hashTable = new Hashtable();
					hashTable["DataTypeGroup"] = TagManager.DataTypeGroupHelper.GetIntegerDataTypes(34u);
				}
			}

			return hashTable;
		}

		#region Changed event handling

		/// <summary>
		/// Hooks this alarm onto its default limit's change events while someone listens to this
		/// alarm, and unhooks it when no one does.
		/// </summary>
		public override void OnChangedEventListenerStateChanged(bool hooked)
		{
			base.OnChangedEventListenerStateChanged(hooked);

			if (hooked)
			{
				HookEvnets();
			}
			else
			{
				UnHookEvnets();
			}
		}

		/// <summary>
		/// Hooks the events. 
		/// We use only hook the events if we need them, after that we
		/// release them whe we dont need them.
		/// </summary>
		private void HookEvnets()
		{
			// Accessing DefaultHmiAnalogAlarmLimit here can create the limit if none exists yet.
			if (!m_EventsHooked)
			{
				((IHmiObjectEvents)DefaultHmiAnalogAlarmLimit).ObjectChangedEvent += new ObjectChangedEventHandler(RelatedHmiObjectChanged_EventHandler);
				m_EventsHooked = true;
			}
		}

		/// <summary>
		/// UnHooks the events. 
		/// </summary>
		private void UnHookEvnets()
		{
			// Removing with a newly built delegate works because delegates compare equal by target
			// and method.
			if (m_EventsHooked)
			{
				((IHmiObjectEvents)DefaultHmiAnalogAlarmLimit).ObjectChangedEvent -= new ObjectChangedEventHandler(RelatedHmiObjectChanged_EventHandler);
				m_EventsHooked = false;
			}
		}

		/// <summary>
		/// Event Handler for ObjectChanged-Events of this objects LimitValue!
		/// We need it for one reason:
		/// If something happen to LimitValue - for example LimitValue was changed -
		/// we need to fire a ObjectChanged-Event for this Object, with the PropertyName "LimitValue"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RelatedHmiObjectChanged_EventHandler(object sender, ObjectChangedEventArgs e)
		{
			// check if the event has to be forwarded
			if (IsPropertyOfHmiAnalogAlarmLimit(e.PropertyName))
			{
				// Only changes to limit-owned property names are re-raised on this alarm, in the
				// browsable category, with the original old value.
				this.OnObjectChanged(AffectedCategories.MBrowsable, e.PropertyName, e.OldValue);
			}
		}
		#endregion

		protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
		{
			// Returns a selector that narrows the object picker for a property, or null when there
			// is no extra filtering.
			IHmiObjectMemberSelector additionalFilter = null;

			if (IsPropertyOfHmiAnalogAlarmLimit(propertyName))
			{
				// Search in analog alarm limit properties
				additionalFilter = DefaultHmiAnalogAlarmLimit.DoAdditionalFilterExInternal(propertyName, applicableType);
			}
			else if (propertyName == "TriggerTag" || propertyName == "AcknowledgementTag" || propertyName == "StatusTag")
			{
				// If no data types are allowed for the property, no filter is built.
				AlarmDataTypes[] dataTypes = Siemens.Welrator.Hmi.Utah.Alarm.Helper.GetAllowedDataTypesForProperty(this, propertyName, false);
				if (dataTypes != null)
				{
					// Internal tags and tag arrays are always allowed. On non-SCADA devices,
					// referenceable tags and tag arrays are allowed as well.
					uint limitKinds = (uint)(SupportedObjectTypeKind.INTERNAL_TAG_KIND | SupportedObjectTypeKind.INTERNAL_TAG_ARRAY_KIND);
					if (!IsScadaDevice)
					{
						limitKinds |= (uint)(SupportedObjectTypeKind.REFERENCEABLE_TAG_KIND |
							SupportedObjectTypeKind.REFERENCEABLE_TAG_ARRAY_KIND);
					}
					additionalFilter = AlarmDataTypeHelper.BuildMasterDataTypeSelector(this.TagManager, this, dataTypes, limitKinds, false);
				}
			}
			else if (propertyName == "AlarmGroup")
			{
				// restrict the possible alarm group selection to the alarm groups of the same target as this instance
				additionalFilter = new MemberSelector();
				// Limit to same targets:
				additionalFilter.AddFilter(new TargetFilter(this.Target));
				// Only user defined alarm groups (for ES-AlarmGroups MAlarmGroup-Aspects!)
				// Selection function needs attributes, filter type is attribute
				additionalFilter.AddFilter(
					new AttributeFilter(
					"UserDefined",
					BaseAttributeFilter.Operation.Equal,
					"Subtype", typeof(ICoreAttributes)));
			}
			return additionalFilter;
		}

		public override String GetInfoText()
		{
			// The text is the trigger tag name, a space and the first limit's name. It stays empty
			// when the trigger tag does not resolve.
			String info = String.Empty;
			IHmiObject trigger = this.TriggerTag.GetHmiObject();
			if (trigger != null)
			{
				info = trigger.Name + " ";
				IHmiObject limit = this.Limits[0];
				if (limit != null)
				{
					info += limit.Name;
				}
			}
			return info;
		}

		public override int RuntimeId
		{
			// The runtime identity is the configured Id.
			get { return this.Id; }
		}

		#region Validation

		/// <summary>
		/// This override and the AlarmText1 to AlarmText10 overrides below only pass through to the
		/// base class. They exist to attach the text mapping, text category, adapter, converter and
		/// multiline editor attributes.
		/// </summary>
		[ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		[PropertyMappingName(AlarmTextsMappingName)]
		[Category("General")]
		[PropertyAdapter(HmiTextReferenceAdapterName)]
		[TextCategory(CategoryName = AnalogAlarmTextCategory)]
		public override HmiObjectHandle AlarmText
		{
			get { return base.AlarmText; }
			set { base.AlarmText = value; }
		}

        /// <summary>
        /// The ten numbered texts share one mapping name and the analog alarm text category, and
        /// they are grouped under the non-localized "Text" category.
        /// </summary>
        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText1
		{
			get { return base.AlarmText1; }
			set { base.AlarmText1 = value; }
		}

        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [PropertyMappingName(AlarmTextsMappingName)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText2
		{
			get { return base.AlarmText2; }
			set { base.AlarmText2 = value; }
		}

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText3
		{
			get { return base.AlarmText3; }
			set { base.AlarmText3 = value; }
		}

        [PropertyMappingName(AlarmTextsMappingName)]
        [NonLocalizedCategoryAttribute("Text")]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText4
		{
			get { return base.AlarmText4; }
			set { base.AlarmText4 = value; }
        }

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText5
		{
			get { return base.AlarmText5; }
			set { base.AlarmText5 = value; }
        }

        [PropertyMappingName(AlarmTextsMappingName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText6
		{
			get { return base.AlarmText6; }
			set { base.AlarmText6 = value; }
        }

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText7
		{
			get { return base.AlarmText7; }
			set { base.AlarmText7 = value; }
        }

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText8
		{
			get { return base.AlarmText8; }
			set { base.AlarmText8 = value; }
        }

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText9
		{
			get { return base.AlarmText9; }
			set { base.AlarmText9 = value; }
		}

        [PropertyMappingName(AlarmTextsMappingName)]
        [PropertyAdapter(HmiTextReferenceAdapterName)]
        [NonLocalizedCategoryAttribute("Text")]
        [TextCategory(CategoryName = AnalogAlarmTextCategory)]
        [ApplicableType(HmiTextApplicableType,
			TypeConverter = HmiTextTypeConverterName,
			EditorName = MultilineTextEditorName)]
		public override HmiObjectHandle AlarmText10
		{
			get { return base.AlarmText10; }
			set { base.AlarmText10 = value; }
		}

		#endregion

		protected override bool DoIsReadonly(string propertyName)
		{
			// A property the base class reports as read-only stays read-only. Only otherwise does
			// a limit-owned property ask the default limit.
			bool isReadOnly = base.DoIsReadonly(propertyName);
			if (!isReadOnly && IsPropertyOfHmiAnalogAlarmLimit(propertyName))
			{
				isReadOnly = DefaultHmiAnalogAlarmLimit.DoIsReadonlyInternal(propertyName);
			}
			return isReadOnly;
		}

		protected override bool DoCanWriteInvalidValue(string propertyName)
		{
			// Writing an invalid value is allowed only when the base class allows it. Then
			// limit-owned properties ask the default limit, Name is refused, and every other
			// property is allowed.
			bool isOk = base.DoCanWriteInvalidValue(propertyName);
			if (isOk)
			{
				if (IsPropertyOfHmiAnalogAlarmLimit(propertyName))
				{
					isOk = DefaultHmiAnalogAlarmLimit.DoCanWriteInvalidValueInternal(propertyName);
				}
				else if (propertyName.Equals(NameString))
				{
					isOk = false;
				}
				else
				{
					isOk = true;
				}
			}
			return isOk;
		}

		protected override bool ShowInvalidEnumValues(string propertyName)
		{
			bool showInvalid = false;

			// DelayTimeUnit always lists invalid enum values; other properties follow the base
			// class.
			if (propertyName.Equals(DelayTimeUnitString))
			{
				showInvalid = true;
			}
			else
			{
				showInvalid = base.ShowInvalidEnumValues(propertyName);
			}

			return showInvalid;
		}

		protected override void ResetDependingObjectsValidity()
		{
			base.ResetDependingObjectsValidity();
			// When validity is reset, the sibling alarms also re-raise their delay properties,
			// since their Delay validity depends on this alarm's Delay.
			UpdateDelayPropertyForSiblingAlarms();
		}

		protected override void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
		{
			// Siblings are refreshed only when the owning device is neither being deleted nor
			// already deleted, and this alarm is not a prototype. Passing true makes their limits
			// re-check validity only.
			if (this.Device != null &&
				!this.Device.CoreObject.IsDeleting &&
				!this.Device.CoreObject.IsDeleted &&
				!this.IsPrototype)
			{
				// Temporary solution for anonymous objects
				HmiObjectHandle triggerTag = this.TriggerTag;
				if (!HmiObjectHandle.IsNullOrEmpty(triggerTag))
				{
					UpdateTriggerTagDependentPropertiesForSiblingAlarms(triggerTag.GetHmiBaseObject(), true);
				}
			}
		}

		protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
		{
			// POINT 1 START
			// DO BASIC VALIDATION HERE
			bool isValid = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
			// POINT 1 END

			// POINT 2 START
			// DO SPECIAL VALIDATION HERE
			if (isValid)
			{
				if (IsPropertyOfHmiAnalogAlarmLimit(propertyName))
				{
					isValid = DefaultHmiAnalogAlarmLimit.DoIsValidInternal(propertyName, valueToValidate, out invalidReason, reason);
				}
				else if (propertyName.Equals(AlarmClassString))
				{
					// Valid only when the value resolves to an alarm class whose Id is neither 3
					// nor 4. The value is cast to HmiObjectHandle directly.
					isValid = false;
					IHmiAlarmClass basicAlarmClass = ((HmiObjectHandle)valueToValidate).GetHmiObject().BaseHmiObject as IHmiAlarmClass;
					if (basicAlarmClass != null)
					{
						if (basicAlarmClass.Id != 3 && basicAlarmClass.Id != 4)
						{
							isValid = true;
						}
					}
				}
				else if (propertyName.Equals(DelayString))
				{
					isValid = IsValid_Delay((int)valueToValidate);
				}
				else if (propertyName.Equals(DelayTimeUnitDependentString) || propertyName.Equals(DelayTimeUnitString))
				{
					// The proposed value is combined with the other half of the current pair and
					// validated as Delay in milliseconds through a recursive call. For example,
					// proposing Minute while 2 is shown validates Delay 120000.
					int delay = 0;
					DelayTimeUnits delayTimeUnit = DelayTimeUnits.MilliSecond;
					if (propertyName.Equals(DelayTimeUnitDependentString))
					{
						delay = (int)valueToValidate;
						delayTimeUnit = this.DelayTimeUnit;
					}
					else if (propertyName.Equals(DelayTimeUnitString))
					{
						delay = this.DelayTimeUnitDependent;
						delayTimeUnit = (DelayTimeUnits)valueToValidate;
					}
					int delayInMilliseconds = GetDelayTimeInMilliseconds(delay, delayTimeUnit);
					isValid = DoIsValid(DelayString, delayInMilliseconds, out invalidReason, reason);
				}
			}
			// POINT 2 END
			return isValid;
		}

		private bool IsValid_Delay(int newValue)
		{
			bool isOk = true;
			// Outside SCADA devices, any delay passes this check.
			if (IsScadaDevice)
			{
				// If we are on a SCADA device, we have to check if the delay is already set to the OFS tag maximum, 
				//because if we increase it in UI, it should be set to the ST300 maximum right away. 
				// Setting external trags max value also to the value would not disable the up-arrow.
				Limits limits = DoGetLimitsServiceLimits(DelayString);
				// Values strictly between the Delay minimum and minimumDelayTimeSt300 are
				// rejected, in line with the snapping in the DelayTimeUnitDependent setter.
				if (!limits.Equals(default(Limits)) 
					&& (newValue > limits.Minimum && newValue < HmiAlarm.minimumDelayTimeSt300))
				{
					isOk = false;
				}
				if (isOk)
				{
					// On SCADA every other alarm on the same trigger tag must already hold exactly
					// this delay; the first mismatch rejects the value. A trigger tag with no
					// other alarms accepts any value that passed the range check.
					using (ICoreObjectCollection analogAlarms = GetAllHmiAnalogAlarmsWithThisTriggerTag(this.TriggerTag.GetHmiBaseObject()))
					{
						// null can be returned if the TriggerTag handle is not known anymore
						if (analogAlarms != null)
						{
							foreach (ICoreObject analogAlarm in analogAlarms)
							{
								if (this.CoreObject != analogAlarm)
								{
									IHmiAnalogAlarmAttributes analogAlarmAttributes = analogAlarm.GetAttributeSet(typeof(IHmiAnalogAlarmAttributes)) as IHmiAnalogAlarmAttributes;
									if (analogAlarmAttributes != null
										&& analogAlarmAttributes.Delay != newValue)
									{
										isOk = false;
										break;
									}
								}
							}
						}
					}
				}
			}
			return isOk;
		}

		/// <summary>
		/// Returns every non-deleting analog alarm linked to the given tag through the TriggerTag
		/// inverse relation, this alarm included. It returns null for a null or deleted tag or a
		/// tag with no core object. Callers own the result and dispose it.
		/// </summary>
		private ICoreObjectCollection GetAllHmiAnalogAlarmsWithThisTriggerTag(IHmiObject triggerTag)
		{
			ICoreObjectCollection resultCollection = null;

			if (triggerTag != null
				&& !triggerTag.Handle.IsDeleted)
			{
				ICoreObject triggerTagCoreObject = triggerTag.CoreObject;
				if (triggerTagCoreObject != null)
				{
					// The link query includes broken and cached links in every language, and is
					// restricted to this alarm's object type.
					using (ICoreObjectCollection analogAlarms = triggerTagCoreObject.GetLinkedObjects(
						HmiAnalogAlarmData.InRelations.HmiAnalogAlarmData_IHmiAnalogAlarmAttributes_TriggerTag_Inverse, this.CoreObject.GetObjectType(),
				  (GetLinkedObjectsFlags.AllLanguages |
				  GetLinkedObjectsFlags.DoIncludeBrokenLinks |
				  GetLinkedObjectsFlags.DoIncludeCached |
				  GetLinkedObjectsFlags.InRelation)))
					{
						//Do not return deleting objects
						FilterExpression fe = new EqualExpression(
							new AttributeReferenceExpression(triggerTagCoreObject.Context,
															 typeof(ICoreAttributes),
															 "IsDeleting"),
							new ConstantExpression(false));

						// Alarms that are in the middle of being deleted are filtered out, so
						// deletion does not notify or validate against them.
						resultCollection = analogAlarms.GetFilteredCollection(new FilterCondition(triggerTagCoreObject.Context, fe), CollectionFlag.None);
					}
				}
			}
			return resultCollection;
		}

		protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
		{
			// Lists the properties that must be re-notified when propertyName changes. A null or
			// empty name, or any name not handled below, returns null.
			HmiObjectEnhancer.PropertyNotificationInfo[] propertyNotificationInfoList = null;
			if (!string.IsNullOrEmpty(propertyName))
			{
				if (IsPropertyOfHmiAnalogAlarmLimit(propertyName))
				{
					propertyNotificationInfoList = DefaultHmiAnalogAlarmLimit.DoGetDependentPropertiesInternal(propertyName);
				}
				else
				{
					switch (propertyName)
					{
						// Id depends on both AlarmId and UniqueId.
						case AlarmIdString:
						case UniqueIdString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(IdString)										
							};
							break;
						// A new alarm class affects acknowledgement, grouping and display
						// suppression.
						case AlarmClassString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(AcknowledgementTagString),
							new HmiObjectEnhancer.PropertyNotificationInfo(SingleAcknowledgeString),
							new HmiObjectEnhancer.PropertyNotificationInfo(AcknowledgementBitNumberString),
							new HmiObjectEnhancer.PropertyNotificationInfo(AlarmGroupString),
							new HmiObjectEnhancer.PropertyNotificationInfo(DisplaySuppressionMaskString)	
							};
							break;
						// The acknowledgement tag and the status tag each notify both bit numbers,
						// and each bit number notifies the other one.
						case AcknowledgementTagString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(AcknowledgementBitNumberString),
							new HmiObjectEnhancer.PropertyNotificationInfo(StatusBitNumberString)
							};
							break;
						case AcknowledgementBitNumberString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(StatusBitNumberString)
							};
							break;

						case StatusTagString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(StatusBitNumberString),
							new HmiObjectEnhancer.PropertyNotificationInfo(AcknowledgementBitNumberString)							
							};
							break;
						case StatusBitNumberString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(AcknowledgementBitNumberString)
							};
							break;

						case AlarmGroupString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(DisplaySuppressionMaskString)
							};
							break;
						// Delay and TriggerTag both notify the two delay-unit properties, because
						// the shown delay and its limits derive from them.
						case DelayString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{
							new HmiObjectEnhancer.PropertyNotificationInfo(DelayTimeUnitString),
							new HmiObjectEnhancer.PropertyNotificationInfo(DelayTimeUnitDependentString)
							};
							break;
						case TriggerTagString:
							propertyNotificationInfoList = new HmiObjectEnhancer.PropertyNotificationInfo[]{							
							new HmiObjectEnhancer.PropertyNotificationInfo(DelayTimeUnitString),
							new HmiObjectEnhancer.PropertyNotificationInfo(DelayTimeUnitDependentString)
							};
							break;
					}
				}
			}
			return propertyNotificationInfoList;
		}

		protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
		{
			return s_PropertiesRespondingToLinkedObjectChanges;
		}

		protected override IUserInputConstraints DoGetUserInputConstraints(string propertyName)
		{
			// Constraints from the base class take precedence. Only when it has none does a
			// limit-owned property ask the default limit.
			IUserInputConstraints constraints = base.DoGetUserInputConstraints(propertyName);
			// do HmiAnalogAlarmLimit specific properties
			if (constraints == null)
			{
				if (IsPropertyOfHmiAnalogAlarmLimit(propertyName))
				{
					constraints = DefaultHmiAnalogAlarmLimit.DoGetUserInputConstraintsInternal(propertyName);
				}
			}
			return constraints;
		}

		/// <summary>
		/// Matches the eight property names that are stored on the limit child rather than on this
		/// alarm. Every routing method in this class uses it to decide whether to delegate to
		/// DefaultHmiAnalogAlarmLimit.
		/// </summary>
		private static bool IsPropertyOfHmiAnalogAlarmLimit(string propertyName)
		{
			bool isPropertyOfHmiAnalogAlarmLimit = false;
			if (propertyName.Equals(LimitModeString)
				|| propertyName.Equals(LimitValueConstantString)
				|| propertyName.Equals(LimitValueTagString)
				|| propertyName.Equals(LimitValueTypeString)
				|| propertyName.Equals(LimitValueString)

				|| propertyName.Equals(HysteresisModeString)
				|| propertyName.Equals(HysteresisString)
				|| propertyName.Equals(HysteresisInPercentString))
			{
				isPropertyOfHmiAnalogAlarmLimit = true;
			}
			return isPropertyOfHmiAnalogAlarmLimit;
		}
		#endregion
		//####################################################################################
		#endregion
	}

	#endregion
}
