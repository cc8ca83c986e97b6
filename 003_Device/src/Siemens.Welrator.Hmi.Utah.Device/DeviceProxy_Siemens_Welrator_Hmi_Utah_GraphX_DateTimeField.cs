/*
 * Exposes a date/time screen item to the designer as a property-grid object, forwarding each
 * property read and write to an underlying HMI object. The wrapped object is held twice: the base
 * class keeps it, and the baseHmiObject field keeps it as IPropertyAccess. Getters read a named
 * value through the inherited GetIndexedValue, and setters write through the baseHmiObject indexer
 * with the same name as the key. The attributes on the class and on each property give the grid
 * its editors, converters, categories, defaults and ranges. Each *_IsValid method checks a value
 * against its property's RangeAttribute, and a few getters use this check to fall back to the
 * default value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Resources;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Controls;
using Siemens.Welrator.Hmi.Utah.Common.ErrorMessages;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using UITypeEditorInPlace = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using UITypeEditorLibrary = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common;
using System.ComponentModel.Design.Serialization;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;
namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The three arrays in this attribute are parallel and are read by position: each name pairs
	/// with the type and default string at the same index. For example, index 7 pairs "Mode" with
	/// DateTimeType and "Output", and index 9 pairs "TabIndex" with int and "0". All three arrays
	/// hold ten entries, so adding or removing a name means changing all three at the same index.
	/// </summary>
	[PropertiesInfoForReports(new string[] { "Visible", "Flashing", "LineEndShapeStyle", "Authorization", "Enabled", "HelpText", "IsSizeable", "Mode", "CornerStyle", "TabIndex" },
						  new Type[] { typeof(bool), typeof(FlashingType), typeof(LineEndShapeStyle),typeof(string),typeof(bool), typeof(string), typeof(bool), typeof(DateTimeType),  typeof(CornerStyle), typeof(int) }, 
						  new string[] { "true", "None", "Round", "", "false", "", "false", "Output", "Round", "0" })]
	[AnimationAppearanceBackColorAttribute(new string[] { "BackColor" })]
	[AnimationAppearanceForeColorAttribute(new string[] { "ForeColor" })]
	[AnimationAppearanceFlashingAttribute(new string[] { "Flashing" })]
	[PropertiesInfoForScreens(new string[] { "LineWrap" },
						      new Type[] { typeof(bool) }, 
						      new string[] { "false" })]
	[FontPropertyName(FontPropertyName = "Font")]
	[DefaultProperty("ProcessValue") ]
	[ColorPropertyNames( Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_TextColor = "ForeColor", Pipette_BorderColor = "BorderColor", Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth" )] 
	[TypeConverter(typeof(InvisiblePropertyConverter)) ] 
	[Designer(typeof(ScreenItemViewDateTimeFieldDesigner))]
	[DesignerCategory("None")] 
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_DateTimeField : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem 
	{
		// Holds the same object as base.BaseHmiObject, typed as IPropertyAccess, so every setter
		// can write with the string indexer. The constructor and the BaseHmiObject setter are the
		// only places that assign it, which keeps it in step with the base.
		private IPropertyAccess	baseHmiObject;

		// The argument is cast to HmiScreenItem for the base constructor and also stored as
		// IPropertyAccess, so it must be both types; a non-null object that is not an
		// HmiScreenItem makes the explicit cast throw InvalidCastException before the field is
		// set.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_DateTimeField(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
		{
			baseHmiObject = BaseHmiObject;
		}

		// Reads come straight from the base. Writes update the base first and then the field.
		public override IHmiObject BaseHmiObject
		{
			get 
			{
				return(base.BaseHmiObject);
			}
			set 
			{
				base.BaseHmiObject = value;
				// The "as" cast makes the field null when the new object does not implement
				// IPropertyAccess. In that case every property setter below has nothing to write
				// through, so callers must assign objects that implement both interfaces.
				baseHmiObject = value as IPropertyAccess;

			}
		}

		// Builds a fresh proxy around another object of the same kind. The explicit cast to
		// IPropertyAccess throws InvalidCastException for an object that lacks that interface, and
		// the constructor then also needs an HmiScreenItem.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_DateTimeField((IPropertyAccess)hmiObject);
		}

		// Registration has to come before the first Resolve, so the static flag guards a one-time
		// RegisterType call. On the first call the flag is true: the type is registered, the flag
		// is cleared, and the name is resolved. Later calls skip straight to Resolve with the same
		// type name string.
		public static Type GetTargetType()
		{
			if (IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.DateTimeField", "Siemens.Welrator.Hmi.GraphX.GraphXScreen")	;
				IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.DateTimeField");
		}
		#region "Public ja.internal properties"

		// A constant false that does not depend on any instance.
		public static bool AllTagTypesAllowed
		{
			get 
			{
				return false;
			}
		}
		// Always returns 1, with no instance state involved.
		public static int TimeDisplayMode
		{
			get 
			{
				return 1;
			}
		}
		#endregion
		#region "Dynamic-properties and Events"

		// Pattern shared by the plain properties below: the getter passes the property name and
		// its type to GetIndexedValue and unboxes the result, and the setter stores the value
		// under the same name. The key strings must match exactly. A read of "ShowTime" that
		// returns something other than a bool makes the (bool) cast throw.
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Category("General")]
		public bool ShowTime 
		{
			get 
			{
				return (bool)GetIndexedValue("ShowTime", typeof(bool));
			}
			set 
			{
				baseHmiObject["ShowTime"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Category("General")]
		public bool ShowDate 
		{
			get 
			{
				return (bool)GetIndexedValue("ShowDate", typeof(bool));
			}
			set 
			{
				baseHmiObject["ShowDate"] = value;
			}
		}
		
		// Uses RefreshProperties.All rather than Repaint, so after a change the property grid
		// queries every property again instead of just repainting.
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Category("General")]
		public bool DisplaySystemTime 
		{
			get 
			{
				return (bool)GetIndexedValue("DisplaySystemTime", typeof(bool));
			}
			set 
			{
				baseHmiObject["DisplaySystemTime"] = value;
			}
		}
		
		// Browsable(false) hides it in the grid only. Code can still read and write it through
		// this property.
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Browsable(false)]	
		[Category("General")]
		public bool DisplayCentury 
		{
			get 
			{
				return (bool)GetIndexedValue("DisplayCentury", typeof(bool));
			}
			set 
			{
				baseHmiObject["DisplayCentury"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "false")]	
		[RangeAttribute(false )]
		[Browsable(false)]	
		[Category("General")]
		public bool LongDateTimeFormat 
		{
			get 
			{
				return (bool)GetIndexedValue("LongDateTimeFormat", typeof(bool));
			}
			set 
			{
				baseHmiObject["LongDateTimeFormat"] = value;
			}
		}
		// Matches RangeAttribute(false) on LongDateTimeFormat: only false is accepted.
		// LongDateTimeFormat_IsValid(true) returns false.
		public bool LongDateTimeFormat_IsValid(bool currentValue)	
		{
			if( currentValue == false )
				return true;
			else
				return false;
		}
		
		// The Direction attribute on ProcessValue names this property by the string "Mode", so
		// renaming it means changing that string as well. Its default "Output" matches the Mode
		// entry in the class-level report defaults.
		[Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(DateTimeType), "Output")]	
		[Category("General")]
		public DateTimeType Mode 
		{
			get 
			{
				return (DateTimeType)GetIndexedValue("Mode", typeof(DateTimeType));
			}
			set 
			{
				baseHmiObject["Mode"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Category("UTAH_Layout")]
		public bool FitToLargest 
		{
			get 
			{
				return (bool)GetIndexedValue("FitToLargest", typeof(bool));
			}
			set 
			{
				baseHmiObject["FitToLargest"] = value;
			}
		}
		
		// The getter does not return the stored value as it is. It returns what GetNearestFont
		// makes of it, and "as Font" passes null along when the stored value is not a Font. The
		// setter stores the font as given.
		[Editor(typeof(UITypeEditorLibrary.FontEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIFontTypeConverter))]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("UTAH_Text")]
		[PropertyChangedEvent]
		[DefaultValueAttribute(typeof(Font), "Tahoma,16px")]	
		[FontStyleRange((FontStyle.Bold|FontStyle.Italic|FontStyle.Underline))]
		public Font Font 
		{
			get 
			{
				return GetNearestFont(GetIndexedValue("Font", typeof(Font)) as Font);
			}
			set 
			{
				baseHmiObject["Font"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.Link)]
		[DefaultValueAttribute(typeof(bool), "True")]	
		[Category("Security")]
		public bool Enabled 
		{
			get 
			{
				return (bool)GetIndexedValue("Enabled", typeof(bool));
			}
			set 
			{
				baseHmiObject["Enabled"] = value;
			}
		}
		
		// The "as string" cast returns null instead of throwing when the stored value is missing
		// or not a string.
		[Description("Help text.")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[TextCategory(CategoryName = "InfoHelpTC_Screen01")]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[DefaultValueAttribute(typeof(string), "")]	
		[Category("UTAH_Misc")]
		public string HelpText 
		{
			get 
			{
				return GetIndexedValue("HelpText", typeof(string)) as string;
			}
			set 
			{
				baseHmiObject["HelpText"] = value;
			}
		}
		
		// Carries no attributes, so the grid describes it with the defaults for an unattributed
		// public property.
		public string MSAAText 
		{
			get 
			{
				return GetIndexedValue("MSAAText", typeof(string)) as string;
			}
			set 
			{
				baseHmiObject["MSAAText"] = value;
			}
		}
		
		// Left and Top share the range -32767 to 32767 and are the only layout values here that
		// accept negative numbers.
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.Link)]
		[Browsable(true)]	
		[DefaultValueAttribute(typeof(int), "0")]	
		[RangeAttribute(MinValue = -32767, MaxValue = 32767)]
		[Category("UTAH_Layout")]
		public int Left 
		{
			get 
			{
				return (int)GetIndexedValue("Left", typeof(int));
			}
			set 
			{
				baseHmiObject["Left"] = value;
			}
		}
		// Mirrors the RangeAttribute bounds with inclusive ends. For example, -32767 and 32767
		// give true, while -32768 and 32768 give false.
		public bool Left_IsValid(int currentValue)	
		{
			if( ( currentValue >= -32767 ) && ( currentValue <= 32767 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.Link)]
		[Browsable(true)]	
		[DefaultValueAttribute(typeof(int), "0")]	
		[RangeAttribute(MinValue = -32767, MaxValue = 32767)]
		[Category("UTAH_Layout")]
		public int Top 
		{
			get 
			{
				return (int)GetIndexedValue("Top", typeof(int));
			}
			set 
			{
				baseHmiObject["Top"] = value;
			}
		}
		public bool Top_IsValid(int currentValue)	
		{
			if( ( currentValue >= -32767 ) && ( currentValue <= 32767 ) )
				return true;
			else
				return false;
		}
		
		// The default of 157 matches the width in the Size default "157,24", just as Height's
		// default of 24 matches its height. Change these defaults together.
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(true)]	
		[DefaultValueAttribute(typeof(int), "157")]	
		[RangeAttribute(MinValue = 0, MaxValue = 5000)]
		[Category("UTAH_Layout")]
		public int Width 
		{
			get 
			{
				return (int)GetIndexedValue("Width", typeof(int));
			}
			set 
			{
				baseHmiObject["Width"] = value;
			}
		}
		// Inclusive 0 to 5000. For example, 0 and 5000 pass, while -1 and 5001 fail.
		public bool Width_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 5000 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(true)]	
		[DefaultValueAttribute(typeof(int), "24")]	
		[RangeAttribute(MinValue = 0, MaxValue = 5000)]
		[Category("UTAH_Layout")]
		public int Height 
		{
			get 
			{
				return (int)GetIndexedValue("Height", typeof(int));
			}
			set 
			{
				baseHmiObject["Height"] = value;
			}
		}
		public bool Height_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 5000 ) )
				return true;
			else
				return false;
		}
		
		// Unlike the position and size properties, the four margins carry no PropertyChangedEvent
		// or SupportedDynamicTypes attribute. Each has a default of 2 and a range of 0 to 255.
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[DefaultValueAttribute(typeof(int), "2")]	
		[RangeAttribute(MinValue = 0, MaxValue = 255)]
		[Category("UTAH_Layout")]
		public int LeftMargin 
		{
			get 
			{
				return (int)GetIndexedValue("LeftMargin", typeof(int));
			}
			set 
			{
				baseHmiObject["LeftMargin"] = value;
			}
		}
		// Inclusive 0 to 255. For example, 255 passes and 256 fails; the same check is repeated
		// for the other three margins.
		public bool LeftMargin_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 255 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[DefaultValueAttribute(typeof(int), "2")]	
		[RangeAttribute(MinValue = 0, MaxValue = 255)]
		[Category("UTAH_Layout")]
		public int TopMargin 
		{
			get 
			{
				return (int)GetIndexedValue("TopMargin", typeof(int));
			}
			set 
			{
				baseHmiObject["TopMargin"] = value;
			}
		}
		public bool TopMargin_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 255 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[DefaultValueAttribute(typeof(int), "2")]	
		[RangeAttribute(MinValue = 0, MaxValue = 255)]
		[Category("UTAH_Layout")]
		public int RightMargin 
		{
			get 
			{
				return (int)GetIndexedValue("RightMargin", typeof(int));
			}
			set 
			{
				baseHmiObject["RightMargin"] = value;
			}
		}
		public bool RightMargin_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 255 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor ))]
		[DefaultValueAttribute(typeof(int), "2")]	
		[RangeAttribute(MinValue = 0, MaxValue = 255)]
		[Category("UTAH_Layout")]
		public int BottomMargin 
		{
			get 
			{
				return (int)GetIndexedValue("BottomMargin", typeof(int));
			}
			set 
			{
				baseHmiObject["BottomMargin"] = value;
			}
		}
		public bool BottomMargin_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 255 ) )
				return true;
			else
				return false;
		}
		
		// Like ForeColor and BorderColor, the getter returns the value after GetNearestColor. The
		// (Color) unboxing needs the stored value to be a Color.
		[Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(System.Drawing.Color), "White")]	
		[Category("UTAH_Appearance")]
		public System.Drawing.Color BackColor 
		{
			get 
			{
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
			}
			set 
			{
				baseHmiObject["BackColor"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]	
		[Category("UTAH_Appearance")]
		public System.Drawing.Color ForeColor 
		{
			get 
			{
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("ForeColor", typeof(System.Drawing.Color)));
			}
			set 
			{
				baseHmiObject["ForeColor"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(LineStyle), "None")]	
		[RangeAttribute((LineStyle)(-1), (LineStyle)0)]
		[Category("UTAH_Appearance")]
		public LineStyle EdgeStyle 
		{
			// The getter checks the stored value with EdgeStyle_IsValid. A value outside the
			// allowed set is replaced by GetDefaultValue("EdgeStyle") unless that lookup reports
			// PropertyResults.Error, in which case the stored value is returned unchanged.
			get 
			{
				var val = (LineStyle)GetIndexedValue("EdgeStyle", typeof(LineStyle));
				if (!EdgeStyle_IsValid(val))
				{
					var res = PropertyResults.Ok;
					// res is initialised only because the call needs a variable; the out parameter
					// overwrites it before it is tested.
					object dfVal = GetDefaultValue("EdgeStyle", out res);
					if(res != PropertyResults.Error)
						val = (LineStyle)dfVal;
				}
				return val;
			}
			set 
			{
				baseHmiObject["EdgeStyle"] = value;
			}
		}
		// Accepts exactly two values, the one produced by unchecked((LineStyle)(-1)) and
		// LineStyle.None, which match the two arguments of the RangeAttribute above.
		public bool EdgeStyle_IsValid(LineStyle currentValue)	
		{
			if( (currentValue == unchecked((LineStyle)(-1))) || (currentValue == LineStyle.None))
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(bool), "false")]	
		[Browsable(true)]	
		[Category("UTAH_Appearance")]
		public bool BorderStyle3D 
		{
			get 
			{
				return (bool)GetIndexedValue("BorderStyle3D", typeof(bool));
			}
			set 
			{
				baseHmiObject["BorderStyle3D"] = value;
			}
		}
		
		// The class-level PropertiesInfoForScreens attribute lists LineWrap as bool with default
		// "false", which agrees with this property's DefaultValue and with LineWrap_IsValid
		// accepting only false.
		[Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor ))]
		[DefaultValueAttribute(typeof(bool), "false")]	
		[RangeAttribute(false )]
		[Browsable(false)]	
		[Category("UTAH_Text")]
		public bool LineWrap 
		{
			get 
			{
				return (bool)GetIndexedValue("LineWrap", typeof(bool));
			}
			set 
			{
				baseHmiObject["LineWrap"] = value;
			}
		}
		public bool LineWrap_IsValid(bool currentValue)	
		{
			if( currentValue == false )
				return true;
			else
				return false;
		}
		
		// UnsortedEnumDisplay marks the enum for display without sorting, and the same holds for
		// VerticalAlignment.
		[Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[UnsortedEnumDisplay]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(HorizontalAlignment), "Left")]	
		[Category("UTAH_Text")]
		public HorizontalAlignment HorizontalAlignment 
		{
			get 
			{
				return (HorizontalAlignment)GetIndexedValue("HorizontalAlignment", typeof(HorizontalAlignment));
			}
			set 
			{
				baseHmiObject["HorizontalAlignment"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[UnsortedEnumDisplay]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(VerticalAlignment), "Top")]	
		[Category("UTAH_Text")]
		public VerticalAlignment VerticalAlignment 
		{
			get 
			{
				return (VerticalAlignment)GetIndexedValue("VerticalAlignment", typeof(VerticalAlignment));
			}
			set 
			{
				baseHmiObject["VerticalAlignment"] = value;
			}
		}
		
		// The editor and converter are named by assembly-qualified strings rather than typeof, so
		// they are found by name when the grid asks for them. A typo in either string is not
		// caught at compile time.
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
		[TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes()]
		[DefaultValueAttribute(typeof(int), "1")]	
		[RangeAttribute(MinValue = 0, MaxValue = 31)]
		[Browsable(true)]	
		[Category("UTAH_Misc")]
		public int Layer 
		{
			get 
			{
				return (int)GetIndexedValue("Layer", typeof(int));
			}
			set 
			{
				baseHmiObject["Layer"] = value;
			}
		}
		// Inclusive 0 to 31. For example, 31 passes and 32 fails.
		public bool Layer_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 31 ) )
				return true;
			else
				return false;
		}
		
		[Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor ), typeof(UITypeEditor ))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.Link)]
		[Browsable(false)]	
		[DefaultValueAttribute(typeof(FlashingType), "None")]	
		[RangeAttribute((FlashingType)0)]
		[Category("Flashing")]
		public FlashingType Flashing 
		{
			// Uses the same fallback as EdgeStyle: any stored value other than FlashingType.None
			// is replaced by the default from GetDefaultValue, unless that call returns
			// PropertyResults.Error.
			get 
			{
				var val = (FlashingType)GetIndexedValue("Flashing", typeof(FlashingType));
				if (!Flashing_IsValid(val))
				{
					var res = PropertyResults.Ok;
					object dfVal = GetDefaultValue("Flashing", out res);
					if(res != PropertyResults.Error)
						val = (FlashingType)dfVal;
				}
				return val;
			}
			set 
			{
				baseHmiObject["Flashing"] = value;
			}
		}
		// FlashingType.None is the only value that passes, which matches
		// RangeAttribute((FlashingType)0).
		public bool Flashing_IsValid(FlashingType currentValue)	
		{
			if( currentValue == FlashingType.None)
				return true;
			else
				return false;
		}
		
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.Link)]
		[DefaultValueAttribute(typeof(bool), "true")]	
		[Browsable(false)]	
		[Category("UTAH_Misc")]
		public bool Visible 
		{
			get 
			{
				return (bool)GetIndexedValue("Visible", typeof(bool));
			}
			set 
			{
				baseHmiObject["Visible"] = value;
			}
		}
		
		// CharacterRestriction is applied to Name. Since Name has no DefaultValue attribute, the
		// grid has no default to reset it to.
		[PropertyChangedEvent]
		[CharacterRestriction]
		[SupportedDynamicTypes()]
		[Browsable(true)]	
		[Category("UTAH_Misc")]
		public string Name 
		{
			get 
			{
				return GetIndexedValue("Name", typeof(string)) as string;
			}
			set 
			{
				baseHmiObject["Name"] = value;
			}
		}
		
		[Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]	
		[Category("UTAH_Appearance")]
		public System.Drawing.Color BorderColor 
		{
			get 
			{
				return GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));
			}
			set 
			{
				baseHmiObject["BorderColor"] = value;
			}
		}
		
		[TypeConverter(typeof(UIEnumTypeConverter))] 
		[Editor(typeof(GraphX.UIFillStyleTypeEditor), typeof(UITypeEditor ))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValueAttribute(typeof(FillStyle), "Solid")]	
		[RangeAttribute((FillStyle)65536, (FillStyle)0 )]
		[Category("UTAH_Appearance")]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[Browsable(true)]	
		public FillStyle BackFillStyle 
		{
			// Same fallback as EdgeStyle and Flashing. A value that fails BackFillStyle_IsValid is
			// swapped for the default from GetDefaultValue("BackFillStyle") unless that lookup
			// returns PropertyResults.Error.
			get 
			{
				var val = (FillStyle)GetIndexedValue("BackFillStyle", typeof(FillStyle));
				if (!BackFillStyle_IsValid(val))
				{
					var res = PropertyResults.Ok;
					object dfVal = GetDefaultValue("BackFillStyle", out res);
					if(res != PropertyResults.Error)
						val = (FillStyle)dfVal;
				}
				return val;
			}
			set 
			{
				baseHmiObject["BackFillStyle"] = value;
			}
		}
		// Accepts (FillStyle)65536 or FillStyle.Transparent only, matching the two RangeAttribute
		// arguments. Any other member, including a stored Solid, fails the check and sends the
		// getter to its fallback.
		public bool BackFillStyle_IsValid(FillStyle currentValue)	
		{
			if( (currentValue == (FillStyle)65536) || (currentValue == FillStyle.Transparent))
				return true;
			else
				return false;
		}
		
		// Read-only: there is no setter, so it can only be changed on the underlying object.
		public bool IsSizeable 
		{
			get 
			{
				return (bool)GetIndexedValue("IsSizeable", typeof(bool));
			}
		}
		
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true )]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(true)]	
		[Category("Security")]
		public HmiObjectHandle Authorization 
		{
			// The "as" cast yields null when no HmiObjectHandle is stored, so callers must handle
			// null.
			get 
			{
				return GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
			}
			set 
			{
				baseHmiObject["Authorization"] = value;
			}
		}
		
		// Typed as object, so the getter returns whatever is stored, without unboxing or
		// conversion. The class's DefaultProperty attribute names this property.
		[AvailableDataType()]
		[TypeConverter(typeof(IOFieldValueTypeConverter))]
		[Direction(PropertyDirections.Output, "Mode")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.All)]
		[Category("General")]
		public object ProcessValue 
		{
			get 
			{
				return GetIndexedValue("ProcessValue", typeof(object));
			}
			set 
			{
				baseHmiObject["ProcessValue"] = value;
			}
		}
		
		// Bounds, Location and Size are each read and written under their own key; nothing in this
		// class keeps them in step with Left, Top, Width or Height.
		[Browsable(false)]	
		public System.Drawing.Rectangle Bounds 
		{
			get 
			{
				return (System.Drawing.Rectangle)GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
			}
			set 
			{
				baseHmiObject["Bounds"] = value;
			}
		}
		
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]	
		public System.Drawing.Point Location 
		{
			get 
			{
				return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point));
			}
			set 
			{
				baseHmiObject["Location"] = value;
			}
		}
		
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]	
		[DefaultValueAttribute(typeof(System.Drawing.Size), "157,24")]	
		[Category("UTAH_Layout")]
		public System.Drawing.Size Size 
		{
			get 
			{
				return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size));
			}
			set 
			{
				baseHmiObject["Size"] = value;
			}
		}
		
		// Inclusive 0 to 32767. TabIndex_IsValid(-1) returns false and TabIndex_IsValid(32767)
		// returns true.
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[RangeAttribute(MinValue = 0, MaxValue = 32767)]
		[Browsable(false)]	
		[DefaultValueAttribute(typeof(int), "0")]	
		public int TabIndex 
		{
			get 
			{
				return (int)GetIndexedValue("TabIndex", typeof(int));
			}
			set 
			{
				baseHmiObject["TabIndex"] = value;
			}
		}
		public bool TabIndex_IsValid(int currentValue)	
		{
			if( ( currentValue >= 0 ) && ( currentValue <= 32767 ) )
				return true;
			else
				return false;
		}
		
		// Read-only like IsSizeable. The value comes from the underlying object.
		public bool CanBeDeleted 
		{
			get 
			{
				return (bool)GetIndexedValue("CanBeDeleted", typeof(bool));
			}
		}
		
		// Read-only. The DefaultValue attribute gives true, but there is no setter here to change
		// it.
		[DefaultValueAttribute(typeof(bool), "true")]	
		[Browsable(false)]	
		[SupportedDynamicTypes()]
		public bool CanBeGrouped 
		{
			get 
			{
				return (bool)GetIndexedValue("CanBeGrouped", typeof(bool));
			}
		}
		
		#endregion
		
		#region "Events"

		// Both add and remove are empty, so subscribing keeps no handler and raises nothing on
		// this proxy. The event carries only its ScriptEvent index, 0 here and 1 for Deactivate.
		[ScriptEvent(0)]
		public event System.EventHandler Activate
		{
			add
			{
			}
			remove
			{
			}
		}
		[ScriptEvent(1)]
		public event System.EventHandler Deactivate
		{
			add
			{
			}
			remove
			{
			}
		}
		#endregion

		// One static flag shared by all instances. It starts true and GetTargetType clears it
		// after its first RegisterType call.
		private static bool IsNotRegistered = true;


	}
}
