/*
 * Exposes an alarm indicator screen object through a proxy whose properties are typed wrappers
 * around named values. Getters call the inherited GetIndexedValue with a property name and an
 * expected type, and setters write the same name through the IPropertyAccess indexer of the stored
 * object. Attributes on each property give the designer its category, default, range, editor and
 * dynamic-change support. Each ranged int property has a matching _IsValid method with the same
 * inclusive bounds. GetTargetType maps the indicator's type name to its implementation through
 * TypeResolver, registering it only on the first call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;


using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Common.Script;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Object Proxy for - Siemens.Welrator.Hmi.Utah.Alarm.AlarmIndicator
	/// </summary>
	[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventGroup("ALARMINDICATOR")]
	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.Alarm.ScreenItemViewDesignerAlarmIndicator))]
	[System.Drawing.ToolboxBitmap(typeof(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmIndicator), "AlarmIndicator.SmallImage")]
	[Siemens.Welrator.Hmi.Utah.GraphX.Design.Services.NoMassGenerationAllowed()]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmIndicator : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{		
		/// <summary>
		/// Holds the same object as the base class, typed as IPropertyAccess so the setters can use
		/// its string indexer; the constructor and the BaseHmiObject setter keep the two references
		/// in step.
		/// </summary>
		private  Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

		// hierdurch werden multiple Registrierungen vermieden, d.h. 
		// das erste device wins
		//
		private static bool IsNotRegistered = true;

		/// <summary>
		/// The argument is cast to HmiScreenItem for the base constructor, so an object that
		/// implements IPropertyAccess but is not an HmiScreenItem throws InvalidCastException
		/// before the field is assigned.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmIndicator (Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}
	
	
		/// <summary>
		/// BaseHmiObject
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
				// With as, a value that does not implement IPropertyAccess leaves this field null
				// while the base still holds the value.
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess; 
			}
		}

		/// <summary>
		/// object instatiation
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) 
		{ 
			// Creates a new proxy on each call; the explicit cast throws InvalidCastException when
			// hmiObject does not implement IPropertyAccess.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmIndicator((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject); 
		}



		// Hier haben wir eine Runtime-Typauflösung
		// hier mappen wir von einem Schnittstellen- auf einen Implementierungstyp
		public static System.Type GetTargetType()
		{
			
			// The flag is static in this class alone, so it is independent of the flag of the same
			// name in the base proxy; only the first call registers, and later calls go straight
			// to Resolve.
			if (IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmIndicator", "Siemens.Welrator.Hmi.Alarm.Snapin.Scan");
				IsNotRegistered = false;
			}
			
			// Looks up the same name passed to RegisterType above; changing one string without the
			// other breaks the mapping this class sets up.
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmIndicator");
		}

		/// <summary>
		/// Allows to use all tag and constant types when using the base class in a playback controller.
		/// </summary>
		public static bool AllTagTypesAllowed 
		{
			get 
			{ 
				// Forwards to the static ScreenItemView flag, so every proxy of this class reports
				// the same value.
				return ScreenItemView.AllTagTypesAllowed;
			}
		}

		/// <summary>
		/// Position and size of the object
		/// </summary>
		public System.Drawing.Rectangle Bounds
		{
			get 
			{ 
				// The result is unboxed, so a stored value that is null or not a Rectangle throws
				// instead of giving an empty rectangle; the other value-type getters below behave
				// the same way.
				return (System.Drawing.Rectangle)this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
			}
			set 
			{ 
				// Writes under the same name the getter reads; no range or consistency check
				// against Left, Top, Width or Height happens here.
				this.baseHmiObject["Bounds"] = (System.Drawing.Rectangle)value;
			}
		}

		/// <summary>
		/// Returns 'true' if  GraphXManager.DeleteOperation(HmiGraphXObject thisObject) can be executed.
		/// Returns 'false' otherwise.
		/// </summary>			
		public bool CanBeDeleted 
		{
			get 
			{ 
				return (bool)this.GetIndexedValue("CanBeDeleted", typeof(bool));
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
		public bool CanBeGrouped 
		{
			get 
			{ 
				return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool));
			}
		}

		/// <summary>
		/// Defines alarm class configuration for the occurred and acknowledged alarm state. Only alarm events will be displayed in an alarm indicator that can be mapped to a listed alarm class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]			
		public IHmiObjectHandleEnumerable ConfiguredAcknowledgedAlarmClass 
		{
			get 
			{ 
				// Unlike the value-type getters, as makes this return null instead of throwing
				// when the stored value is null or not an IHmiObjectHandleEnumerable.
				return this.GetIndexedValue("ConfiguredAcknowledgedAlarmClass", typeof(IHmiObjectHandleEnumerable)) as IHmiObjectHandleEnumerable;
			}
		}

		/// <summary>
		/// Defines alarm class configuration for the occurred and pending alarm state. Only alarm events will be displayed in an alarm indicator that can be mapped to a listed alarm class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public IHmiObjectHandleEnumerable ConfiguredPendingAlarmClass
		{
			get 
			{ 
				// Read-only and typed as handles, whereas ShowPendingAlarmClass below is a
				// settable IList; this getter also returns null when the stored value has another
				// type.
				return this.GetIndexedValue("ConfiguredPendingAlarmClass", typeof(IHmiObjectHandleEnumerable)) as IHmiObjectHandleEnumerable;
			}
		}

		/// <summary>
		/// Shown under UTAH_Layout with a spin editor; the RangeAttribute bounds 0 to 5000 are the
		/// same ones Height_IsValid checks, and the default is 30.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(30)]
		[RangeAttribute(MinValue=0, MaxValue=5000)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Height 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("Height", typeof(int));
			}
			set 
			{ 
				// The setter does not call Height_IsValid, so an out-of-range value such as 6000
				// is passed on unchanged.
				this.baseHmiObject["Height"] = (int)value;
			}
		}
		

		/// <summary>
		/// Inclusive check: 0 and 5000 give true, -1 and 5001 give false.
		/// </summary>
		public bool	Height_IsValid(int	currentValue)
		{
			if(	((0 <= currentValue) && (currentValue <= 5000))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The editor and TypeConverter are named by assembly-qualified strings, so the designer
		/// resolves them at design time without a compile-time reference to that assembly.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[RangeAttribute(MinValue=0, MaxValue=(int)31)]
		public int Layer 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("Layer", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["Layer"] = (int)value;
			}
		}
		

		public bool	Layer_IsValid(int	currentValue)
		{
			// Allows 32 values, 0 through 31; for example, 31 passes and 32 fails.
			if(	((0 <= currentValue) && (currentValue <= 31))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The range stops at -32767 and 32767, so -32768, the smallest 16-bit value, is excluded.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[RangeAttribute(MinValue=-32767, MaxValue=32767)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Left 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("Left", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["Left"] = (int)value;
			}
		}
		

		public bool	Left_IsValid(int	currentValue)
		{
			// Same bounds as the RangeAttribute above: -32767 passes and -32768 fails.
			if(	((-32767 <= currentValue) && (currentValue <= 32767))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Hidden and flagged with SupportedDynamicTypes.Movement, whereas Left and Top carry 0.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Movement)]
		public System.Drawing.Point Location 
		{
			get 
			{ 
				return (System.Drawing.Point)this.GetIndexedValue("Location", typeof(System.Drawing.Point));
			}
			set 
			{ 
				this.baseHmiObject["Location"] = (System.Drawing.Point)value;
			}
		}
		

		[System.ComponentModel.Browsable(false)]
		public string Name 
		{
			get 
			{ 
				// as string returns null for a stored value of any other type instead of throwing.
				return this.GetIndexedValue("Name", typeof(string)) as string;
			}
			set 
			{ 
				// Stored as given, with no cast, so null also passes straight through to the
				// underlying object.
				this.baseHmiObject["Name"] = value;
			}
		}
		

		/// <summary>
		/// The alarm class or classes that are used in the condition for acknowledged events.
		/// </summary>
		[System.ComponentModel.DefaultValue(new int[]{1})]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassArrayTypeConverter))]
		public System.Collections.IList ShowAcknowledgedAlarmClass
		{
			get 
			{ 
				// Returns null when the stored value is not an IList; the DefaultValue above
				// declares an array holding 1 as the default.
				return this.GetIndexedValue("ShowAcknowledgedAlarmClass", typeof(System.Collections.IList)) as System.Collections.IList;
			}
			set 
			{ 
				this.baseHmiObject["ShowAcknowledgedAlarmClass"] = value;
			}
		}

		/// <summary>
		/// This property is used to define the standard alarm classes (Errors, Warnings, Acknowledgable, Selectable) and/or customized alarm classes at the same time.
		/// </summary>
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIAlarmClassesGridDropDownEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses.ActualAlarmClasses ShowAlarmClass 
		{
			get 
			{ 
				// Unlike the other alarm class properties, this one has no Browsable(false), so it
				// appears in the grid under General with a drop-down editor named by string.
				return this.GetIndexedValue("ShowAlarmClass", typeof(Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses.ActualAlarmClasses)) as Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses.ActualAlarmClasses;
			}
			set 
			{ 
				this.baseHmiObject["ShowAlarmClass"] = value;
			}
		}


		/// <summary>
		/// The alarm class or classes that are used in the condition for pending events.
		/// </summary>
		[System.ComponentModel.DefaultValue(new int[]{1})]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Alarm.AlarmClassArrayTypeConverter))]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.IList ShowPendingAlarmClass
		{
			get 
			{ 
				// As with ShowAcknowledgedAlarmClass, this returns null if the stored value is not
				// an IList, and the default is declared as an array holding 1.
				return this.GetIndexedValue("ShowPendingAlarmClass", typeof(System.Collections.IList)) as System.Collections.IList;
			}
			set 
			{ 
				this.baseHmiObject["ShowPendingAlarmClass"] = value;
			}
		}

		/// <summary>
		/// The default is given as the string "37,53", which the designer converts through the Size
		/// type converter to a width of 37 and a height of 53.
		/// </summary>
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "37,53")]
		public System.Drawing.Size Size 
		{
			get 
			{ 
				return (System.Drawing.Size)this.GetIndexedValue("Size", typeof(System.Drawing.Size));
			}
			set 
			{ 
				this.baseHmiObject["Size"] = (System.Drawing.Size)value;
			}
		}

		/// <summary>
		/// A hidden property ranging from -1 to 0x7fff, that is 32767, with -1 as the default.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(-1)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[RangeAttribute(MinValue=-1, MaxValue=(int)0x7fff)]
		public int TabIndex 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("TabIndex", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["TabIndex"] = (int)value;
			}
		}
		

		public bool	TabIndex_IsValid(int	currentValue)
		{
			// -1 and 32767 return true; -2 and 32768 return false.
			if(	((-1 <= currentValue) && (currentValue <= 0x7fff))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// The range has equal bounds, so -1 is the only value that passes TabIndexAlpha_IsValid,
		/// and it is also the default.
		/// </summary>
		[System.ComponentModel.DefaultValue(-1)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[RangeAttribute(MinValue=-1, MaxValue=-1)]
		[System.ComponentModel.Browsable(false)]
		public int TabIndexAlpha 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("TabIndexAlpha", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["TabIndexAlpha"] = (int)value;
			}
		}
		

		public bool	TabIndexAlpha_IsValid(int	currentValue)
		{
			// Both comparisons use -1, so this returns true only for exactly -1.
			if(	((-1 <= currentValue) && (currentValue <= -1))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Same spin editor and bounds as Left, with default 0.
		/// </summary>
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[System.ComponentModel.DefaultValue(0)]
		[RangeAttribute(MinValue=-32767, MaxValue=32767)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Top 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("Top", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["Top"] = (int)value;
			}
		}
		

		public bool	Top_IsValid(int	currentValue)
		{
			if(	((-32767 <= currentValue) && (currentValue <= 32767))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Hidden from the grid with default true; the unboxing getter throws if the stored value
		/// is not a bool.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Browsable(false)]
		public bool Visible 
		{
			get 
			{ 
				return (bool)this.GetIndexedValue("Visible", typeof(bool));
			}
			set 
			{ 
				this.baseHmiObject["Visible"] = (bool)value;
			}
		}

		/// <summary>
		/// Same bounds of 0 to 5000 as Height, but with default 60.
		/// </summary>
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.DefaultValue(60)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(0)]
		[RangeAttribute(MinValue=0, MaxValue=5000)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public int Width 
		{
			get 
			{ 
				return (int)this.GetIndexedValue("Width", typeof(int));
			}
			set 
			{ 
				this.baseHmiObject["Width"] = (int)value;
			}
		}
		

		public bool	Width_IsValid(int	currentValue)
		{
			// Inclusive: 0 and 5000 pass, while 5001 fails.
			if(	((0 <= currentValue) && (currentValue <= 5000))==true)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Both accessors are empty, so this proxy neither stores nor raises handlers added here;
		/// the member carries ScriptEvent index 0.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(0)]
		public event EventHandler Click
		{	add {}
			remove {} 
		}

		/// <summary>
		/// Empty accessors as with Click; this member carries ScriptEvent index 1.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(1)]
		public event EventHandler ClickWhenBlinking
		{	add {}
			remove {} 
		}
	}
}
