/*
 * Presents an HMI alarm view object as typed properties that can be edited at design time, one
 * property for each stored value. The wrapped object must be both a GraphX HmiScreenItem, which
 * goes to the base proxy, and an IPropertyAccess, which is kept in baseHmiObject. The alarm-view
 * getters read through the inherited GetIndexedValue, using a string key and a target type. The
 * setters write straight to the baseHmiObject indexer under the same key. Enum-typed properties
 * that have an _IsValid companion check the stored value on every read and may replace it with a
 * value from GetDefaultValue. Apart from its null initializer, baseHmiObject is assigned only in
 * the constructor and in the BaseHmiObject setter, and both keep it on the object the base holds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using System.Windows.Forms;
using DefaultValueAttribute = System.ComponentModel.DefaultValueAttribute;
using BrowsableAttribute = System.ComponentModel.BrowsableAttribute;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using DesignerAttribute = System.ComponentModel.DesignerAttribute;
using EditorAttribute = System.ComponentModel.EditorAttribute;
using RefreshProperties = System.ComponentModel.RefreshProperties;

namespace Siemens.Welrator.Hmi.Utah.Device
{

	// generated from meta
	[ScriptEventGroup("OCX")]
	[DefaultMember("Item")]
	[AnimationAppearanceBackColor("TableBackColor")]
	[AnimationAppearanceFlashing("Flashing")]
	[AnimationAppearanceForeColor("TableForeColor")]
	[ColorPropertyNames(Pipette_BackColor="BackColor",Pipette_TextColor="ForeColor")]
	[Designer(typeof(ScreenItemViewDesignerAlarmView))]
	[ToolboxBitmap(typeof(HmiAlarmView),"AlarmView.SmallImage")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{

		#region registration for late bindung support

		/// <summary>
		/// Starts true, so the first GetTargetType call registers the type name with TypeResolver.
		/// The field is static, so one registration covers all instances of this class.
		/// </summary>
		private static bool IsNotRegistered = true;

		#endregion

		#region inner implementation objects

		// core object and interface
		IPropertyAccess baseHmiObject = null;

		#endregion

		#region initialization and disposing

		/// <summary>
		/// The explicit cast to HmiScreenItem runs before the body, so an argument that is not an
		/// HmiScreenItem throws InvalidCastException and no proxy is created. A null argument
		/// passes the cast unchanged.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView(IPropertyAccess BaseHmiObject)
			: base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
		{
			// Keeps the same object under its IPropertyAccess view, because every property setter
			// below writes through this field's indexer rather than through the base.
			this.baseHmiObject = BaseHmiObject;
		}

		#endregion

		#region base access members

		/// <summary>
		/// Overridden so that reassigning the wrapped object updates both the base reference and
		/// the local IPropertyAccess reference in one place.
		/// </summary>
		public override IHmiObject BaseHmiObject
		{
			get
			{
				// Returns the base's reference, not the local field. The two agree only while
				// every assignment goes through the setter below.
				return base.BaseHmiObject;
			}
			set
			{
				// The base is updated first and the field second. Together the two steps leave the
				// base and the field pointing at the same object.
				base.BaseHmiObject = value; 
				// The `as` cast leaves the field null when value does not implement
				// IPropertyAccess. After that, every property setter in this class dereferences
				// null and throws NullReferenceException.
				this.baseHmiObject = value as IPropertyAccess;
			}
		}

		#endregion

		#region support members

		/// <summary>
		/// Factory used through the IHmiDeviceProxy contract. It builds a new proxy of this exact
		/// class around the given object.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			// The cast throws InvalidCastException for objects that are not IPropertyAccess. The
			// constructor then also requires the object to be an HmiScreenItem, so both interfaces
			// must be present.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView((IPropertyAccess)hmiObject);
		}

		/// <summary>
		/// Returns the Type that this proxy describes. The type is looked up by name through
		/// TypeResolver, not through a compile-time reference.
		/// </summary>
		public static Type GetTargetType()
		{
			// Registration runs only while the static flag is still true, that is, on the first
			// call. Later calls skip straight to Resolve.
			if (IsNotRegistered)
			{
				// Pairs the full type name with an assembly name. The Resolve call below uses the
				// same type name string, so the two strings must stay identical.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmView", "Siemens.Welrator.Hmi.Alarm.Snapin.Scan");
				// The flag is cleared only after RegisterType returns. If RegisterType throws, the
				// flag stays true and the next call tries to register again.
				IsNotRegistered = false;
			}

			// Resolved on every call; this class caches no Type.
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmView");
		}

		// {== policy - property, can be changed ==}
		public static bool AllTagTypesAllowed
		{
			// Forwards the static policy value of ScreenItemView unchanged and adds no logic of
			// its own.
			get { return ScreenItemView.AllTagTypesAllowed; }
		}

		#endregion


		#region DeviceProxy properties

		/// <summary>
		/// AlarmAreaHeight and AlarmAreaWidth are hidden from the property grid by Browsable(false)
		/// and default to 0. Both store plain ints under their own names.
		/// </summary>
		[MapProperty("AlarmAreaHeight")]
		[Browsable(false),DefaultValue(typeof(int),"0")]
		public
		 int AlarmAreaHeight
		{
			// Pattern for every value-typed getter below: GetIndexedValue returns object, and the
			// unboxing cast throws NullReferenceException on null. It throws InvalidCastException
			// if the object holds a boxed value of another type, for example a short instead of an
			// int.
			get { return (int)GetIndexedValue("AlarmAreaHeight",typeof(int)); }
			// Pattern for every setter below: the value is boxed and written under the same key
			// the getter reads. This class applies no range or validity check on write, so
			// out-of-range values reach the object as given.
			set { baseHmiObject["AlarmAreaHeight"]=value; }
		}



		// {== policy - property, can be changed ==}


		[MapProperty("AlarmAreaWidth")]
		[Browsable(false),DefaultValue(typeof(int),"0")]
		public
		 int AlarmAreaWidth
		{
			// Here MapProperty names the same string as the indexer key. Several later properties
			// differ on this point, so compare the two strings before renaming either one.
			get { return (int)GetIndexedValue("AlarmAreaWidth",typeof(int)); }
			set { baseHmiObject["AlarmAreaWidth"]=value; }
		}



		// {== policy - property, can be changed ==}



		// {== policy - basic type, can be changed ==}

		[Description("AlarmClasses"),Category("General"),DefaultValue(new int[]{1,2,3}),Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIAlarmClassesGridDropDownEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan",typeof(UITypeEditor)),TypeConverter(typeof(AlarmClassArrayTypeConverter))]
		public
		 System.Collections.IList AlarmClasses
		{
			// The `as IList` cast turns a missing or non-list value into null instead of throwing,
			// so callers must handle null. The attribute default is the int array {1,2,3}, which
			// implements IList.
			get { return GetIndexedValue("AlarmClasses",typeof(System.Collections.IList)) as System.Collections.IList; }
			set { baseHmiObject["AlarmClasses"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[TypeConverter(typeof(HmiObjectHandleTypeConverter)),Browsable(false),ApplicableTypes(".Logging.HmiAlarmLog","Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI","Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common","",true),Description("AlarmArchive"),Category("General")]
		public
		 Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle AlarmLog
		{
			// The `as` cast yields null when no HmiObjectHandle is stored under AlarmLog, so a
			// missing log link reads as null rather than throwing.
			get { return GetIndexedValue("AlarmLog",typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["AlarmLog"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Category("General"),Description("AlarmSource"),RefreshProperties(RefreshProperties.All),MapProperty("MessageQueue"),Editor(typeof(UIEnumComboEditor),typeof(UITypeEditor)),TypeConverter(typeof(AlarmSourceTypeConverter)),DefaultValue(typeof(AlarmViewBasicSource),"Alarms"),Range(AlarmViewBasicSource.Alarms,AlarmViewBasicSource.UserArchives)]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource AlarmSource
		{
			// Reads the value and asks AlarmSource_IsValid about it. If the value is rejected,
			// GetDefaultValue supplies an object and a PropertyResults code. The object is cast
			// and returned only when the code is not UseDefaultValue. Otherwise the rejected value
			// comes back unchanged. Example: a stored value outside Alarms and UserArchives, with
			// result Ok, is replaced by the returned default, and a null default would make that
			// cast throw.
			get { var value = (AlarmViewBasicSource)GetIndexedValue("AlarmSource",typeof(AlarmViewBasicSource)); var result = PropertyResults.Ok; if (false == AlarmSource_IsValid(value)) { object defaultValue = GetDefaultValue("AlarmSource",out result); if (result != PropertyResults.UseDefaultValue) value = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource)defaultValue; } return value; }
			// Stored without a check, so an invalid source can be written and is corrected only on
			// the next read through the getter above.
			set { baseHmiObject["AlarmSource"]=value; }
		}
		/// <summary>
		/// Accepts exactly the two members listed in the Range attribute, Alarms and UserArchives.
		/// Any other value returns false, including an integer cast to the enum that names no
		/// member.
		/// </summary>
		public bool AlarmSource_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicSource currentValue) 
		{
			switch (currentValue) {
				case AlarmViewBasicSource.Alarms: 
				case AlarmViewBasicSource.UserArchives: 
				return true;
			}



			// if we reach this point there was not matching case so
			return false;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"White"),MapProperty("BackColor"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Back Color of control"),Browsable(true)]
		public
		 System.Drawing.Color BackColor
		{
			// The stored Color is unboxed and passed through the inherited GetNearestColor. The
			// getter returns that method's result, so whether set-then-get gives back the
			// identical Color depends on GetNearestColor.
			get { return this.GetNearestColor((Color)GetIndexedValue("BackColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false)]
		public
		 System.Drawing.Rectangle Bounds
		{
			// Bounds is a Rectangle under its own key. Left, Top, Width, Height, Size and Location
			// each also have their own key in this class, and nothing here keeps them in step with
			// Bounds.
			get { return (Rectangle)GetIndexedValue("Bounds",typeof(System.Drawing.Rectangle)); }
			set { baseHmiObject["Bounds"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(BarElements),"None"),Browsable(false),TypeConverter(typeof(BarElementsTypeConverter)),MapProperty("ButtonBarElements")]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.BarElements ButtonBarElements
		{
			// Returned as unboxed, with no validity check, unlike ButtonBarStyle just below.
			get { return (BarElements)GetIndexedValue("ButtonBarElements",typeof(Siemens.Welrator.Hmi.Utah.Alarm.BarElements)); }
			set { baseHmiObject["ButtonBarElements"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),DefaultValue(typeof(ButtonBarStyle),"ButtonBar"),Category("Display"),Editor(typeof(UIEnumComboEditor),typeof(UITypeEditor)),TypeConverter(typeof(ButtonBarStylesTypeConverter)),MapProperty("ButtonBarStyle"),Range(ButtonBarStyle.None,ButtonBarStyle.Empty)]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle ButtonBarStyle
		{
			// Uses the same read, validate and default sequence as AlarmSource, with
			// ButtonBarStyle_IsValid as the check and "ButtonBarStyle" as the key passed to
			// GetDefaultValue.
			get { var value = (ButtonBarStyle)GetIndexedValue("ButtonBarStyle",typeof(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle)); var result = PropertyResults.Ok; if (false == ButtonBarStyle_IsValid(value)) { object defaultValue = GetDefaultValue("ButtonBarStyle",out result); if (result != PropertyResults.UseDefaultValue) value = (Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle)defaultValue; } return value; }
			set { baseHmiObject["ButtonBarStyle"]=value; }
		}
		/// <summary>
		/// Only None and Empty pass, matching the two values in the Range attribute. Every other
		/// member returns false, which makes the getter consult GetDefaultValue.
		/// </summary>
		public bool ButtonBarStyle_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.ButtonBarStyle currentValue) 
		{
			switch (currentValue) {
				case ButtonBarStyle.None: 
				case ButtonBarStyle.Empty: 
				return true;
			}



			// if we reach this point there was not matching case so
			return false;
		}



		// {== policy - property, can be changed ==}

		public
		 bool CanBeDeleted
		{
			// Read-only: there is no setter, so this proxy cannot change the value. A stored value
			// that is not a boolean makes the unboxing cast throw.
			get { return (bool)GetIndexedValue("CanBeDeleted",typeof(bool)); }
		}



		// {== policy - basic type, cannot be changed ==}

		[DefaultValue(typeof(bool),"true"),SupportedDynamicTypes,Range(true),Browsable(false)]
		public
		 bool CanBeGrouped
		{
			// Read-only, with default true. The Range(true) attribute allows only that one value.
			get { return (bool)GetIndexedValue("CanBeGrouped",typeof(bool)); }
		}
		/// <summary>
		/// Mirrors Range(true): false is rejected and true is accepted.
		/// </summary>
		public bool CanBeGrouped_IsValid(bool currentValue) 
		{
			if (false == currentValue)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		
		/// <summary>
		/// Reads and writes use the key Columns, while MapProperty names VisibleColumns. The
		/// default is a short array {1,2,4,5,6}, and UnderlyingTypeInfo names
		/// AlarmViewBasicColumnId as the entry type.
		/// </summary>
		[MapProperty("VisibleColumns"),DefaultValue(new short[]{(short)1,(short)2,(short)4,(short)5,(short)6}),Editor(typeof(UIMultipleCheckedListDropDownEditorForIList),typeof(UITypeEditor)),TypeConverter(typeof(ColumnElementsTypeConverter)),UnderlyingTypeInfo(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicColumnId)),Category("Columns")]
		public
		 System.Collections.IList Columns
		{
			// A missing or non-list value reads as null because of the `as` cast.
			get { return GetIndexedValue("Columns",typeof(System.Collections.IList)) as System.Collections.IList; }
			set { baseHmiObject["Columns"]=value; }
		}



		/// <summary>
		/// Hidden boolean, default True. The key and the mapped name are both ColumnsMoveable.
		/// </summary>
		[Browsable(false),Category("Columns"),Description("CheckColumnOrderVariable"),DefaultValue(typeof(bool),"True"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),MapProperty("ColumnsMoveable")]
		public
		 bool ColumnsMoveable
		{
			get { return (bool)GetIndexedValue("ColumnsMoveable",typeof(bool)); }
			set { baseHmiObject["ColumnsMoveable"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Category("ColumnTexts"),Description("ColumnTextAckGroup"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextQuitGroup"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextAckGroup
		{
			// The ColumnText properties are read with `as string`, so a missing or non-string
			// value comes back as null rather than as the attribute default. All of them carry the
			// text category AlarmTC_AViewCHeader.
			get { return GetIndexedValue("ColumnTextAckGroup",typeof(string)) as string; }
			// The key ColumnTextAckGroup differs from the mapped name ColumnTextQuitGroup.
			set { baseHmiObject["ColumnTextAckGroup"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[MapProperty("ColumnTextMsgState"),DefaultValue(typeof(string),""),Description("ColumnTextAlarmState"),Category("ColumnTexts"),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader"),RefreshProperties(RefreshProperties.All),Browsable(false)]
		public
		 string ColumnTextAlarmState
		{
			// The key ColumnTextAlarmState differs from the mapped name ColumnTextMsgState.
			get { return GetIndexedValue("ColumnTextAlarmState",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextAlarmState"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("ColumnTextAlarmText"),Category("ColumnTexts"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextMsgText"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextAlarmText
		{
			// The key ColumnTextAlarmText differs from the mapped name ColumnTextMsgText.
			get { return GetIndexedValue("ColumnTextAlarmText",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextAlarmText"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("ColumnTextClassName"),Category("ColumnTexts"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextClassName"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextClassName
		{
			get { return GetIndexedValue("ColumnTextClassName",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextClassName"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Category("ColumnTexts"),Description("ColumnTextDate"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextDate"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextDate
		{
			get { return GetIndexedValue("ColumnTextDate",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextDate"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("ColumnTextDevice"),Category("ColumnTexts"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextDevice"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextDevice
		{
			get { return GetIndexedValue("ColumnTextDevice",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextDevice"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[MapProperty("ColumnTextDiagnoseAbility"),DefaultValue(typeof(string),""),Description("ColumnTextDiagnosable"),Category("ColumnTexts"),Browsable(false),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader"),RefreshProperties(RefreshProperties.All)]
		public
		 string ColumnTextDiagnosable
		{
			// The key ColumnTextDiagnosable differs from the mapped name
			// ColumnTextDiagnoseAbility. The remaining column texts use one name for both.
			get { return GetIndexedValue("ColumnTextDiagnosable",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextDiagnosable"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("ColumnTextNumber"),Category("ColumnTexts"),DefaultValue(typeof(string),""),Browsable(false),MapProperty("ColumnTextNumber"),RefreshProperties(RefreshProperties.All),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader")]
		public
		 string ColumnTextNumber
		{
			get { return GetIndexedValue("ColumnTextNumber",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextNumber"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[MapProperty("ColumnTextTime"),DefaultValue(typeof(string),""),Description("ColumnTextTime"),Category("ColumnTexts"),Browsable(false),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),TextCategory(CategoryName="AlarmTC_AViewCHeader"),RefreshProperties(RefreshProperties.All)]
		public
		 string ColumnTextTime
		{
			get { return GetIndexedValue("ColumnTextTime",typeof(string)) as string; }
			set { baseHmiObject["ColumnTextTime"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Browsable(false)]
		public
		 Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IHmiObjectHandleEnumerable ConfiguredAlarmClasses
		{
			// Read-only handle enumerable. It reads as null when absent, because of the `as` cast.
			get { return GetIndexedValue("ConfiguredAlarmClasses",typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IHmiObjectHandleEnumerable)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IHmiObjectHandleEnumerable; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(int),"1"),TypeConverter(typeof(ShortTypeConverter)),Category("UTAH_Layout"),Description("LinesPerAlarm"),Range(MinValue=1,MaxValue=10),Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),MapProperty("LinesPerItem")]
		public
		 int CountOfLinesPerAlarms
		{
			// Stored as an int under CountOfLinesPerAlarms, while MapProperty names LinesPerItem.
			// ShortTypeConverter handles display, and the Range attribute allows 1 to 10.
			get { return (int)GetIndexedValue("CountOfLinesPerAlarms",typeof(int)); }
			set { baseHmiObject["CountOfLinesPerAlarms"]=value; }
		}
		/// <summary>
		/// Closed range 1..10: 0 fails the first test and 11 fails the second, while 1 and 10 both
		/// pass.
		/// </summary>
		public bool CountOfLinesPerAlarms_IsValid(int currentValue) 
		{
			if (currentValue < 1)
				 return false;
			if (currentValue > 10)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(int),"1"),TypeConverter(typeof(ShortTypeConverter)),Category("UTAH_Layout"),Description("VisibleAlarms"),Range(MinValue=1,MaxValue=31),Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),MapProperty("VisibleItems")]
		public
		 int CountOfVisibleAlarms
		{
			// Stored under CountOfVisibleAlarms, while MapProperty names VisibleItems. The Range
			// attribute allows 1 to 31.
			get { return (int)GetIndexedValue("CountOfVisibleAlarms",typeof(int)); }
			set { baseHmiObject["CountOfVisibleAlarms"]=value; }
		}
		/// <summary>
		/// Closed range 1..31: 1 and 31 pass, while 0 and 32 fail.
		/// </summary>
		public bool CountOfVisibleAlarms_IsValid(int currentValue) 
		{
			if (currentValue < 1)
				 return false;
			if (currentValue > 31)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"True"),Description("Enabled"),Category("Security"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		public
		 bool Enabled
		{
			// Carries no MapProperty and is filed under Security. SupportedDynamicTypes.None
			// allows no dynamic binding.
			get { return (bool)GetIndexedValue("Enabled",typeof(bool)); }
			set { baseHmiObject["Enabled"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Browsable(false),ApplicableTypes(".Tag.HmiTag","Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI","Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common","",true,true,ValidationStyle.ValidationByErrorMessage,new string[]{"InternalDataType","Text8"},"",false),Description("Tagfilter for alarm texts"),Category("Filter")]
		public
		 Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle FilterTag
		{
			// Handle read with `as`, so it is null when no filter tag is set.
			get { return GetIndexedValue("FilterTag",typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["FilterTag"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(string),""),Category("Filter"),MapProperty("FilterText"),Description("Textfilter for alarm text"),CharacterRestriction(MaxTextLength=254),Browsable(false)]
		public
		 string FilterText
		{
			// CharacterRestriction sets a maximum length of 254 in its attribute. This setter
			// itself writes a string of any length.
			get { return GetIndexedValue("FilterText",typeof(string)) as string; }
			set { baseHmiObject["FilterText"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Description("CheckSizeToFit"),RefreshProperties(RefreshProperties.Repaint),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),Category("UTAH_Layout"),MapProperty("FitToSize")]
		public
		 bool FitToSize
		{
			// RefreshProperties.Repaint asks the property grid to repaint after a change.
			get { return (bool)GetIndexedValue("FitToSize",typeof(bool)); }
			set { baseHmiObject["FitToSize"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(FlashingType),"None"),Editor(typeof(UIEnumComboEditor),typeof(UITypeEditor)),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression),TypeConverter(typeof(UIEnumTypeConverter)),Category("Flashing"),Range(FlashingType.None),Browsable(false)]
		public
		 Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
		{
			// Uses the same read, validate and default sequence. Because only FlashingType.None is
			// valid, any other stored mode sends the getter to GetDefaultValue("Flashing").
			get { var value = (FlashingType)GetIndexedValue("Flashing",typeof(FlashingType)); var result = PropertyResults.Ok; if (false == Flashing_IsValid(value)) { object defaultValue = GetDefaultValue("Flashing",out result); if (result != PropertyResults.UseDefaultValue) value = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)defaultValue; } return value; }
			set { baseHmiObject["Flashing"]=value; }
		}
		/// <summary>
		/// Accepts only None, the single value given in Range(FlashingType.None).
		/// </summary>
		public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue) 
		{
			if (currentValue != FlashingType.None)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"Blue"),MapProperty("FocusColor"),TypeConverter(typeof(ColorToRGBConverter)),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Color of focus"),Browsable(true)]
		public
		 System.Drawing.Color FocusColor
		{
			// Like the other colors, the value goes through GetNearestColor before it is returned.
			get { return this.GetNearestColor((Color)GetIndexedValue("FocusColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["FocusColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),MapProperty("ForeColor"),DefaultValue(typeof(System.Drawing.Color),"Black"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Fore Color of control"),TypeConverter(typeof(ColorToRGBConverter))]
		public
		 System.Drawing.Color ForeColor
		{
			// Hidden from the grid, but the class-level ColorPropertyNames attribute still names
			// ForeColor as the text color.
			get { return this.GetNearestColor((Color)GetIndexedValue("ForeColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["ForeColor"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"Black"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Color of gridlines"),Browsable(false),TypeConverter(typeof(ColorToRGBConverter)),MapProperty("GridColor")]
		public
		 System.Drawing.Color GridlineColor
		{
			// The key GridlineColor differs from the mapped name GridColor.
			get { return this.GetNearestColor((Color)GetIndexedValue("GridlineColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["GridlineColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Range(MinValue=0,MaxValue=1200),Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),DefaultValue(typeof(int),"58"),Category("UTAH_Layout"),Browsable(true),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None),PropertyChangedEvent]
		public
		 int Height
		{
			// Stored under Height. The Range attribute allows 0 to 1200, and PropertyChangedEvent
			// is set.
			get { return (int)GetIndexedValue("Height",typeof(int)); }
			set { baseHmiObject["Height"]=value; }
		}
		/// <summary>
		/// Closed range 0..1200: 0 and 1200 pass, while -1 and 1201 fail.
		/// </summary>
		public bool Height_IsValid(int currentValue) 
		{
			if (currentValue < 0)
				 return false;
			if (currentValue > 1200)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Browsable(false),MapProperty("HorizontalScrolling"),Category("Display"),Description("CheckHorizontalScrollBar"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),RefreshProperties(RefreshProperties.All)]
		public
		 bool HorizontalScrollingEnabled
		{
			// The key HorizontalScrollingEnabled differs from the mapped name HorizontalScrolling.
			get { return (bool)GetIndexedValue("HorizontalScrollingEnabled",typeof(bool)); }
			set { baseHmiObject["HorizontalScrollingEnabled"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Category("General"),Browsable(false),DefaultValue(typeof(bool),"false"),MapProperty("IsRunningUnderCE")]
		public
		 bool IsRunningUnderCE
		{
			// A hidden, settable flag with default false, written like any other value.
			get { return (bool)GetIndexedValue("IsRunningUnderCE",typeof(bool)); }
			set { baseHmiObject["IsRunningUnderCE"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen",typeof(UITypeEditor)),DefaultValue(typeof(int),"0"),Category("UTAH_Misc"),Browsable(true),SupportedDynamicTypes,Range(MinValue=0,MaxValue=31),TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"),PropertyChangedEvent]
		public
		 int Layer
		{
			// The editor and the TypeConverter are named by assembly-qualified strings, so the
			// component model resolves them by name when it needs them.
			get { return (int)GetIndexedValue("Layer",typeof(int)); }
			set { baseHmiObject["Layer"]=value; }
		}
		/// <summary>
		/// Closed range 0..31, the same bounds as its Range attribute.
		/// </summary>
		public bool Layer_IsValid(int currentValue) 
		{
			if (currentValue < 0)
				 return false;
			if (currentValue > 31)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),DefaultValue(typeof(int),"0"),Category("UTAH_Layout"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression),Range(MinValue=-32767,MaxValue=32767),PropertyChangedEvent]
		public
		 int Left
		{
			// Stored under Left, with Range from -32767 to 32767. SupportedDynamicTypes allows
			// constant, tag and expression.
			get { return (int)GetIndexedValue("Left",typeof(int)); }
			set { baseHmiObject["Left"]=value; }
		}
		/// <summary>
		/// The range is symmetric: -32768 is rejected even though it fits in a short, while -32767
		/// and 32767 pass.
		/// </summary>
		public bool Left_IsValid(int currentValue) 
		{
			if (currentValue < -32767)
				 return false;
			if (currentValue > 32767)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Browsable(false),Description("LineAlarmView")]
		public
		 bool LineAlarmView
		{
			// Hidden flag with no MapProperty, stored under its own name.
			get { return (bool)GetIndexedValue("LineAlarmView",typeof(bool)); }
			set { baseHmiObject["LineAlarmView"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Category("UTAH_Layout")]
		public
		 System.Drawing.Point Location
		{
			// A Point stored under its own key, apart from Left and Top.
			get { return (Point)GetIndexedValue("Location",typeof(System.Drawing.Point)); }
			set { baseHmiObject["Location"]=value; }
		}



		// {== policy - property, cannot be changed ==}

		[Category("UTAH_Misc"),Browsable(true),SupportedDynamicTypes,PropertyChangedEvent,CharacterRestriction]
		public
		 string Name
		{
			// Read with `as string`, so it is null when absent. The setter writes any string
			// without a check.
			get { return GetIndexedValue("Name",typeof(string)) as string; }
			set { baseHmiObject["Name"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false)]
		public
		 object Object
		{
			// Read-only, and returned exactly as GetIndexedValue yields it, with no cast.
			get { return GetIndexedValue("Object",typeof(object)); }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false)]
		public
		 System.Guid OcxGuid
		{
			// The unboxing cast throws if the stored value is not a Guid.
			get { return (Guid)GetIndexedValue("OcxGuid",typeof(System.Guid)); }
			set { baseHmiObject["OcxGuid"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),NotCloned]
		public
		 System.Windows.Forms.AxHost.State OcxState
		{
			// An AxHost.State read with `as`, so it is null when absent. It carries the NotCloned
			// attribute, as does OcxStateForEs2Rt.
			get { return GetIndexedValue("OcxState",typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State; }
			set { baseHmiObject["OcxState"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),NotCloned]
		public
		 byte[] OcxStateForEs2Rt
		{
			// Read-only byte array; it is null when absent or when the stored value has another
			// type.
			get { return GetIndexedValue("OcxStateForEs2Rt",typeof(byte[])) as byte[]; }
		}



		// {== policy - basic type, can be changed ==}

		[Browsable(false),MapProperty("PreferredUseOnAck"),DefaultValue(typeof(bool),"False")]
		public
		 bool PreferredUseOnAck
		{
			// The key and the mapped name are both PreferredUseOnAck. It defaults to False.
			get { return (bool)GetIndexedValue("PreferredUseOnAck",typeof(bool)); }
			set { baseHmiObject["PreferredUseOnAck"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"LightGray"),Browsable(false)]
		public
		 System.Drawing.Color SavedTableBackColor
		{
			// Hidden, with no MapProperty, and default LightGray. It still passes through
			// GetNearestColor.
			get { return this.GetNearestColor((Color)GetIndexedValue("SavedTableBackColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["SavedTableBackColor"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"Black"),Browsable(false)]
		public
		 System.Drawing.Color SavedTableForeColor
		{
			get { return this.GetNearestColor((Color)GetIndexedValue("SavedTableForeColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["SavedTableForeColor"]=value; }
		}



		// {== policy - property, cannot be changed ==}

		[Browsable(false),DefaultValue(typeof(bool),"True")]
		public
		 bool SecurityForSimpleViewEnabled
		{
			// Read-only, with default True and no setter.
			get { return (bool)GetIndexedValue("SecurityForSimpleViewEnabled",typeof(bool)); }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"Blue"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Background color of the selected item"),Browsable(true),MapProperty("SelectionBackColor"),TypeConverter(typeof(ColorToRGBConverter))]
		public
		 System.Drawing.Color SelectionBackColor
		{
			// Browsable selection color. Like the other colors it passes through GetNearestColor.
			get { return this.GetNearestColor((Color)GetIndexedValue("SelectionBackColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["SelectionBackColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"White"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),Category("UTAH_Appearance"),Description("Text color of the selected item"),Browsable(true),MapProperty("SelectionForeColor"),TypeConverter(typeof(ColorToRGBConverter))]
		public
		 System.Drawing.Color SelectionForeColor
		{
			get { return this.GetNearestColor((Color)GetIndexedValue("SelectionForeColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["SelectionForeColor"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[DefaultValue(typeof(bool),"True"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),Category("Columns"),Description("CheckTextAcrossColumns"),Browsable(false),MapProperty("SeparateText")]
		public
		 bool SeparateLineForAlarmText
		{
			// The key SeparateLineForAlarmText differs from the mapped name SeparateText.
			get { return (bool)GetIndexedValue("SeparateLineForAlarmText",typeof(bool)); }
			set { baseHmiObject["SeparateLineForAlarmText"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Description("CheckACKButton"),MapProperty("AcknowledgeButtonVisible"),Category("Display"),RefreshProperties(RefreshProperties.All),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool ShowAcknowledgeButton
		{
			// The key ShowAcknowledgeButton differs from the mapped name AcknowledgeButtonVisible.
			// RefreshProperties.All makes the property grid re-query every property after a
			// change.
			get { return (bool)GetIndexedValue("ShowAcknowledgeButton",typeof(bool)); }
			set { baseHmiObject["ShowAcknowledgeButton"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),ApplicableTypes(".Tag.HmiTag","Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI","Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common","",true,true,ValidationStyle.ValidationByType,new string[]{"InternalDataType","DateTime"},"",false),Description("ControlTagForDisplayArea"),Category("Display")]
		public
		 Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ShowAlarmsFromDate
		{
			// Handle read with `as`, so it is null when unset. Its ApplicableTypes uses
			// ValidationByType with DateTime.
			get { return GetIndexedValue("ShowAlarmsFromDate",typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			set { baseHmiObject["ShowAlarmsFromDate"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"True"),Description("CheckAlarmsToBeACK"),MapProperty("QuittableMessages"),Category("General"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool ShowAlarmsToAcknowledge
		{
			// The key ShowAlarmsToAcknowledge differs from the mapped name QuittableMessages.
			get { return (bool)GetIndexedValue("ShowAlarmsToAcknowledge",typeof(bool)); }
			set { baseHmiObject["ShowAlarmsToAcknowledge"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),DefaultValue(typeof(bool),"True"),Category("Columns"),Description("CheckHeadings"),Browsable(false),MapProperty("HeaderVisible"),RefreshProperties(RefreshProperties.Repaint)]
		public
		 bool ShowColumnHeaders
		{
			// The key ShowColumnHeaders differs from the mapped name HeaderVisible. Repaint
			// refresh applies.
			get { return (bool)GetIndexedValue("ShowColumnHeaders",typeof(bool)); }
			set { baseHmiObject["ShowColumnHeaders"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Category("Display"),Description("CheckHelpButton"),DefaultValue(typeof(bool),"False"),MapProperty("HelpButtonVisible"),RefreshProperties(RefreshProperties.All),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool ShowHelpButton
		{
			// The key ShowHelpButton differs from the mapped name HelpButtonVisible.
			get { return (bool)GetIndexedValue("ShowHelpButton",typeof(bool)); }
			set { baseHmiObject["ShowHelpButton"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Browsable(false),MapProperty("GridVisible"),Category("Display"),Description("CheckGridLines"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool ShowHorizontalGridlines
		{
			// The key ShowHorizontalGridlines differs from the mapped name GridVisible.
			get { return (bool)GetIndexedValue("ShowHorizontalGridlines",typeof(bool)); }
			set { baseHmiObject["ShowHorizontalGridlines"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"False"),Description("CheckEditButton"),Category("Display"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),MapProperty("LoopInAlarmButtonVisible"),RefreshProperties(RefreshProperties.All)]
		public
		 bool ShowLoopInAlarmButton
		{
			// The key ShowLoopInAlarmButton differs from the mapped name LoopInAlarmButtonVisible.
			get { return (bool)GetIndexedValue("ShowLoopInAlarmButton",typeof(bool)); }
			set { baseHmiObject["ShowLoopInAlarmButton"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),DefaultValue(typeof(bool),"False"),MapProperty("MilliSeconds"),Description("CheckTimeAccurateToMilliseconds"),Category("Columns")]
		public
		 bool ShowMilliseconds
		{
			// The key ShowMilliseconds differs from the mapped name MilliSeconds.
			get { return (bool)GetIndexedValue("ShowMilliseconds",typeof(bool)); }
			set { baseHmiObject["ShowMilliseconds"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"True"),MapProperty("LinedUpMessages"),Description("CheckQueuedAlarm"),Category("General"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool ShowPendingAlarms
		{
			// The key ShowPendingAlarms differs from the mapped name LinedUpMessages.
			get { return (bool)GetIndexedValue("ShowPendingAlarms",typeof(bool)); }
			set { baseHmiObject["ShowPendingAlarms"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Size),"160,58"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression),PropertyChangedEvent]
		public
		 System.Drawing.Size Size
		{
			// The default 160,58 equals the Width default of 160 and the Height default of 58.
			// This property has its own key, separate from Width and Height.
			get { return (Size)GetIndexedValue("Size",typeof(System.Drawing.Size)); }
			set { baseHmiObject["Size"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("CheckSortingOfEachColumnPossible"),Category("Columns"),DefaultValue(typeof(bool),"True"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),Browsable(false),MapProperty("ItemsSortable")]
		public
		 bool SortByTimeEnabled
		{
			// The key SortByTimeEnabled differs from the mapped name ItemsSortable.
			get { return (bool)GetIndexedValue("SortByTimeEnabled",typeof(bool)); }
			set { baseHmiObject["SortByTimeEnabled"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[MapProperty("Sorting"),DefaultValue(typeof(SortByTimeDirection),"Descending"),Category("Columns"),Editor(typeof(UIEnumComboEditor),typeof(UITypeEditor)),TypeConverter(typeof(SortTimeAscendingTypeConverter))]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection SortByTimeDirection
		{
			// Unboxed without a validity check. The key SortByTimeDirection differs from the
			// mapped name Sorting.
			get { return (SortByTimeDirection)GetIndexedValue("SortByTimeDirection",typeof(Siemens.Welrator.Hmi.Utah.Alarm.SortByTimeDirection)); }
			set { baseHmiObject["SortByTimeDirection"]=value; }
		}



		// {== policy - property, cannot be changed ==}

		[DefaultValue(typeof(int),"1"),Range(MinValue=-1,MaxValue=32767),PropertyChangedEvent,SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression),Browsable(false),Category("General")]
		public
		 int TabIndex
		{
			// Stored under TabIndex, with Range from -1 to 32767.
			get { return (int)GetIndexedValue("TabIndex",typeof(int)); }
			set { baseHmiObject["TabIndex"]=value; }
		}
		/// <summary>
		/// -1 is included: -1 and 32767 pass, while -2 and 32768 fail.
		/// </summary>
		public bool TabIndex_IsValid(int currentValue) 
		{
			if (currentValue < -1)
				 return false;
			if (currentValue > 32767)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[Range(MinValue=-1,MaxValue=-1),Browsable(false),DefaultValue(typeof(int),"-1"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None),PropertyChangedEvent]
		public
		 int TabIndexAlpha
		{
			// Range MinValue and MaxValue are both -1, which is also the default.
			get { return (int)GetIndexedValue("TabIndexAlpha",typeof(int)); }
			set { baseHmiObject["TabIndexAlpha"]=value; }
		}
		/// <summary>
		/// Both bounds are -1, so only -1 passes: 0 fails the second test and -2 the first.
		/// </summary>
		public bool TabIndexAlpha_IsValid(int currentValue) 
		{
			if (currentValue < -1)
				 return false;
			if (currentValue > -1)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"White"),Category("UTAH_Appearance"),Description("Table Back Color of control"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),TypeConverter(typeof(ColorToRGBConverter)),MapProperty("TableBackColor"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
		public
		 System.Drawing.Color TableBackColor
		{
			// The class-level AnimationAppearanceBackColor attribute names this property.
			get { return this.GetNearestColor((Color)GetIndexedValue("TableBackColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableBackColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[TypeConverter(typeof(UIFontTypeConverter)),Editor(typeof(FontEditor),typeof(UITypeEditor)),DefaultValue(typeof(System.Drawing.Font),"Tahoma,8"),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline),MapProperty("Font"),Description("TableFont"),Category("UTAH_Text")]
		public
		 System.Drawing.Font TableFont
		{
			// The `as Font` result is handed to GetNearestFont, so that method receives null when
			// no Font is stored.
			get { return this.GetNearestFont(GetIndexedValue("TableFont",typeof(System.Drawing.Font)) as System.Drawing.Font); }
			set { baseHmiObject["TableFont"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(System.Drawing.Color),"Black"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None),MapProperty("TableForeColor"),Category("UTAH_Appearance"),Description("Table ForeColor of control"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),TypeConverter(typeof(ColorToRGBConverter))]
		public
		 System.Drawing.Color TableForeColor
		{
			// The class-level AnimationAppearanceForeColor attribute names this property.
			get { return this.GetNearestColor((Color)GetIndexedValue("TableForeColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableForeColor"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Editor(typeof(UIColorEditor),typeof(UITypeEditor)),TypeConverter(typeof(ColorToRGBConverter)),DefaultValue(typeof(System.Drawing.Color),"Gray"),MapProperty("TableHeaderBackColor"),Browsable(false),Category("UTAH_Appearance"),Description("Header back color of table")]
		public
		 System.Drawing.Color TableHeaderBackColor
		{
			get { return this.GetNearestColor((Color)GetIndexedValue("TableHeaderBackColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderBackColor"]=value; }
		}



		// {== policy - basic type, can be changed ==}

		[Description("TableHeaderFont"),TypeConverter(typeof(UIFontTypeConverter)),DefaultValue(typeof(System.Drawing.Font),"Tahoma,8"),HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"),FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline),MapProperty("HeaderFont"),Browsable(false),Category("UTAH_Text"),Editor(typeof(FontEditor),typeof(UITypeEditor))]
		public
		 System.Drawing.Font TableHeaderFont
		{
			// The key TableHeaderFont differs from the mapped name HeaderFont. As with TableFont,
			// null may reach GetNearestFont.
			get { return this.GetNearestFont(GetIndexedValue("TableHeaderFont",typeof(System.Drawing.Font)) as System.Drawing.Font); }
			set { baseHmiObject["TableHeaderFont"]=value; }
		}



		// {== policy - property, can be changed ==}

		[MapProperty("TableHeaderForeColor"),Editor(typeof(UIColorEditor),typeof(UITypeEditor)),TypeConverter(typeof(ColorToRGBConverter)),Description("Header foreColor of table"),DefaultValue(typeof(System.Drawing.Color),"Black"),Browsable(false),Category("UTAH_Appearance")]
		public
		 System.Drawing.Color TableHeaderForeColor
		{
			get { return this.GetNearestColor((Color)GetIndexedValue("TableHeaderForeColor",typeof(System.Drawing.Color))); }
			set { baseHmiObject["TableHeaderForeColor"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),Category("UTAH_Layout"),DefaultValue(typeof(int),"0"),Range(MinValue=-32767,MaxValue=32767),PropertyChangedEvent,SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression)]
		public
		 int Top
		{
			// Mirrors Left: stored under Top, with the same symmetric range.
			get { return (int)GetIndexedValue("Top",typeof(int)); }
			set { baseHmiObject["Top"]=value; }
		}
		/// <summary>
		/// Closed range -32767..32767: -32768 and 32768 fail.
		/// </summary>
		public bool Top_IsValid(int currentValue) 
		{
			if (currentValue < -32767)
				 return false;
			if (currentValue > 32767)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"True"),Description("CheckVerticalScrollBar"),Category("Display"),RefreshProperties(RefreshProperties.All),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor)),MapProperty("VerticalScrollBar")]
		public
		 bool VerticalScrollBarEnabled
		{
			// The key VerticalScrollBarEnabled differs from the mapped name VerticalScrollBar.
			get { return (bool)GetIndexedValue("VerticalScrollBarEnabled",typeof(bool)); }
			set { baseHmiObject["VerticalScrollBarEnabled"]=value; }
		}



		// {== policy - property, can be changed ==}

		[DefaultValue(typeof(bool),"True"),Description("CheckVerticalScrolling"),RefreshProperties(RefreshProperties.All),MapProperty("VerticalScrolling"),Category("Display"),Editor(typeof(UIBooleanCheckBoxEditor),typeof(UITypeEditor))]
		public
		 bool VerticalScrollingEnabled
		{
			// The key VerticalScrollingEnabled differs from the mapped name VerticalScrolling.
			get { return (bool)GetIndexedValue("VerticalScrollingEnabled",typeof(bool)); }
			set { baseHmiObject["VerticalScrollingEnabled"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),TypeConverter(typeof(AlarmViewBasicModeTypeConverter)),Category("UTAH_Layout"),DefaultValue(typeof(AlarmViewBasicMode),"Simple"),Range(AlarmViewBasicMode.Simple),RefreshProperties(RefreshProperties.All),Editor(typeof(UIEnumComboEditor),typeof(UITypeEditor)),MapProperty("ViewType")]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode ViewType
		{
			// Uses the same read, validate and default sequence, keyed "ViewType". Only Simple
			// passes, so Empty or Full stored here sends the read to GetDefaultValue.
			get { var value = (AlarmViewBasicMode)GetIndexedValue("ViewType",typeof(AlarmViewBasicMode)); var result = PropertyResults.Ok; if (false == ViewType_IsValid(value)) { object defaultValue = GetDefaultValue("ViewType",out result); if (result != PropertyResults.UseDefaultValue) value = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode)defaultValue; } return value; }
			set { baseHmiObject["ViewType"]=value; }
		}
		/// <summary>
		/// Accepts only Simple, the single value in Range(AlarmViewBasicMode.Simple).
		/// </summary>
		public bool ViewType_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue) 
		{
			if (currentValue != AlarmViewBasicMode.Simple)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}



		// {== policy - property, can be changed ==}

		[Browsable(false),MapProperty("ViewTypeForSaveStream"),Range(AlarmViewBasicMode.Empty,AlarmViewBasicMode.Full,AlarmViewBasicMode.Simple),TypeConverter(typeof(AlarmViewBasicModeTypeConverter)),DefaultValue(typeof(AlarmViewBasicMode),"Simple")]
		public
		 Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode ViewTypeForSaveStream
		{
			// Same sequence as ViewType, but checked against a wider set of values.
			get { var value = (AlarmViewBasicMode)GetIndexedValue("ViewTypeForSaveStream",typeof(AlarmViewBasicMode)); var result = PropertyResults.Ok; if (false == ViewTypeForSaveStream_IsValid(value)) { object defaultValue = GetDefaultValue("ViewTypeForSaveStream",out result); if (result != PropertyResults.UseDefaultValue) value = (Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode)defaultValue; } return value; }
			set { baseHmiObject["ViewTypeForSaveStream"]=value; }
		}
		/// <summary>
		/// Accepts Empty, Full and Simple, the three values in its Range attribute. A Full that
		/// ViewType would reject is therefore valid here.
		/// </summary>
		public bool ViewTypeForSaveStream_IsValid(Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicMode currentValue) 
		{
			switch (currentValue) {
				case AlarmViewBasicMode.Empty: 
				case AlarmViewBasicMode.Full: 
				case AlarmViewBasicMode.Simple: 
				return true;
			}



			// if we reach this point there was not matching case so
			return false;
		}



		// {== policy - property, can be changed ==}

		[SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Expression),Browsable(false),DefaultValue(typeof(bool),"true")]
		public
		 bool Visible
		{
			// Unboxed bool with default true. SupportedDynamicTypes allows constant, tag and
			// expression.
			get { return (bool)GetIndexedValue("Visible",typeof(bool)); }
			set { baseHmiObject["Visible"]=value; }
		}



		// {== policy - property, can be changed ==}

		[Browsable(true),Editor(typeof(UISpinEditorPrxLimits),typeof(UITypeEditor)),Category("UTAH_Layout"),Range(MinValue=0,MaxValue=1600),DefaultValue(typeof(int),"160"),SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None),PropertyChangedEvent]
		public
		 int Width
		{
			// Stored under Width, with Range from 0 to 1600.
			get { return (int)GetIndexedValue("Width",typeof(int)); }
			set { baseHmiObject["Width"]=value; }
		}
		/// <summary>
		/// Closed range 0..1600: 0 and 1600 pass, while -1 and 1601 fail.
		/// </summary>
		public bool Width_IsValid(int currentValue) 
		{
			if (currentValue < 0)
				 return false;
			if (currentValue > 1600)
				 return false;



			// if we reach this point there was not matching case so
			return true;
		}

		#endregion


		#region Events

		/// <summary>
		/// The ScriptEvent attribute maps this event to EventIdentifier.Focus. The empty accessors
		/// store no handler, so this class neither keeps nor raises subscriptions.
		/// </summary>
		[ScriptEvent(Siemens.Welrator.Hmi.Utah.Common.EventIdentifier.Focus)]
		public event EventHandler Activate
		{
			add {
						}
			remove {
							}
		}

		/// <summary>
		/// Mapped to EventIdentifier.LostFocus. The accessors keep no handler.
		/// </summary>
		[ScriptEvent(Siemens.Welrator.Hmi.Utah.Common.EventIdentifier.LostFocus)]
		public event EventHandler Deactivate
		{
			add {
						}
			remove {
							}
		}

		/// <summary>
		/// Mapped to EventIdentifier.Click, although the event is named SelectionChanged. The
		/// accessors keep no handler.
		/// </summary>
		[ScriptEvent(Siemens.Welrator.Hmi.Utah.Common.EventIdentifier.Click)]
		public event EventHandler SelectionChanged
		{
			add {
						}
			remove {
							}
		}



		#endregion


	}
}
