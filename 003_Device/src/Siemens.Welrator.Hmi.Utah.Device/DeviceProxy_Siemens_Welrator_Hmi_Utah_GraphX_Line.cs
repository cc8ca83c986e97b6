/*
 * Exposes a line screen item to design tools as typed properties, and most of them pass straight
 * through to an underlying HMI object by string key. Reads go through the inherited
 * GetIndexedValue with the expected type. Writes go directly to the IPropertyAccess indexer held
 * in the baseHmiObject field, so that field and the base class's object must refer to the same
 * instance; the constructor and the BaseHmiObject setter keep them in step. Each enumerated
 * property checks its stored value on every read with a matching _IsValid method and uses the base
 * class's default when the check fails. Attributes on the class and on each property give tooling
 * editors, categories, defaults and allowed ranges.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;
using Siemens.Welrator.Hmi.Utah.Common.DebugDiagnostics;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The AnimationAppearance and ColorPropertyNames attributes name BackColor, Color, Style and
	/// LineWidth by string, so renaming one of those properties means updating these strings as
	/// well. PropertiesInfoForReports takes three arrays of 15 entries each: names, types and
	/// default texts. The data lines them up by position, so entry 13 pairs "CornerStyle" with
	/// typeof(CornerStyle) and "Round". Adding or removing a name needs the same change at the same
	/// position in the other two arrays.
	/// </summary>
	[AnimationAppearanceBackColor("BackColor")]
	[AnimationAppearanceFlashing("Flashing")]
	[AnimationAppearanceForeColor("Color")]
	[ColorPropertyNames(Pipette_BorderBackColor="BackColor", Pipette_BorderColor="Color", Pipette_BorderStyle="Style", Pipette_BorderWidth="LineWidth")]
	[PropertiesInfoForReports(new string[] {"Visible", "Flashing", "ToolTipText", "RotationCenterLeft", "RotationCenterTop", "RotationAngle", "FlashingEnabled", "FlashingRate", "FlashingColorOn", "FlashingColorOff", "Enabled", "Authorization", "DrawInsideFrame", "CornerStyle", "TabIndex"}, new Type[] {typeof(bool), typeof(FlashingType), typeof(string), typeof(int), typeof(int), typeof(int), typeof(bool), typeof(FlashingRate), typeof(Color), typeof(Color), typeof(bool), typeof(string), typeof(bool), typeof(CornerStyle), typeof(int)}, new string[] {"true", "None", "", "", "", "", "false", "", "", "", "false", "", "true", "Round", "0"})]
	[Designer(typeof(ScreenItemViewLineDesigner))]
	[DesignerCategory("None")]
	[TypeConverter(typeof(InvisiblePropertyConverter))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Line : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
        // Constructors
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Line(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
		{
			// The base receives the argument cast to HmiScreenItem, so an argument of any other
			// type throws InvalidCastException before this line runs. The same reference is also
			// kept as IPropertyAccess because every setter in this class writes through that
			// field.
			baseHmiObject = BaseHmiObject;
		}

		// Properties
		public override IHmiObject BaseHmiObject {
			// Reads return whatever the base class holds; this class keeps no separate copy for
			// the getter.
			get { return base.BaseHmiObject; }
			set {
				// The base class is updated before the field. The two must name the same object
				// because getters read through the base while setters write through the field.
				base.BaseHmiObject = value;
				// The as cast yields null instead of throwing for an object that does not
				// implement IPropertyAccess, and every setter here would then throw
				// NullReferenceException.
				baseHmiObject = value as IPropertyAccess;
			}
		}

		// Builds a new proxy of this type around another object. The cast to IPropertyAccess here
		// and the cast to HmiScreenItem in the constructor must both succeed for the call to
		// return.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) { return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Line((IPropertyAccess)hmiObject); }
		// Registers the target type name on the first call only, then resolves that same name to a
		// Type on every call, including the first.
		public static Type GetTargetType() {
			// IsNotRegistered is static, so registration happens once for all instances, not once
			// per proxy.
			if (IsNotRegistered) {
				// The first argument is the exact string later given to Resolve. The second
				// matches the text after the comma in the type names used by the Layer property's
				// editor and converter attributes.
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Line", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
				// Cleared only after RegisterType returns, so if registration throws, the next
				// call attempts it again.
				IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Line");
		}
		public static bool AllTagTypesAllowed
		{
			get
			{
				// Fixed result: this proxy always reports false, whatever the underlying object
				// holds.
				return false;
			}
		}

        // As with the other value-typed properties, the getter unboxes whatever GetIndexedValue
        // returns straight to int. A null or a boxed value of another type therefore throws
        // instead of producing the DefaultValue listed here.
        [PropertyChangedEvent]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(typeof(int), "1")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public int ActualPointIndex
        {
        	get { return (int)GetIndexedValue("ActualPointIndex", typeof(int)); }
            // No range check is made on write; the value goes to the underlying object's indexer
            // as given.
            set { baseHmiObject["ActualPointIndex"] = value; }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(typeof(int), "10")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public int ActualPointLeft
        {
        	get { return (int)GetIndexedValue("ActualPointLeft", typeof(int)); }
            set { baseHmiObject["ActualPointLeft"] = value; }
        }

        // Same read and write pattern as ActualPointLeft. The key is a plain string that must
        // match exactly in both accessors.
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(typeof(int), "10")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public int ActualPointTop
        {
        	get { return (int)GetIndexedValue("ActualPointTop", typeof(int)); }
            set { baseHmiObject["ActualPointTop"] = value; }
        }

        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
        [Category("Security")]
        public HmiObjectHandle Authorization
        {
        	// Reference-typed properties use as instead of a cast, so a missing or differently
        	// typed stored value reads back as null rather than throwing.
        	get { return GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle; }
            set { baseHmiObject["Authorization"] = value; }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(Color), "White")]
        [PropertyChangedEvent]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        public Color BackColor
        {
        	get {
        		// The stored color is passed through the base class's GetNearestColor, so a caller
        		// reads that method's result, not necessarily the exact value the setter stored.
        		Color currentvalue = base.GetNearestColor((Color)GetIndexedValue("BackColor", typeof(Color)));
				return currentvalue;
		   }
        	
            // The setter stores the color unchanged; only reads go through GetNearestColor.
            set { baseHmiObject["BackColor"] = value; }
        }
        
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int BorderEndStyle
        {
        	// Read-only: there is no setter, so this value can only change through the underlying
        	// object.
        	get { return (int)GetIndexedValue("BorderEndStyle", typeof(int)); }
        }

        [DefaultValue(typeof(int), "0")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int BorderStyle
        {
        	// Read-only like BorderEndStyle; it is a plain int here, not an enum, so no validity
        	// fallback is applied on read.
        	get { return (int)GetIndexedValue("BorderStyle", typeof(int)); }
        }
        
        public System.Drawing.Rectangle BoundingRectangle
        {
        	// Read-only and under its own key "BoundingRectangle", separate from the writable
        	// "Bounds" key below.
        	get { return (System.Drawing.Rectangle)GetIndexedValue("BoundingRectangle", typeof(System.Drawing.Rectangle)); }
        }

        [Browsable(false)]
        public System.Drawing.Rectangle Bounds
        {
        	get { return (System.Drawing.Rectangle)GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle)); }
            // Written as a whole rectangle. The proxy does not itself update Left, Top, Width or
            // Height, which are read under their own keys.
            set { baseHmiObject["Bounds"] = value; }
        }
        
        public bool CanBeDeleted
        {
        	// Read-only flag read from the underlying object; nothing in this class sets it.
        	get { return (bool)GetIndexedValue("CanBeDeleted", typeof(bool)); }
        }
        
        [SupportedDynamicTypes]
        [DefaultValue(typeof(bool), "true")]
        [Browsable(false)]
        public bool CanBeGrouped
        {
        	// Read-only despite the DefaultValue attribute; the value comes only from the
        	// underlying object.
        	get { return (bool)GetIndexedValue("CanBeGrouped", typeof(bool)); }
        }

        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(Color), "Black")]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        public Color Color
        {
        	get {
        		// Same GetNearestColor step as BackColor. This is the property the class
        		// attributes name for the pipette border color and the fore color animation.
        		Color currentvalue = base.GetNearestColor((Color)GetIndexedValue("Color", typeof(Color)));
				return currentvalue;
		   }
        	
            set { baseHmiObject["Color"] = value; }
        }
        
        [DefaultValue(typeof(CornerStyle), "Round")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Range(CornerStyle.Round)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public CornerStyle CornerStyle
        {
            // Read, validate, fall back: this is the pattern every enum property here shares. The
            // stored value is checked with CornerStyle_IsValid, and the base class's default is
            // fetched only when that check fails. If the lookup reports PropertyResults.Error, the
            // invalid stored value is returned unchanged, so callers can still see an out-of-range
            // value.
            get {
				CornerStyle currentvalue = (CornerStyle)GetIndexedValue("CornerStyle", typeof(CornerStyle));
				PropertyResults results;
				if (!CornerStyle_IsValid(currentvalue))
				{
					// Example: a stored value other than Round fails the check, GetDefaultValue is
					// asked for "CornerStyle", and its result replaces the stored value unless the
					// lookup reported Error.
					object obj = base.GetDefaultValue("CornerStyle", out results);
					if(results != PropertyResults.Error)
						currentvalue = (CornerStyle)obj;
				}
				return currentvalue;
			}
            // The setter does not validate, so an invalid value can be stored and is only replaced
            // when read.
            set { baseHmiObject["CornerStyle"] = value; }
        }

		// Round is the only accepted value, matching the single-value Range attribute on the
		// property.
		public bool CornerStyle_IsValid(CornerStyle currentValue)
		{
			if(currentValue != CornerStyle.Round)
			{
				return false;
			}
			return true;
		}

        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [Range(true)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        public bool DrawInsideFrame
        {
        	// Plain cast read with no fallback, unlike the enum properties, so a stored false is
        	// returned as is.
        	get { return (bool)GetIndexedValue("DrawInsideFrame", typeof(bool)); }
            set { baseHmiObject["DrawInsideFrame"] = value; }
        }

		// Only true passes, matching Range(true) on the property.
		public bool DrawInsideFrame_IsValid(bool currentValue)
		{
			if(!currentValue)
			{
				return false;
			}
			return true;
		}

        [PropertyChangedEvent]
        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("Security")]
        public bool Enabled
        {
        	// Plain boolean pass-through; a stored value that is not a boxed bool throws on read.
        	get { return (bool)GetIndexedValue("Enabled", typeof(bool)); }
            set { baseHmiObject["Enabled"] = value; }
        }
        
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        public int EndLeft
        {
        	get { return (int)GetIndexedValue("EndLeft", typeof(int)); }
            set { baseHmiObject["EndLeft"] = value; }
        }

		// Accepts -32767 through 32767 inclusive, the same bounds as the Range attribute. -32768,
		// the smallest 16-bit value, is rejected.
		public bool EndLeft_IsValid(int currentValue)
		{
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [PropertyChangedEvent]
        [DefaultValue(typeof(LineEndStyle), "NoEnd")]
        [Range(LineEndStyle.NoEnd, LineEndStyle.Arrow)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public LineEndStyle EndStyle
        {
            // Same fallback pattern as CornerStyle, with EndStyle_IsValid deciding when the
            // default replaces the stored value.
            get {
				LineEndStyle currentvalue = (LineEndStyle)GetIndexedValue("EndStyle", typeof(LineEndStyle));
				PropertyResults results;
				if (!EndStyle_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("EndStyle", out results);
					if(results != PropertyResults.Error)
						currentvalue = (LineEndStyle)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["EndStyle"] = value; }
        }

		// The switch lists NoEnd and Arrow explicitly, so any other LineEndStyle member, or an
		// integer cast to the enum, returns false.
		public bool EndStyle_IsValid(LineEndStyle currentValue)
		{
			switch(currentValue)
			{
				case LineEndStyle.NoEnd:
				case LineEndStyle.Arrow:
					return true;
			}
			return false;
		}

        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int EndTop
        {
        	get { return (int)GetIndexedValue("EndTop", typeof(int)); }
            set { baseHmiObject["EndTop"] = value; }
        }

		// Same inclusive range as EndLeft: 32767 passes and 32768 fails.
		public bool EndTop_IsValid(int currentValue)
		{
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [Range(LineFillStyle.Transparent, LineFillStyle.Solid)]
        [DefaultValue(typeof(LineFillStyle), "Transparent")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public LineFillStyle FillStyle
        {
            get {
				// Uses the shared fallback: an invalid stored fill style is replaced by the
				// default unless that lookup reports Error.
				LineFillStyle currentvalue = (LineFillStyle)GetIndexedValue("FillStyle", typeof(LineFillStyle));
				PropertyResults results;
				if (!FillStyle_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("FillStyle", out results);
					if(results != PropertyResults.Error)
						currentvalue = (LineFillStyle)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["FillStyle"] = value; }
        }

		public bool FillStyle_IsValid(LineFillStyle currentValue)
		{
			// Written as two inequalities, so any value other than Transparent or Solid fails,
			// including one that lies between them in numeric order.
			if(currentValue != LineFillStyle.Transparent && currentValue != LineFillStyle.Solid)
			{
				return false;
			}
			return true;
		}

        [DefaultValue(typeof(FlashingType), "None")]
        [Range(FlashingType.None)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Script)]
        [Browsable(false)]
        [Category("Flashing")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public FlashingType Flashing
        {
            // Checked with Flashing_IsValid, which accepts only None, so any other stored flashing
            // type is replaced by the default whenever a default is available.
            get {
				FlashingType currentvalue = (FlashingType)GetIndexedValue("Flashing", typeof(FlashingType));
				PropertyResults results;
				if (!Flashing_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("Flashing", out results);
					if(results != PropertyResults.Error)
						currentvalue = (FlashingType)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["Flashing"] = value; }
        }

		// None is the only valid value, matching the single-value Range attribute.
		public bool Flashing_IsValid(FlashingType currentValue)
		{
			if(currentValue != FlashingType.None)
			{
				return false;
			}
			return true;
		}

        [Category("UTAH_Layout")]
        [DefaultValue(typeof(int), "30")]
        [Range(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [RefreshProperties(RefreshProperties.All)]
        public int Height
        {
        	// Unlike Left and Top, this key is limited to 0 through 5000 by Height_IsValid and the
        	// Range attribute.
        	get { return (int)GetIndexedValue("Height", typeof(int)); }
            set { baseHmiObject["Height"] = value; }
        }

		public bool Height_IsValid(int currentValue)
		{
			// Inclusive: 0 and 5000 pass, while -1 and 5001 fail.
			return currentValue >= 0 && currentValue <= 5000;
		}

        [Browsable(true)]
        [Range(MinValue = 0, MaxValue = 31)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [DefaultValue(typeof(int), "1")]
        [Category("UTAH_Misc")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
        	// Layer uses the editor and converter from the assembly named in GetTargetType's
        	// registration, given as type-name strings.
        	get { return (int)GetIndexedValue("Layer", typeof(int)); }
            set { baseHmiObject["Layer"] = value; }
        }

		public bool Layer_IsValid(int currentValue)
		{
			// 0 through 31 inclusive, giving 32 allowed layers; 32 fails.
			return currentValue >= 0 && currentValue <= 31;
		}

        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Script)]
        [Category("UTAH_Layout")]
        [RefreshProperties(RefreshProperties.All)]
        public int Left
        {
        	// Getter and setter use the key "Left", separate from the StartLeft and EndLeft keys
        	// of the line's two points.
        	get { return (int)GetIndexedValue("Left", typeof(int)); }
            set { baseHmiObject["Left"] = value; }
        }

		public bool Left_IsValid(int currentValue)
		{
			// Same -32767 to 32767 bounds as the other position checks.
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [DefaultValue(typeof(LineEndShapeStyle), "Round")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Range(LineEndShapeStyle.Round, LineEndShapeStyle.PartialShaded)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        public LineEndShapeStyle LineEndShapeStyle
        {
            get {
				// Same fallback pattern, validated by LineEndShapeStyle_IsValid.
				LineEndShapeStyle currentvalue = (LineEndShapeStyle)GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle));
				PropertyResults results;
				if (!LineEndShapeStyle_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("LineEndShapeStyle", out results);
					if(results != PropertyResults.Error)
						currentvalue = (LineEndShapeStyle)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["LineEndShapeStyle"] = value; }
        }

		// Only Round and PartialShaded are accepted; the switch falls through to false for every
		// other value.
		public bool LineEndShapeStyle_IsValid(LineEndShapeStyle currentValue)
		{
			switch(currentValue)
			{
				case LineEndShapeStyle.Round:
				case LineEndShapeStyle.PartialShaded:
					return true;
			}
			return false;
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(int), "1")]
        [Range(MinValue = 1, MaxValue = 30)]
        [PropertyChangedEvent]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int LineWidth
        {
        	// Pass-through read; the 1 to 30 bounds are checked only by LineWidth_IsValid, not
        	// here.
        	get { return (int)GetIndexedValue("LineWidth", typeof(int)); }
            set { baseHmiObject["LineWidth"] = value; }
        }

		public bool LineWidth_IsValid(int currentValue)
		{
			// 1 through 30 inclusive. A width of 0 is rejected, unlike Height and Width, where 0
			// passes.
			return currentValue >= 1 && currentValue <= 30;
		}
        
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        public System.Drawing.Point Location
        {
        	// Location is a separate key from Left and Top; this proxy reads and writes it without
        	// relating the two.
        	get { return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point)); }
            set { baseHmiObject["Location"] = value; }
        }

        [Category("UTAH_Misc")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [CharacterRestriction]
        [Browsable(true)]
        public string Name
        {
        	// Read with as, so a stored value that is not a string comes back as null.
        	get { return GetIndexedValue("Name", typeof(String)) as String; }
            set { baseHmiObject["Name"] = value; }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        [TypeConverter(typeof(PointsCollectionTypeConverter))]
        [NotCloned]
        public Siemens.Welrator.Hmi.Utah.GraphX.PointsCollection Points
        {
        	// Returns null when the stored value is missing or is not a PointsCollection.
        	get { return GetIndexedValue("Points", typeof(Siemens.Welrator.Hmi.Utah.GraphX.PointsCollection)) as Siemens.Welrator.Hmi.Utah.GraphX.PointsCollection; }
            set { baseHmiObject["Points"] = value; }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(2)]
        [PropertyChangedEvent]
        public int PointsCount
        {
        	// A constant 2 with no setter; it is not read from the underlying object or computed
        	// from Points.
        	get { return 2; }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        public int RotationAngle
        {
        	// Plain int pass-through with no range check on read or write.
        	get { return (int)GetIndexedValue("RotationAngle", typeof(int)); }
            set { baseHmiObject["RotationAngle"] = value; }
        }

        [Category("UTAH_Layout")]
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent]
        public int RotationCenterLeft
        {
        	// Stored under its own key; it does not change with Left or Top in this class.
        	get { return (int)GetIndexedValue("RotationCenterLeft", typeof(int)); }
            set { baseHmiObject["RotationCenterLeft"] = value; }
        }

        [Browsable(false)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(int), "0")]
        public int RotationCenterTop
        {
        	get { return (int)GetIndexedValue("RotationCenterTop", typeof(int)); }
            set { baseHmiObject["RotationCenterTop"] = value; }
        }

        [PropertyChangedEvent]
        [Browsable(false)]
        [DefaultValue(typeof(Size), "60,30")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public System.Drawing.Size Size
        {
        	// Unboxed straight to Size, so a null stored value throws rather than giving the 60,30
        	// default.
        	get { return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size)); }
            set { baseHmiObject["Size"] = value; }
        }
        [Range(MinValue = -32767, MaxValue = 32767)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Category("UTAH_Layout")]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public int StartLeft
        {
        	get { return (int)GetIndexedValue("StartLeft", typeof(int)); }
            // The line's start point is kept as two separate keys, StartLeft and StartTop, written
            // independently.
            set { baseHmiObject["StartLeft"] = value; }
        }

		public bool StartLeft_IsValid(int currentValue)
		{
			// Same inclusive bounds as EndLeft.
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(LineEndStyle), "NoEnd")]
        [Range(LineEndStyle.NoEnd, LineEndStyle.Arrow)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [Category("UTAH_Appearance")]
        public LineEndStyle StartStyle
        {
            // Validated by StartStyle_IsValid, which accepts the same two values as
            // EndStyle_IsValid. The two methods are separate, so editing one leaves the other
            // unchanged.
            get {
				LineEndStyle currentvalue = (LineEndStyle)GetIndexedValue("StartStyle", typeof(LineEndStyle));
				PropertyResults results;
				if (!StartStyle_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("StartStyle", out results);
					if(results != PropertyResults.Error)
						currentvalue = (LineEndStyle)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["StartStyle"] = value; }
        }

		// Only NoEnd and Arrow return true.
		public bool StartStyle_IsValid(LineEndStyle currentValue)
		{
			switch(currentValue)
			{
				case LineEndStyle.NoEnd:
				case LineEndStyle.Arrow:
					return true;
			}
			return false;
		}

        [Range(MinValue = -32767, MaxValue = 32767)]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int StartTop
        {
        	get { return (int)GetIndexedValue("StartTop", typeof(int)); }
            set { baseHmiObject["StartTop"] = value; }
        }

		public bool StartTop_IsValid(int currentValue)
		{
			// Same inclusive bounds as EndTop.
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(LineStyle), "Solid")]
        [Range(LineStyle.Solid, LineStyle.Dashed)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public LineStyle Style
        {
            // Same fallback pattern, checked by Style_IsValid. This is the property the class
            // attributes name for the pipette border style.
            get {
				LineStyle currentvalue = (LineStyle)GetIndexedValue("Style", typeof(LineStyle));
				PropertyResults results;
				if (!Style_IsValid(currentvalue))
				{
					object obj = base.GetDefaultValue("Style", out results);
					if(results != PropertyResults.Error)
						currentvalue = (LineStyle)obj;
				}
				return currentvalue;
			}
            set { baseHmiObject["Style"] = value; }
        }

		public bool Style_IsValid(LineStyle currentValue)
		{
			// Only Solid and Dashed pass; any other LineStyle value is rejected.
			if(currentValue != LineStyle.Solid && currentValue != LineStyle.Dashed)
			{
				return false;
			}
			return true;
        }

        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(int), "-1")]
        [Range(MinValue = -1, MaxValue = 32767)]
        [PropertyChangedEvent]
        public int TabIndex
        {
        	// Plain pass-through; a stored value outside -1 to 32767 is returned as is.
        	get { return (int)GetIndexedValue("TabIndex", typeof(int)); }
            set { baseHmiObject["TabIndex"] = value; }
        }

		public bool TabIndex_IsValid(int currentValue)
		{
			// -1 through 32767. The lower bound is -1, not 0, so the DefaultValue of -1 on the
			// property passes.
			return currentValue >= -1 && currentValue <= 32767;
		}

        [TextCategory(CategoryName="InfoHelpTC_Screen02")]
        [Browsable(false)]
        [Category("UTAH_Misc")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(string), "")]
        public string ToolTipText
        {
        	// Read with as, so a non-string stored value reads back as null rather than as the
        	// empty default.
        	get { return GetIndexedValue("ToolTipText", typeof(String)) as String; }
            set { baseHmiObject["ToolTipText"] = value; }
        }

        [DefaultValue(typeof(int), "0")]
        [Range(MinValue = -32767, MaxValue = 32767)] 
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Script)]
        [Category("UTAH_Layout")]
        [RefreshProperties(RefreshProperties.All)]
        public int Top
        {
        	get { return (int)GetIndexedValue("Top", typeof(int)); }
            // Writes go straight to the "Top" key without checking Top_IsValid.
            set { baseHmiObject["Top"] = value; }
        }

		public bool Top_IsValid(int currentValue)
		{
			// Same inclusive bounds as Left.
			return currentValue >= -32767 && currentValue <= 32767;
		}

        [Browsable(false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "true")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Script)]
        [Category("UTAH_Misc")]
        public bool Visible
        {
        	get { return (bool)GetIndexedValue("Visible", typeof(bool)); }
            // Plain boolean pass-through; a non-bool stored value throws on read.
            set { baseHmiObject["Visible"] = value; }
        }

        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(typeof(int), "60")]
        [Range(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Category("UTAH_Layout")]
        public int Width
        {
        	get { return (int)GetIndexedValue("Width", typeof(int)); }
            set { baseHmiObject["Width"] = value; }
        }

		public bool Width_IsValid(int currentValue)
		{
			// 0 through 5000 inclusive, the same bounds as Height_IsValid.
			return currentValue >= 0 && currentValue <= 5000;
		}
        
		// Holds the same object as the base's BaseHmiObject, viewed as IPropertyAccess. The
		// constructor and the BaseHmiObject setter assign it, and every setter writes through it.
		private IPropertyAccess baseHmiObject;
		// Static and shared by all instances. It stays true until GetTargetType completes its
		// first registration.
		private static bool IsNotRegistered = true;
	}
}
