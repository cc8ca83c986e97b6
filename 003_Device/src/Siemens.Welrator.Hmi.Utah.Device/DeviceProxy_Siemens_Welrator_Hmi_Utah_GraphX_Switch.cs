/*
 * Exposes the stored settings of a switch screen item as typed CLR properties with designer
 * metadata. Each getter reads through the inherited GetIndexedValue, and each setter writes
 * through the string indexer of the wrapped IPropertyAccess object. The wrapped object is held
 * twice: the base class receives it cast to a screen item, and the baseHmiObject field keeps it as
 * IPropertyAccess, so the constructor and the BaseHmiObject setter update both. Color and font
 * getters pass stored values through the base's GetNearestColor and GetNearestFont. The EdgeStyle,
 * Flashing and Mode getters check the stored value with their _IsValid methods and fall back to
 * the base's default value; the other _IsValid methods only repeat RangeAttribute bounds. The
 * static GetTargetType registers the target type name once and then resolves it, and the events
 * have empty accessors, so only their attributes carry meaning.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Siemens.Welrator.Hmi.Utah.Common.Base;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
	using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
	using Siemens.Welrator.Hmi.Utah.DesignTimeAdapter;
	using FontStyleRangeAttribute = Siemens.Welrator.Hmi.Utah.GraphX.FontStyleRangeAttribute;
	
	/// <summary>Represents the proxy class for HMI Switch in order to compose it with CLR properties and events.</summary>
	[AnimationAppearanceForeColorAttribute(new String[] { "ForeColor" })]
	[AnimationAppearanceBackColorAttribute(new String[] { "BackColor" })]
	 
	[System.ComponentModel.DesignerCategory("None")]
	[FontPropertyNameAttribute(FontPropertyName = "Font")]
	[ColorPropertyNamesAttribute(Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_TextColor = "ForeColor", Pipette_BorderColor = "BorderColor", Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth")]
	
	[AnimationAppearanceFlashingAttribute(new String[] { "Flashing" })]
	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewSwitchDesigner))]
	[DefaultEventListAttribute("Changed")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Switch : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// Static, so every instance and every call of GetTargetType share it. It starts true,
		// GetTargetType sets it to false after its first successful registration, and nothing in
		// this class sets it back. From then on, calls in the same process skip RegisterType and
		// only resolve.
		private static bool IsNotRegistered = true;
		// Second reference to the wrapped object, typed as IPropertyAccess so that every setter
		// below can write through its string indexer. Reads go through the base class and
		// GetIndexedValue instead. This field and base.BaseHmiObject must refer to the same
		// object, or writes would land on a different object than reads come from.
		private IPropertyAccess baseHmiObject;
		
		/// <summary>Constructor.</summary>
		/// <param name="BaseHmiObject">Generated design time adapter object</param>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Switch(IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject) 
		{
			// The base constructor has already received the same argument cast to HmiScreenItem.
			// An argument that is not such a screen item makes that explicit cast throw
			// InvalidCastException before this line runs. A null argument passes both casts as far
			// as the language goes and leaves this field null.
			baseHmiObject = BaseHmiObject;
		}
		
		/// <summary>Gets or sets the specific HmiObject exposed by this proxy class.</summary>
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject 
		{
			// Swapping the wrapped object has to update both references. Otherwise getters, which
			// read through the base, and setters, which write through the field, would reach
			// different objects.
			set 
			{
				// Hands the new object to the base class, which is where GetIndexedValue and the
				// getters of this class take their values from.
				base.BaseHmiObject = value;
				// The as cast yields null instead of throwing when the object does not implement
				// IPropertyAccess. Every setter in this class indexes this field, so an assigned
				// object needs to implement IPropertyAccess for the setters to work.
				baseHmiObject = value as IPropertyAccess;
			}
	
			get
			{
				// Returns the base's reference, not the field. After the setter has run, both
				// refer to the same object, seen through different types.
				return base.BaseHmiObject;
			}
		}
		
		/// <summary>Overridden method to create a specific device proxy of this class.</summary>
		/// <param name="hmiObject">The HmiObject to be exposed by the created proxy class.</param>
		/// <returns>Created object of this class</returns>
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			// Factory reached through the base proxy type, so callers holding only an IHmiObject
			// can get a proxy of this class. The explicit cast to IPropertyAccess throws
			// InvalidCastException for an object that does not implement it. The constructor then
			// casts the same object to HmiScreenItem, so the object must satisfy both types.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Switch((IPropertyAccess)hmiObject);
		}
		
		/// <summary>This methods registers the Type that is exposed by its corresponding Device Proxy.</summary>
		/// <returns>Returns the registered specific type.</returns>
		public static Type GetTargetType()
		{
			// Only the first call registers. It pairs the full target type name with a second name
			// string, and later calls go straight to Resolve.
			if (IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Switch", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
			    // The flag is cleared only after RegisterType returns. If RegisterType throws, the
			    // flag stays true and the next call tries to register again.
			    IsNotRegistered = false;
			}
			// Resolve runs on every call, whether the name was registered just now or earlier. The
			// name passed here must match the registered name character for character. What comes
			// back for a name the resolver cannot map is up to TypeResolver.
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Switch");
		}
		
		/// <summary>Gets a value indicating whether all tag data types are allowed to be set to a variable binding of the corresponding proxy.False indicates that only the datatype allowed by the property is permitted</summary>
		public static bool AllTagTypesAllowed { get { return false; } }

		 /// <summary>Gets or sets the color to use for the area above the high limit.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("Limits")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color AboveUpperLimitColor
		{
			// Reads the value stored under the key and unboxes it to Color; a null or non-Color
			// value would make that cast throw. The result is then passed through the base's
			// GetNearestColor before it is returned. The designer default for this property is
			// Red.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("AboveUpperLimitColor", typeof(System.Drawing.Color))); }
			// Writes the color exactly as given under the same key, with no range or palette
			// check. The key string here must match the getter's key character for character, or a
			// write and the following read would address different entries.
			set { baseHmiObject["AboveUpperLimitColor"] = value; }
		}

		 /// <summary>Gets or sets whether automatically context conform border color is used.</summary>
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[System.ComponentModel.Browsable(false)]
		public bool AdjustBorder3DWithStyle
		{
			// Hidden from the property grid by Browsable(false) but still readable and writable
			// from code. The unboxing cast needs a boxed bool under this key; null would throw
			// NullReferenceException and another type InvalidCastException.
			get { return (bool)this.GetIndexedValue("AdjustBorder3DWithStyle", typeof(bool)); }
			set { baseHmiObject["AdjustBorder3DWithStyle"] = value; }
		}

		 /// <summary>Gets or sets the administration object.</summary>
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Security")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
		{
			// The as cast returns null both when nothing usable is stored and when the stored
			// value is of another type. Callers therefore see null rather than an exception. No
			// check is made here beyond that cast.
			get { return this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle; }
			// A null handle is written as given; the proxy adds no validation of its own.
			set { baseHmiObject["Authorization"] = value; }
		}

		 /// <summary>Gets or sets the background color of the switch.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xE3E3E3")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BackColor
		{
			// The class-level pipette attribute names BackColor as its background color property,
			// and the animation back-color attribute does too. Those references are plain strings,
			// so renaming this property would leave them pointing at nothing.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackColor"] = value; }
		}

		 /// <summary>Gets or sets the flashing background color No. 0.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Lime")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color BackFlashingColorOff
		{
			// One of two hidden background flashing colors; this one defaults to Lime. Like every
			// color getter here, it unboxes the stored value and returns it through
			// GetNearestColor.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackFlashingColorOff", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackFlashingColorOff"] = value; }
		}

		 /// <summary>Gets or sets the flashing background color No. 1.</summary>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Aqua")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color BackFlashingColorOn
		{
			// The second background flashing color, with a designer default of Aqua. Its key is
			// separate from BackFlashingColorOff, and the proxy does not relate the two values.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackFlashingColorOn", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BackFlashingColorOn"] = value; }
		}

		 /// <summary>Gets or sets whether flashing the backcolor is enabled.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool BackFlashingEnabled
		{
			// Stored under its own key, independently of the Flashing property. The proxy does not
			// tie the two together in either direction.
			get { return (bool)this.GetIndexedValue("BackFlashingEnabled", typeof(bool)); }
			set { baseHmiObject["BackFlashingEnabled"] = value; }
		}

		 /// <summary>Gets or sets the flashing rate of the background color.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BackFlashingRate
		{
			// The stored value is unboxed to FlashingRate without any range check. An undefined
			// numeric value of the enum therefore comes back unchanged, unlike the three enum
			// getters in this class that validate.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)this.GetIndexedValue("BackFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)); }
			set { baseHmiObject["BackFlashingRate"] = value; }
		}

		 /// <summary>Gets or sets the color to use for the range between the upper and lower limit.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Yellow")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("Limits")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BelowLowerLimitColor
		{
			// Shares the Limits category with AboveUpperLimitColor, and its designer default is
			// Yellow. Reads and writes follow the same color path as the other color properties.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BelowLowerLimitColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BelowLowerLimitColor"] = value; }
		}

		 /// <summary>Gets or sets the background color of the border of the switch when a window style is set.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BorderBackColor
		{
			// The class-level pipette attribute names this as its border background color.
			// Renaming the property would break that string reference.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderBackColor"] = value; }
		}

		 /// <summary>Gets or sets the bright part of the 3-D border color of the switch if it is a 3d border.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Gray")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("AppearancePlus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BorderBrightColor3D
		{
			// Bright part of the 3-D border, with a designer default of Gray. Its counterpart,
			// BorderShadeColor3D, defaults to White. Both are hidden from the grid.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderBrightColor3D", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderBrightColor3D"] = value; }
		}

		 /// <summary>Gets or sets the border color of the switch.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color BorderColor
		{
			// The class-level pipette attribute names this as its border color, so the property
			// name is referenced by string elsewhere in the class.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderColor"] = value; }
		}

		 /// <summary>Gets or sets the border color of flash color No. 0.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Aqua")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BorderFlashingColorOff
		{
			// Border flashing color with a designer default of Aqua. It is read back through
			// GetNearestColor like the other colors.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderFlashingColorOff"] = value; }
		}

		 /// <summary>Gets or sets the border color of flash color No. 1.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color BorderFlashingColorOn
		{
			// Border flashing color with a designer default of Red. It is stored under its own
			// key, separate from BorderFlashingColorOff.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderFlashingColorOn"] = value; }
		}

		 /// <summary>Gets or sets whether flashing the border color is enabled.</summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		public bool BorderFlashingEnabled
		{
			// Flag stored under its own key; nothing in this proxy links it to Flashing or to
			// BorderFlashingRate.
			get { return (bool)this.GetIndexedValue("BorderFlashingEnabled", typeof(bool)); }
			set { baseHmiObject["BorderFlashingEnabled"] = value; }
		}

		 /// <summary>Gets or sets the flashing rate of the border color.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BorderFlashingRate
		{
			// Unboxed to FlashingRate with no range check, so any stored value of the enum's type
			// is returned as it is.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)this.GetIndexedValue("BorderFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)); }
			set { baseHmiObject["BorderFlashingRate"] = value; }
		}

		 /// <summary>Gets or sets the dark part of the 3-D border color of the switch if it is a 3d border.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("AppearancePlus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BorderShadeColor3D
		{
			// Dark part of the 3-D border, with a designer default of White. It is hidden from the
			// grid and returned through GetNearestColor.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BorderShadeColor3D", typeof(System.Drawing.Color))); }
			set { baseHmiObject["BorderShadeColor3D"] = value; }
		}

		 /// <summary>Gets or sets whether to change the border to create a 3-D effect when the switch is clicked.</summary>
		[System.ComponentModel.Category("AppearancePlus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[System.ComponentModel.Browsable(true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		public bool BorderStyle3D
		{
			// One of the few appearance flags left visible in the grid (Browsable true), with a
			// designer default of True. It is read by unboxing a stored bool.
			get { return (bool)this.GetIndexedValue("BorderStyle3D", typeof(bool)); }
			set { baseHmiObject["BorderStyle3D"] = value; }
		}

		 /// <summary>Gets or sets the width of the border as a windows style border.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RangeAttribute(MinValue = 1, MaxValue = 30)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		public int BorderWidth
		{
			// The getter does not call BorderWidth_IsValid. A stored value outside 1..30 is
			// returned unchanged, so callers that need the range must check it themselves.
			get { return (int)this.GetIndexedValue("BorderWidth", typeof(int)); }
			// The setter also writes any int without calling BorderWidth_IsValid, so out-of-range
			// values can be stored through this proxy.
			set { baseHmiObject["BorderWidth"] = value; }
		}

		// Repeats the RangeAttribute bounds of BorderWidth, so the two must be changed together.
		// Worked numbers: 1 and 30 return true, while 0 and 31 return false.
		public bool BorderWidth_IsValid (int currentValue)
		{
			return (currentValue >= 1 && currentValue <= 30);
		}

		 /// <summary>Gets or sets the width of the border in pixels.</summary>
		[RangeAttribute(MinValue = 0, MaxValue = 30)]
		[System.ComponentModel.DefaultValue(typeof(int), "2")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		public int BorderWidth3D
		{
			// Neither accessor checks the range. A stored 31 or -1 is returned and written exactly
			// as given.
			get { return (int)this.GetIndexedValue("BorderWidth3D", typeof(int)); }
			set { baseHmiObject["BorderWidth3D"] = value; }
		}

		// Same upper bound as BorderWidth_IsValid, but the lower bound is 0, so a 3-D border width
		// of 0 passes where a BorderWidth of 0 does not. Worked numbers: 0 and 30 pass, -1 and 31
		// fail.
		public bool BorderWidth3D_IsValid (int currentValue)
		{
			return (currentValue >= 0 && currentValue <= 30);
		}

		 /// <summary>Gets whether the screen item can be deleted by the user at runtime.</summary>
		public bool CanBeDeleted
		{
			// Read-only: there is no setter, so this proxy never writes the CanBeDeleted key and
			// only reports what the wrapped object holds.
			get { return (bool)this.GetIndexedValue("CanBeDeleted", typeof(bool)); }
		}

		 /// <summary>Gets whether the screen item can be added to a group of screen items.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		public bool CanBeGrouped
		{
			// Also read-only and hidden from the grid, with a designer default of true. The
			// unboxing cast requires a boxed bool.
			get { return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool)); }
		}

		 /// <summary>Gets or sets the color of the text in the caption.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		public System.Drawing.Color CaptionColor
		{
			// Caption text color, with a designer default of Black. It is hidden from the grid and
			// takes the usual color path through GetNearestColor.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("CaptionColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["CaptionColor"] = value; }
		}

		 /// <summary>Gets or sets the caption font.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,16px")]
		[FontStyleRange(System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Italic|System.Drawing.FontStyle.Underline)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Text")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		public System.Drawing.Font CaptionFont
		{
			// The as cast turns a missing or non-Font value into null, and that null is still
			// passed to GetNearestFont. What the getter then returns for null is decided by the
			// base. The designer default string is "Tahoma,16px".
			get { return base.GetNearestFont(this.GetIndexedValue("CaptionFont", typeof(System.Drawing.Font)) as System.Drawing.Font); }
			set { baseHmiObject["CaptionFont"] = value; }
		}

		 /// <summary>Gets or sets the text of the caption.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(string), "Switch")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("General")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectPropertiesAttribute(FontPropertyName = "CaptionFont")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "ScreenTC_Screen01")]
		public string CaptionText
		{
			// TextObjectPropertiesAttribute refers to CaptionFont by name as a string. Renaming
			// CaptionFont requires updating that string here. The getter returns null when the
			// stored value is not a string.
			get { return this.GetIndexedValue("CaptionText", typeof(string)) as string; }
			set { baseHmiObject["CaptionText"] = value; }
		}

		 /// <summary>Gets or sets the corner style of the item.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Round")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle CornerStyle
		{
			// Unboxed to CornerStyle with no validation. The designer default is Round.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)this.GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)); }
			set { baseHmiObject["CornerStyle"] = value; }
		}

		 /// <summary>Gets or sets when flat SwitchStyle is active whether to draw  frame inside the item or at the edges of it.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool DrawInsideFrame
		{
			// Hidden flag with a designer default of True. It is read by unboxing a stored bool.
			get { return (bool)this.GetIndexedValue("DrawInsideFrame", typeof(bool)); }
			set { baseHmiObject["DrawInsideFrame"] = value; }
		}

		 /// <summary>Gets or sets whether to draw a stylish (soft) Switch by changing its appearance at runtime.</summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "False")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public bool DrawStylishButton
		{
			// Unlike most properties in this class, it carries no PropertyChangedEventAttribute
			// and no SupportedDynamicTypesAttribute. It is read and written through the same
			// indexed path as the others.
			get { return (bool)this.GetIndexedValue("DrawStylishButton", typeof(bool)); }
			set { baseHmiObject["DrawStylishButton"] = value; }
		}

		 /// <summary>Gets or sets the edge style for a new shape.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[RangeAttribute(new object[] { (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(-1), Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid })]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle
		{
			get
			{
				// Reads the raw stored edge style, which is unboxed before any validation runs. A
				// non-LineStyle value throws here, before the fallback can apply.
				Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
				// Starts at the enum's default value and is filled only when the default lookup
				// actually runs.
				Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
				// Worked cases: a stored Solid, or the raw value -1, passes and is returned as it
				// is. Any other value enters the fallback below.
				if (!EdgeStyle_IsValid(currentValue))
				{
					// Asks the base for the default value of this key. The out result reports how
					// that lookup went.
					object defaultValue = base.GetDefaultValue("EdgeStyle", out result);
					// Only result code 2 blocks the fallback. In that case the invalid stored
					// value is returned unchanged, so callers can still see a value that
					// EdgeStyle_IsValid rejects.
					if (result != (Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults)2)
					{
						// The default is unboxed to LineStyle, so the base has to return a boxed
						// LineStyle for this key, or this cast throws.
						currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)defaultValue;
					}
				}
				return currentValue;
			}
			// Writes any LineStyle, valid or not. Correction happens only on read, so the stored
			// value itself stays as written.
			set { baseHmiObject["EdgeStyle"] = value; }
		}

		// Accepts exactly two values, mirroring the RangeAttribute list on EdgeStyle. The
		// comparison with -1 is made on the int value because -1 is given as a number rather than
		// a named member. Worked numbers: -1 and Solid return true; anything else returns false.
		public bool EdgeStyle_IsValid (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			return ((int)currentValue == -1 || currentValue == Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid);
		}

		 /// <summary>Gets or sets whether the switch is enabled or disabled.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Security")]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		public bool Enabled
		{
			// The designer default is True. This is one of the few properties carrying
			// SupportedDynamicTypes value 8, along with BackColor, Left, Top, Flashing and
			// Visible.
			get { return (bool)this.GetIndexedValue("Enabled", typeof(bool)); }
			set { baseHmiObject["Enabled"] = value; }
		}

		 /// <summary>Gets or sets whether middle- and bottom-aligned switches are automatically expanded to the size of the largest aligned switch.</summary>
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		public bool FitToLargest
		{
			// Carries RefreshProperties.Repaint, so a property grid redraws after a change. The
			// accessors themselves only read and write the bool.
			get { return (bool)this.GetIndexedValue("FitToLargest", typeof(bool)); }
			set { baseHmiObject["FitToLargest"] = value; }
		}

		 /// <summary>Gets or sets how the switch flashes.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
		[RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None })]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("Flashing")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
		{
			get
			{
				// Same read-validate-fallback pattern as EdgeStyle. The raw stored value is
				// unboxed first, so a value of another type throws before validation.
				Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
				Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
				// Worked cases: a stored None passes. Every other FlashingType value goes to the
				// default lookup, so unless that lookup reports code 2, the getter returns the
				// looked-up default.
				if (!Flashing_IsValid(currentValue))
				{
					// The lookup uses the key "Flashing"; the result code decides whether the
					// default replaces the stored value.
					object defaultValue = base.GetDefaultValue("Flashing", out result);
					if (result != (Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults)2)
					{
						// The default is unboxed to FlashingType, so it must be stored as that
						// enum type.
						currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)defaultValue;
					}
				}
				return currentValue;
			}
			// Any FlashingType can be written. Only reads are corrected toward None.
			set { baseHmiObject["Flashing"] = value; }
		}

		public bool Flashing_IsValid (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
		{
			// Accepts only None, matching the single-entry RangeAttribute on Flashing, so every
			// other member is treated as invalid.
			return (currentValue == Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None);
		}

		 /// <summary>Gets or sets the base color of the focus rectangle.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("AppearancePlus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color FocusColor
		{
			// Visible in the grid under AppearancePlus, with a designer default of Black. Reads go
			// through GetNearestColor.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("FocusColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["FocusColor"] = value; }
		}

		 /// <summary>The font to display the text represented by the TextProperty.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,16px")]
		[FontStyleRange(System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Italic|System.Drawing.FontStyle.Underline)]
		[System.ComponentModel.Category("UTAH_Text")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		public System.Drawing.Font Font
		{
			// Named by the class-level FontPropertyNameAttribute and by the
			// TextObjectPropertiesAttribute on TextOn and TextOff, all as strings. Renaming it
			// requires updating those strings. Null or non-Font values reach GetNearestFont as
			// null.
			get { return base.GetNearestFont(this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font); }
			set { baseHmiObject["Font"] = value; }
		}

		 /// <summary>Gets or sets the color of the text.</summary>
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color ForeColor
		{
			// The class-level pipette attribute names this as its text color, and the animation
			// fore-color attribute names it too. The designer default is Black.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ForeColor", typeof(System.Drawing.Color))); }
			set { baseHmiObject["ForeColor"] = value; }
		}

		 /// <summary>Gets or sets the height of the switch.</summary>
		[RangeAttribute(MinValue = 0, MaxValue = 5000)]
		[System.ComponentModel.DefaultValue(typeof(int), "80")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		public int Height
		{
			// The designer default is 80, which matches the 80,80 default of Size. Neither
			// accessor calls Height_IsValid.
			get { return (int)this.GetIndexedValue("Height", typeof(int)); }
			set { baseHmiObject["Height"] = value; }
		}

		// Repeats the RangeAttribute bounds of Height. Worked numbers: 0 and 5000 pass; -1 and
		// 5001 fail.
		public bool Height_IsValid (int currentValue)
		{
			return (currentValue >= 0 && currentValue <= 5000);
		}

		 /// <summary>Gets or sets the help text displayed for the switch.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(string), "")]
		[System.ComponentModel.Description("Help text")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.MaxTextLengthAttribute(MaxTextLength = 320)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectPropertiesAttribute(WordWrap = true)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "InfoHelpTC_Screen01")]
		public string HelpText
		{
			// MaxTextLengthAttribute gives 320, but neither accessor enforces it. A longer string
			// is written and read back as given; a non-string value reads as null.
			get { return this.GetIndexedValue("HelpText", typeof(string)) as string; }
			set { baseHmiObject["HelpText"] = value; }
		}

		 /// <summary>Gets or sets the horizontal position alignment of the text within the labels text area.</summary>
		[System.ComponentModel.Category("UTAH_Text")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Center")]
		public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment HorizontalAlignment
		{
			// Unboxed to this namespace's HorizontalAlignment enum, not to the Windows Forms type
			// of the same name. The designer default is Center.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)this.GetIndexedValue("HorizontalAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)); }
			set { baseHmiObject["HorizontalAlignment"] = value; }
		}

		 /// <summary>Gets or sets the keyboard hotkey to focus the Switch.</summary>
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIHotKeyTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[Siemens.Welrator.Hmi.Utah.GraphX.Design.Services.HotkeyPropertyAttribute]
		[System.ComponentModel.Browsable(false)]
		public int HotKey
		{
			// Stored as a plain int with a designer default of 0. It is converted for display by
			// the type converter named in its attributes.
			get { return (int)this.GetIndexedValue("HotKey", typeof(int)); }
			set { baseHmiObject["HotKey"] = value; }
		}

		 /// <summary>Gets or sets the off color of the inner part of the background of the switch.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color InnerBackColorOff
		{
			// Inner background color for the off state, with a designer default of White. It takes
			// the usual color path.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InnerBackColorOff", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InnerBackColorOff"] = value; }
		}

		 /// <summary>Gets or sets the on color of the inner part of the background of the switch.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
		public System.Drawing.Color InnerBackColorOn
		{
			// Inner background color for the on state, also defaulting to White, and stored under
			// its own key.
			get { return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("InnerBackColorOn", typeof(System.Drawing.Color))); }
			set { baseHmiObject["InnerBackColorOn"] = value; }
		}

		 /// <summary>Gets whether the switch can be resized.</summary>
		public bool IsSizeable
		{
			// Read-only. This proxy never writes IsSizeable, so the value comes only from the
			// wrapped object.
			get { return (bool)this.GetIndexedValue("IsSizeable", typeof(bool)); }
		}

		 /// <summary>Gets or sets the layer of the switch.</summary>
		[RangeAttribute(MinValue = 0, MaxValue = 31)]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("UTAH_Misc")]
		public int Layer
		{
			// Its type converter and editor are named by assembly-qualified strings, not by
			// typeof. A renamed type therefore fails only when those strings are resolved, not at
			// compile time.
			get { return (int)this.GetIndexedValue("Layer", typeof(int)); }
			set { baseHmiObject["Layer"] = value; }
		}

		// Allows 32 layers. Worked numbers: 0 and 31 pass; 32 fails. The designer default of 1
		// lies inside the range.
		public bool Layer_IsValid (int currentValue)
		{
			return (currentValue >= 0 && currentValue <= 31);
		}

		 /// <summary>Gets or sets the X-coordinate of the left edge of the switch.</summary>
		[RangeAttribute(MinValue = -32767, MaxValue = 32767)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		public int Left
		{
			// Neither accessor checks the range. A Left of 40000 would be written and read back
			// unchanged.
			get { return (int)this.GetIndexedValue("Left", typeof(int)); }
			set { baseHmiObject["Left"] = value; }
		}

		// The range is symmetric, so -32768, which fits in a 16-bit signed value, still fails.
		// Worked numbers: -32767 and 32767 pass; -32768 and 32768 fail.
		public bool Left_IsValid (int currentValue)
		{
			return (currentValue >= -32767 && currentValue <= 32767);
		}

		 /// <summary>Gets or sets the linePoints end shape style.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("UTAH_Appearance")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle
		{
			// Unboxed to LineEndShapeStyle without a check. The designer default is Round.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)this.GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)); }
			set { baseHmiObject["LineEndShapeStyle"] = value; }
		}

		 /// <summary>Gets or sets the coordinates of the upper-left corner of the ProcessScreenItem relative to the upper-left corner of its output.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		public System.Drawing.Point Location
		{
			// Stored under its own key. This proxy writes only "Location" and does nothing to keep
			// Left and Top in step with it.
			get { return (System.Drawing.Point)this.GetIndexedValue("Location", typeof(System.Drawing.Point)); }
			set { baseHmiObject["Location"] = value; }
		}

		 /// <summary>Gets or sets the type of the switch.</summary>
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.SwitchType), "TextSwitchButton")]
		[RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.SwitchType.BasicSwitch, Siemens.Welrator.Hmi.Utah.GraphX.SwitchType.TextSwitchButton })]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
		public Siemens.Welrator.Hmi.Utah.GraphX.SwitchType Mode
		{
			get
			{
				// Reads and unboxes the raw mode first. A value of another type throws here,
				// before the fallback can apply.
				Siemens.Welrator.Hmi.Utah.GraphX.SwitchType currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.SwitchType)this.GetIndexedValue("Mode", typeof(Siemens.Welrator.Hmi.Utah.GraphX.SwitchType));
				Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
				// Worked cases: BasicSwitch or TextSwitchButton is returned as stored. Any other
				// SwitchType value goes to the default lookup.
				if (!Mode_IsValid(currentValue))
				{
					object defaultValue = base.GetDefaultValue("Mode", out result);
					// As in the other validating getters, only result code 2 keeps the rejected
					// stored value.
					if (result != (Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults)2)
					{
						// The default is unboxed to SwitchType, so the base must hold it as that
						// enum type.
						currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.SwitchType)defaultValue;
					}
				}
				return currentValue;
			}
			// Writes any SwitchType. Values that Mode_IsValid rejects remain stored and are only
			// replaced on read.
			set { baseHmiObject["Mode"] = value; }
		}

		public bool Mode_IsValid (Siemens.Welrator.Hmi.Utah.GraphX.SwitchType currentValue)
		{
			// Accepts exactly the two members listed in Mode's RangeAttribute. Adding a mode means
			// changing both places.
			return (currentValue == Siemens.Welrator.Hmi.Utah.GraphX.SwitchType.BasicSwitch || currentValue == Siemens.Welrator.Hmi.Utah.GraphX.SwitchType.TextSwitchButton);
		}

		 /// <summary>StateDescription is a text presented for the MSAA - Accessibility object linked to this IScreenItem.</summary>
		public string MSAAText
		{
			// Has no attributes at all, so it carries no designer category or default value. It
			// reads as null when nothing usable is stored.
			get { return this.GetIndexedValue("MSAAText", typeof(string)) as string; }
			set { baseHmiObject["MSAAText"] = value; }
		}

		 /// <summary>Gets or sets the name of the switch.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("UTAH_Misc")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
		[CharacterRestrictionAttribute()]
		[System.ComponentModel.Browsable(true)]
		public string Name
		{
			// CharacterRestrictionAttribute marks it, but the setter writes any string, including
			// null, without a check.
			get { return this.GetIndexedValue("Name", typeof(string)) as string; }
			set { baseHmiObject["Name"] = value; }
		}

		 /// <summary>Gets or sets the on value of the switch.</summary>
		[RangeAttribute(MinValue = -2147483648, MaxValue = 2147483647)]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Category("General")]
		public int OnValue
		{
			// The designer default is 1, and the unboxing cast needs a boxed int under this key.
			get { return (int)this.GetIndexedValue("OnValue", typeof(int)); }
			set { baseHmiObject["OnValue"] = value; }
		}

		public bool OnValue_IsValid (int currentValue)
		{
			// The bounds are the limits of int, so this check is true for every possible argument.
			// Worked numbers: int.MinValue and int.MaxValue both pass.
			return (currentValue >= System.Int32.MinValue && currentValue <= System.Int32.MaxValue);
		}

		 /// <summary>Gets or sets the image of the switch when it is not active.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("Image")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIImageTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
		public System.Drawing.Image PictureOff
		{
			// The as cast returns null when no usable Image is stored. Its image editor is named
			// by an assembly-qualified string.
			get { return this.GetIndexedValue("PictureOff", typeof(System.Drawing.Image)) as System.Drawing.Image; }
			set { baseHmiObject["PictureOff"] = value; }
		}

		 /// <summary>Gets or sets the image of the switch.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("Image")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIImageTypeConverter))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
		public System.Drawing.Image PictureOn
		{
			// Same path as PictureOff, but under its own key "PictureOn".
			get { return this.GetIndexedValue("PictureOn", typeof(System.Drawing.Image)) as System.Drawing.Image; }
			set { baseHmiObject["PictureOn"] = value; }
		}

		 /// <summary>Introduces the value that will be acquired by the tag binding.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("General")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.DirectionAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections)0, "")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.AvailableDataTypeAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)1)]
		public object ProcessValue
		{
			// There is no cast at all, so whatever object is stored, including null, is returned
			// as it is. It is the only property typed as object, and its SupportedDynamicTypes
			// value is 1.
			get { return this.GetIndexedValue("ProcessValue", typeof(object)); }
			set { baseHmiObject["ProcessValue"] = value; }
		}

		 /// <summary>Gets or sets the size of the switch.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "80,80")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		public System.Drawing.Size Size
		{
			// Hidden, with a designer default of "80,80". It is stored under its own key, apart
			// from Width and Height, and the unboxing cast needs a boxed Size.
			get { return (System.Drawing.Size)this.GetIndexedValue("Size", typeof(System.Drawing.Size)); }
			set { baseHmiObject["Size"] = value; }
		}

		 /// <summary>Gets or sets the ox value indicating the direction of the switch.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Category("UTAH_Layout")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.SwitchDirection), "LeftToRight")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.SwitchDirection SwitchOrientation
		{
			// Unboxed to SwitchDirection with no validation. The designer default is LeftToRight.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.SwitchDirection)this.GetIndexedValue("SwitchOrientation", typeof(Siemens.Welrator.Hmi.Utah.GraphX.SwitchDirection)); }
			set { baseHmiObject["SwitchOrientation"] = value; }
		}

		 /// <summary>Gets or sets the position of the switch in the tab order.</summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.DefaultValue(typeof(int), "1")]
		[RangeAttribute(MinValue = -1, MaxValue = 32767)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		public int TabIndex
		{
			// Neither accessor checks the range. The designer default of 1 lies within it.
			get { return (int)this.GetIndexedValue("TabIndex", typeof(int)); }
			set { baseHmiObject["TabIndex"] = value; }
		}

		public bool TabIndex_IsValid (int currentValue)
		{
			// Worked numbers: -1 and 32767 pass; -2 and 32768 fail. The lower bound is the only
			// negative value this check accepts.
			return (currentValue >= -1 && currentValue <= 32767);
		}

		 /// <summary>Gets or sets the text displayed when the switch is off.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.DefaultValue(typeof(string), "0")]
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "ScreenTC_Screen01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectPropertiesAttribute(FontPropertyName = "Font")]
		public string TextOff
		{
			// The designer default is the string "0". TextObjectPropertiesAttribute ties this text
			// to the Font property by name.
			get { return this.GetIndexedValue("TextOff", typeof(string)) as string; }
			set { baseHmiObject["TextOff"] = value; }
		}

		 /// <summary>Gets or sets the text displayed when the switch is on.</summary>
		[System.ComponentModel.Category("General")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectPropertiesAttribute(FontPropertyName = "Font")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(string), "1")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "ScreenTC_Screen01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		public string TextOn
		{
			// The designer default is the string "1". It is read with an as cast, so a non-string
			// value gives null.
			get { return this.GetIndexedValue("TextOn", typeof(string)) as string; }
			set { baseHmiObject["TextOn"] = value; }
		}

		 /// <summary>Gets or sets the text orientation.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation), "Horizontal")]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation TextOrientation
		{
			// Unboxed to TextOrientation without a check. The designer default is Horizontal.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation)this.GetIndexedValue("TextOrientation", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation)); }
			set { baseHmiObject["TextOrientation"] = value; }
		}

		 /// <summary>Gets or sets the text, that is shown in a tooltip.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(string), "")]
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "InfoHelpTC_Screen02")]
		public string ToolTipText
		{
			// Hidden, with an empty designer default. Its text category string differs from that
			// of HelpText.
			get { return this.GetIndexedValue("ToolTipText", typeof(string)) as string; }
			set { baseHmiObject["ToolTipText"] = value; }
		}

		 /// <summary>Gets or sets the Y-coordinate of the upper edge of the switch.</summary>
		[RangeAttribute(MinValue = -32767, MaxValue = 32767)]
		[System.ComponentModel.DefaultValue(typeof(int), "0")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		public int Top
		{
			// Neither accessor checks the range. Top_IsValid holds the same bounds as
			// Left_IsValid.
			get { return (int)this.GetIndexedValue("Top", typeof(int)); }
			set { baseHmiObject["Top"] = value; }
		}

		public bool Top_IsValid (int currentValue)
		{
			// Worked numbers: -32767 and 32767 pass; -32768 and 32768 fail. The bounds match the
			// RangeAttribute above Top.
			return (currentValue >= -32767 && currentValue <= 32767);
		}

		 /// <summary>Gets or sets the vertical position alignment of the text within the labels text area.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
		[System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment), "Middle")]
		[System.ComponentModel.Category("UTAH_Text")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		public Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment VerticalAlignment
		{
			// Unboxed to this namespace's VerticalAlignment enum. The designer default is Middle.
			get { return (Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment)this.GetIndexedValue("VerticalAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment)); }
			set { baseHmiObject["VerticalAlignment"] = value; }
		}

		 /// <summary>Gets or sets whether the switch is visible on the screen.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)8)]
		[System.ComponentModel.Category("UTAH_Misc")]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.DefaultValue(typeof(bool), "true")]
		[System.ComponentModel.Browsable(false)]
		public bool Visible
		{
			// Hidden, with a designer default of true. Its editor is named by an
			// assembly-qualified string rather than by typeof.
			get { return (bool)this.GetIndexedValue("Visible", typeof(bool)); }
			set { baseHmiObject["Visible"] = value; }
		}

		 /// <summary>Gets or sets the width of the switch.</summary>
		[RangeAttribute(MinValue = 0, MaxValue = 5000)]
		[System.ComponentModel.DefaultValue(typeof(int), "80")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)0)]
		public int Width
		{
			// The designer default is 80. Neither accessor calls Width_IsValid.
			get { return (int)this.GetIndexedValue("Width", typeof(int)); }
			set { baseHmiObject["Width"] = value; }
		}

		public bool Width_IsValid (int currentValue)
		{
			// Same bounds as Height_IsValid. Worked numbers: 0 and 5000 pass; 5001 fails.
			return (currentValue >= 0 && currentValue <= 5000);
		}

		 /// <summary>Gets or sets a value indicating whether the switch verifies the use of visual styles.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Category("AppearancePlus")]
		[System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.DefaultValue(typeof(bool), "True")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
		[Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes)11)]
		public bool WindowsStyle
		{
			// Carries RefreshProperties.Repaint. The accessors only read and write the stored
			// bool.
			get { return (bool)this.GetIndexedValue("WindowsStyle", typeof(bool)); }
			set { baseHmiObject["WindowsStyle"] = value; }
		}

		 /// <summary>Called when the switch is activated.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(3)]
		public event System.EventHandler Activate
		{
			// Both accessors are empty, so a handler added here is neither stored nor ever raised.
			// The event exists for its ScriptEventAttribute number.
			add { }
			remove { }
		}
		 /// <summary>Occurs when the value of AV.ProcessValue changes when the input value goes out of limits.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(0)]
		public event System.EventHandler Change
		{
			// Empty accessors as well. Subscribing compiles and does nothing. The attribute number
			// here is 0.
			add { }
			remove { }
		}
		 /// <summary>Called when the switch is deactivated.</summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(4)]
		public event System.EventHandler Deactivate
		{
			// Another attribute-only event with number 4. Handlers are discarded.
			add { }
			remove { }
		}
		// SwitchOff has no summary. Its ScriptEventAttribute number is 2, and, like the other
		// events, it keeps no handlers.
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(2)]
		public event System.EventHandler SwitchOff
		{
			add { }
			remove { }
		}
		// SwitchOn carries ScriptEventAttribute number 1. Its empty accessors drop every handler.
		[Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(1)]
		public event System.EventHandler SwitchOn
		{
			add { }
			remove { }
		}
	}
}
