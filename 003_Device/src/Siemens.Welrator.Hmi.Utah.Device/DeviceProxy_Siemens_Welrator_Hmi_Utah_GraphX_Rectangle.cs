/*
 * Exposes a rectangle screen item's settings as typed properties by reading and writing named
 * entries on a wrapped object. Each getter fetches its value by name through GetIndexedValue and
 * casts it. Color getters also pass the value through GetNearestColor. Each setter writes the
 * value under the same name into the IPropertyAccess indexer held in baseHmiObject. Four enum
 * getters check the stored value with an _IsValid predicate and fall back to the base class
 * default for that name when the check fails; the other predicates hold the same limits as the
 * Range attributes on their properties. GetTargetType registers the target type name on its first
 * call and resolves it on every call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;
    using System.Drawing.Design;

    // These attributes name properties of this class by string, so they do not follow a rename:
    // the pipette's border-style slot points at EdgeStyle, and animation binds back color to
    // BackColor and fore color to BorderColor. The report attribute takes three index-aligned
    // arrays of 20 entries each (name, type, default text), so the sixteenth entry pairs
    // RelativeFillLevel with int and "0"; adding a name means adding a type and a default at the
    // same position.
    [Designer(typeof(ScreenItemViewDesigner))]
    [AnimationAppearanceFlashing(new string[] { "Flashing" })]
    [AnimationAppearanceBackColor(new string[] { "BackColor" })]
    [AnimationAppearanceForeColor(new string[] { "BorderColor" })]
    [ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_BorderBackColor="BorderBackColor", Pipette_BorderColor="BorderColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth")]
    [PropertiesInfoForReports(new string[] { 
        "Visible", "BorderFlashingEnabled", "BorderFlashingRate", "BorderFlashingColorOn", "BorderFlashingColorOff", "BorderFlashingEnabled", "DrawInsideFrame", "Flashing", "FlashingColorOff", "FlashingColorOn", 
        "FlashingRate", "FlashingEnabled", "LineEndShapeStyle", "ToolTipText", "ShowFillLevel", "RelativeFillLevel", "Enabled", "Authorization", "CornerStyle", "TabIndex"
     }, new Type[] { 
        typeof(bool), typeof(bool), typeof(FlashingRate), typeof(Color), typeof(Color), typeof(bool), typeof(bool), typeof(FlashingType), typeof(Color), typeof(Color), 
        typeof(FlashingRate), typeof(bool), typeof(LineEndShapeStyle), typeof(string), typeof(bool), typeof(int), typeof(bool), typeof(string), typeof(CornerStyle), typeof(int)
     }, new string[] { 
        "true", "false", "", "", "", "false", "true", "None", "", "", 
        "", "", "Round", "", "false", "0", "false", "", "Round", "0"
     })]
    [TypeConverter(typeof(InvisiblePropertyConverter))]
    [DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Rectangle : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Fields
        private IPropertyAccess baseHmiObject;
        // Static, so it is shared by every instance: it is true until the first GetTargetType call
        // registers the target type, and false after that.
        private static bool IsNotRegistered = true;

        // Methods
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Rectangle(IPropertyAccess BaseHmiObject) : base((HmiScreenItem) BaseHmiObject)
        {
            // Kept beside the base class's copy because the setters need the IPropertyAccess
            // indexer. The cast in the base call throws InvalidCastException unless the object is
            // also an HmiScreenItem.
            this.baseHmiObject = BaseHmiObject;
        }

        // Builds a fresh proxy of this same type around another object; the cast throws
        // InvalidCastException when that object does not implement IPropertyAccess.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Rectangle((IPropertyAccess) hmiObject);
        }

        // The first call registers the target type name, paired with a second name, with
        // TypeResolver; every call then resolves that type name and returns the result.
        public static Type GetTargetType()
        {
            // Clearing the flag right after registering keeps later calls from registering the
            // same name again.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Rectangle", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Rectangle");
        }

        // Only two fill styles pass, the same pair as the Range attribute on BackFillStyle; the
        // BackFillStyle getter uses this check to decide when to swap in the default.
        public bool BackFillStyle_IsValid(FillStyle currentValue)
        {
            return ((currentValue == FillStyle.Pattern_38) || (currentValue == FillStyle.Solid));
        }

        // Accepts 1 through 30 inclusive, as the Range attribute on BorderWidth does: 1 and 30
        // pass, while 0 and 31 fail.
        public bool BorderWidth_IsValid(int currentValue)
        {
            return ((currentValue >= 1) && (currentValue <= 30));
        }

        // Exactly one corner style passes, as in Range(CornerStyle.TriangleLowerRight) on the
        // property; any other stored value makes the CornerStyle getter look up the default.
        public bool CornerStyle_IsValid(CornerStyle currentValue)
        {
            return (currentValue == CornerStyle.TriangleLowerRight);
        }

        // Returns its argument, so only true passes, in line with Range(true) on DrawInsideFrame.
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            return currentValue;
        }

        // Solid and Dotted pass; anything else makes the EdgeStyle getter look up the default.
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            return ((currentValue == LineStyle.Solid) || (currentValue == LineStyle.Dotted));
        }

        // Only FlashingType.None passes, so the Flashing getter replaces any other stored value
        // with the default when one is found.
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            return (currentValue == FlashingType.None);
        }

        // 0x1388 is 5000, so heights from 0 to 5000 pass; -1 and 5001 fail.
        public bool Height_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x1388));
        }

        // 0x7fff is 32767, so the accepted range is -32767 to 32767, symmetric about zero; -32768
        // fails.
        public bool Left_IsValid(int currentValue)
        {
            return ((currentValue >= -32767) && (currentValue <= 0x7fff));
        }

        // Accepts 0 to 100 inclusive, the bound given by the Range attribute on RelativeFillLevel.
        public bool RelativeFillLevel_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 100));
        }

        // Same 0 to 100 bound as the Range attribute on RoundCornerHeight.
        public bool RoundCornerHeight_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 100));
        }

        // Same 0 to 100 bound as the Range attribute on RoundCornerWidth.
        public bool RoundCornerWidth_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 100));
        }

        // Negates its argument, so only false passes, in line with Range(false) on ShowFillLevel.
        public bool ShowFillLevel_IsValid(bool currentValue)
        {
            return !currentValue;
        }

        // Same -32767 to 32767 range as Left_IsValid.
        public bool Top_IsValid(int currentValue)
        {
            return ((currentValue >= -32767) && (currentValue <= 0x7fff));
        }

        // Same 0 to 5000 range as Height_IsValid.
        public bool Width_IsValid(int currentValue)
        {
            return ((currentValue >= 0) && (currentValue <= 0x1388));
        }

        // Properties
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            // Updates the base class first, then the local field. The as-cast leaves the field
            // null when the new object does not implement IPropertyAccess, so every setter below
            // needs an object that does.
            set
            {
                base.BaseHmiObject = value;
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        // Static and constant: it always returns false.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return false;
            }
        }

        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Browsable(false), ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true), Category("Security"), SupportedDynamicTypes(SupportedDynamicTypes.None), PropertyChangedEvent]
        public HmiObjectHandle Authorization
        {
            get
            {
                // The as-cast yields null when the stored value is null or not an HmiObjectHandle,
                // where the value-type getters below throw on such a value.
                return (this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Authorization"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "White"), TypeConverter(typeof(ColorToRGBConverter)), Category("UTAH_Appearance"), PropertyChangedEvent]
        public Color BackColor
        {
            get
            {
                // The stored value is unboxed to Color, which throws if it is null or of another
                // type. The getter returns GetNearestColor's result rather than the stored color,
                // while the setter stores the color as given.
                return this.GetNearestColor((Color) this.GetIndexedValue("BackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        [DefaultValue(typeof(FillStyle), "Solid"), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), Category("UTAH_Appearance"), Range(FillStyle.Pattern_38, FillStyle.Solid)]
        public FillStyle BackFillStyle
        {
            get
            {
                // Reads the stored style. If BackFillStyle_IsValid rejects it, the getter asks the
                // base class for the property's default. That default replaces the stored value
                // unless the lookup reports Error_IndexNotFound, in which case the rejected value
                // is returned as is.
                FillStyle o = (FillStyle) this.GetIndexedValue("BackFillStyle", typeof(FillStyle));
                PropertyResults results;
                if (!this.BackFillStyle_IsValid(o))
                {
                    object obj2 = base.GetDefaultValue("BackFillStyle", out results);
                    if (results != PropertyResults.Error_IndexNotFound)
                    {
                        o = (FillStyle) obj2;
                    }
                }
                return o;
            }
            set
            {
                // Writes without validation, so a rejected style stays in storage and is only
                // replaced on read.
                this.baseHmiObject["BackFillStyle"] = value;
            }
        }

        [DefaultValue(typeof(Color), "White"), Browsable(false), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter)), SupportedDynamicTypes(SupportedDynamicTypes.None), PropertyChangedEvent]
        public Color BorderBackColor
        {
            get
            {
                // Same read path as BackColor: the value is unboxed to Color, then passed through
                // GetNearestColor.
                return this.GetNearestColor((Color) this.GetIndexedValue("BorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(Color), "Black"), PropertyChangedEvent, Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), TypeConverter(typeof(ColorToRGBConverter))]
        public Color BorderColor
        {
            get
            {
                return this.GetNearestColor((Color) this.GetIndexedValue("BorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        [Editor(typeof(UIColorEditor), typeof(UITypeEditor)), DefaultValue(typeof(Color), "Aqua"), TypeConverter(typeof(ColorToRGBConverter)), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), Browsable(false), Category("Flashing")]
        public Color BorderFlashingColorOff
        {
            get
            {
                // Flashing colors follow the same GetNearestColor read path as the other color
                // properties.
                return this.GetNearestColor((Color) this.GetIndexedValue("BorderFlashingColorOff", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOff"] = value;
            }
        }

        [DefaultValue(typeof(Color), "Red"), PropertyChangedEvent, Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("Flashing"), Browsable(false), TypeConverter(typeof(ColorToRGBConverter)), SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public Color BorderFlashingColorOn
        {
            get
            {
                return this.GetNearestColor((Color) this.GetIndexedValue("BorderFlashingColorOn", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOn"] = value;
            }
        }

        [DefaultValue(typeof(bool), "false"), Category("Flashing"), Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.None), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), PropertyChangedEvent]
        public bool BorderFlashingEnabled
        {
            get
            {
                // Unboxing to bool throws if the stored entry is null or of another type; non-enum
                // getters like this one apply no validation.
                return (bool) this.GetIndexedValue("BorderFlashingEnabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["BorderFlashingEnabled"] = value;
            }
        }

        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), TypeConverter(typeof(UIEnumTypeConverter)), SupportedDynamicTypes(SupportedDynamicTypes.None), Browsable(false), PropertyChangedEvent, DefaultValue(typeof(FlashingRate), "Medium"), Category("Flashing")]
        public FlashingRate BorderFlashingRate
        {
            get
            {
                return (FlashingRate) this.GetIndexedValue("BorderFlashingRate", typeof(FlashingRate));
            }
            set
            {
                this.baseHmiObject["BorderFlashingRate"] = value;
            }
        }

        // Read-only here because it has no setter. It is a separate entry from EdgeStyle, which is
        // the property the pipette attribute maps to border style.
        [SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(int), "0"), Category("UTAH_Appearance"), PropertyChangedEvent, Browsable(false)]
        public int BorderStyle
        {
            get
            {
                return (int) this.GetIndexedValue("BorderStyle", typeof(int));
            }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Category("UTAH_Appearance"), Range(MinValue = 1, MaxValue = 30), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(int), "1")]
        public int BorderWidth
        {
            get
            {
                return (int) this.GetIndexedValue("BorderWidth", typeof(int));
            }
            set
            {
                // Stored as given: this setter does not reject values outside 1 to 30.
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        // Bounds, Location, Size, Left, Top, Width and Height are each read and written under
        // their own name; this class does not keep them in step.
        [Browsable(false)]
        public System.Drawing.Rectangle Bounds
        {
            get
            {
                return (System.Drawing.Rectangle) this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        // Read-only, with no designer attributes; the value comes only from the wrapped object's
        // entry.
        public bool CanBeDeleted
        {
            get
            {
                return (bool) this.GetIndexedValue("CanBeDeleted", typeof(bool));
            }
        }

        // Read-only as well: the proxy exposes no way to change grouping.
        [Browsable(false), DefaultValue(typeof(bool), "true"), SupportedDynamicTypes]
        public bool CanBeGrouped
        {
            get
            {
                return (bool) this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }

        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.None), Category("UTAH_Appearance"), TypeConverter(typeof(UIEnumTypeConverter)), PropertyChangedEvent, DefaultValue(typeof(CornerStyle), "Pointed"), Browsable(false), Range(CornerStyle.TriangleLowerRight)]
        public CornerStyle CornerStyle
        {
            get
            {
                // Same validate-then-default pattern as BackFillStyle: any style other than
                // TriangleLowerRight is replaced by the base default for CornerStyle, unless that
                // lookup reports Error_IndexNotFound.
                CornerStyle o = (CornerStyle) this.GetIndexedValue("CornerStyle", typeof(CornerStyle));
                PropertyResults results;
                if (!this.CornerStyle_IsValid(o))
                {
                    object obj2 = base.GetDefaultValue("CornerStyle", out results);
                    if (results != PropertyResults.Error_IndexNotFound)
                    {
                        o = (CornerStyle) obj2;
                    }
                }
                return o;
            }
            set
            {
                this.baseHmiObject["CornerStyle"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None), PropertyChangedEvent, DefaultValue(typeof(bool), "True"), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), Browsable(false), Range(true)]
        public bool DrawInsideFrame
        {
            get
            {
                // Not validated on read, although DrawInsideFrame_IsValid and Range(true) accept
                // only true.
                return (bool) this.GetIndexedValue("DrawInsideFrame", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DrawInsideFrame"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(LineStyle), "Solid"), Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Range(LineStyle.Solid, LineStyle.Dotted), PropertyChangedEvent, TypeConverter(typeof(UIEnumTypeConverter)), Category("UTAH_Appearance")]
        public LineStyle EdgeStyle
        {
            get
            {
                // Any style other than Solid or Dotted is replaced by the base default for
                // EdgeStyle; if no default entry exists, the stored value is returned unchanged.
                LineStyle o = (LineStyle) this.GetIndexedValue("EdgeStyle", typeof(LineStyle));
                PropertyResults results;
                if (!this.EdgeStyle_IsValid(o))
                {
                    object obj2 = base.GetDefaultValue("EdgeStyle", out results);
                    if (results != PropertyResults.Error_IndexNotFound)
                    {
                        o = (LineStyle) obj2;
                    }
                }
                return o;
            }
            set
            {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }

        [Browsable(false), PropertyChangedEvent, Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Category("Security"), SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(bool), "True")]
        public bool Enabled
        {
            get
            {
                // Plain unboxed read with no validation or fallback.
                return (bool) this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        [TypeConverter(typeof(ColorToRGBConverter)), Editor(typeof(UIColorEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), DefaultValue(typeof(Color), "Lime"), SupportedDynamicTypes(SupportedDynamicTypes.None), PropertyChangedEvent, Browsable(false)]
        public Color FillPatternColor
        {
            get
            {
                // Same GetNearestColor read path as the other color properties.
                return this.GetNearestColor((Color) this.GetIndexedValue("FillPatternColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }

        [TypeConverter(typeof(UIEnumTypeConverter)), DefaultValue(typeof(FlashingType), "None"), SupportedDynamicTypes(SupportedDynamicTypes.Tag), PropertyChangedEvent, Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.Repaint), Category("Flashing"), Browsable(false), Range(FlashingType.None)]
        public FlashingType Flashing
        {
            get
            {
                // Any stored value other than None is replaced by the default for Flashing when
                // the lookup finds one. The property accepts tag binding, so the value read here
                // is the design-time setting.
                FlashingType o = (FlashingType) this.GetIndexedValue("Flashing", typeof(FlashingType));
                PropertyResults results;
                if (!this.Flashing_IsValid(o))
                {
                    object obj2 = base.GetDefaultValue("Flashing", out results);
                    if (results != PropertyResults.Error_IndexNotFound)
                    {
                        o = (FlashingType) obj2;
                    }
                }
                return o;
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }

        // Range and validator agree at 0 to 5000. The default height is 30 and Width's default is
        // 60, the same pair as Size's default of "60,30".
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = 0, MaxValue = 0x1388), PropertyChangedEvent, Category("UTAH_Layout"), SupportedDynamicTypes(SupportedDynamicTypes.None), Browsable(true), DefaultValue(typeof(int), "30")]
        public int Height
        {
            get
            {
                return (int) this.GetIndexedValue("Height", typeof(int));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        public bool IsTarnsparent
        {
            get
            {
                // Read-only, read under a key spelled exactly as the property name.
                return (bool) this.GetIndexedValue("IsTarnsparent", typeof(bool));
            }
        }

        // Editor and converter are given as assembly-qualified type name strings, so
        // System.ComponentModel resolves them only when the designer needs them.
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), DefaultValue(typeof(int), "1"), PropertyChangedEvent, SupportedDynamicTypes, Browsable(true), Category("UTAH_Misc"), TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get
            {
                return (int) this.GetIndexedValue("Layer", typeof(int));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = -32767, MaxValue = 0x7fff), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Tag), DefaultValue(typeof(int), "0"), Category("UTAH_Layout"), Browsable(true)]
        public int Left
        {
            get
            {
                // Plain read with no range check, although Range and Left_IsValid allow only
                // -32767 to 32767.
                return (int) this.GetIndexedValue("Left", typeof(int));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        [TypeConverter(typeof(UIEnumTypeConverter)), SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.StaticTag | SupportedDynamicTypes.OtherObject), PropertyChangedEvent, Editor(typeof(UIEnumEditor), typeof(UITypeEditor)), Category("UTAH_Appearance"), Browsable(false), DefaultValue(typeof(LineEndShapeStyle), "Round")]
        public LineEndShapeStyle LineEndShapeStyle
        {
            get
            {
                // No validation on read; this property accepts tag, static tag and other-object
                // bindings.
                return (LineEndShapeStyle) this.GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle));
            }
            set
            {
                this.baseHmiObject["LineEndShapeStyle"] = value;
            }
        }

        [PropertyChangedEvent, Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.StaticTag | SupportedDynamicTypes.OtherObject)]
        public System.Drawing.Point Location
        {
            get
            {
                // Same binding support as LineEndShapeStyle, but it is hidden from the property
                // grid.
                return (System.Drawing.Point) this.GetIndexedValue("Location", typeof(System.Drawing.Point));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        [PropertyChangedEvent, SupportedDynamicTypes, Browsable(true), CharacterRestriction, Category("UTAH_Misc")]
        public string Name
        {
            get
            {
                // The as-cast returns null when the entry is null or not a string, rather than
                // throwing.
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.None), Category("UTAH_Appearance"), Browsable(false), DefaultValue(typeof(int), "0"), Range(MinValue = 0, MaxValue = 100), PropertyChangedEvent]
        public int RelativeFillLevel
        {
            get
            {
                // Returned without clamping, so a stored value outside 0 to 100 comes back as is.
                return (int) this.GetIndexedValue("RelativeFillLevel", typeof(int));
            }
            set
            {
                this.baseHmiObject["RelativeFillLevel"] = value;
            }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = 0, MaxValue = 100), Category("UTAH_Layout"), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(int), "0")]
        public int RoundCornerHeight
        {
            get
            {
                // Plain read, not checked against RoundCornerHeight_IsValid.
                return (int) this.GetIndexedValue("RoundCornerHeight", typeof(int));
            }
            set
            {
                this.baseHmiObject["RoundCornerHeight"] = value;
            }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = 0, MaxValue = 100), PropertyChangedEvent, Category("UTAH_Layout"), SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(int), "0")]
        public int RoundCornerWidth
        {
            get
            {
                // Plain read, not checked against RoundCornerWidth_IsValid.
                return (int) this.GetIndexedValue("RoundCornerWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["RoundCornerWidth"] = value;
            }
        }

        [DefaultValue(typeof(bool), "false"), SupportedDynamicTypes(SupportedDynamicTypes.None), Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor)), Range(false), Browsable(false), Category("UTAH_Appearance"), PropertyChangedEvent]
        public bool ShowFillLevel
        {
            get
            {
                // Not validated on read, although ShowFillLevel_IsValid and Range(false) accept
                // only false.
                return (bool) this.GetIndexedValue("ShowFillLevel", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowFillLevel"] = value;
            }
        }

        // Default "60,30" is width 60 and height 30, the same as the Width and Height defaults.
        [SupportedDynamicTypes(SupportedDynamicTypes.None), DefaultValue(typeof(System.Drawing.Size), "60,30"), Browsable(false), PropertyChangedEvent]
        public System.Drawing.Size Size
        {
            get
            {
                return (System.Drawing.Size) this.GetIndexedValue("Size", typeof(System.Drawing.Size));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        [DefaultValue(typeof(int), "-1"), Browsable(false), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public int TabIndex
        {
            get
            {
                // Default is -1 here; the value is read and written without checks.
                return (int) this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        [TextCategory(CategoryName="InfoHelpTC_Screen02"), Browsable(false), DefaultValue(typeof(string), ""), PropertyChangedEvent, HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), Category("UTAH_Misc"), SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public string ToolTipText
        {
            get
            {
                // Like Name, an as-cast gives null for a missing or non-string entry.
                return (this.GetIndexedValue("ToolTipText", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ToolTipText"] = value;
            }
        }

        [PropertyChangedEvent, Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = -32767, MaxValue = 0x7fff), SupportedDynamicTypes(SupportedDynamicTypes.Tag), Category("UTAH_Layout"), Browsable(true), DefaultValue(typeof(int), "0")]
        public int Top
        {
            get
            {
                // Plain read with no range check, although Range and Top_IsValid allow only -32767
                // to 32767.
                return (int) this.GetIndexedValue("Top", typeof(int));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        // The editor is named by an assembly-qualified string rather than a typeof reference; the
        // property supports tag binding.
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), Browsable(false), PropertyChangedEvent, Category("UTAH_Misc"), DefaultValue(typeof(bool), "true"), SupportedDynamicTypes(SupportedDynamicTypes.Tag)]
        public bool Visible
        {
            get
            {
                return (bool) this.GetIndexedValue("Visible", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor)), Range(MinValue = 0, MaxValue = 0x1388), PropertyChangedEvent, Category("UTAH_Layout"), SupportedDynamicTypes(SupportedDynamicTypes.None), Browsable(true), DefaultValue(typeof(int), "60")]
        public int Width
        {
            get
            {
                // Plain read, not checked against Width_IsValid's range of 0 to 5000.
                return (int) this.GetIndexedValue("Width", typeof(int));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }
    }
}
