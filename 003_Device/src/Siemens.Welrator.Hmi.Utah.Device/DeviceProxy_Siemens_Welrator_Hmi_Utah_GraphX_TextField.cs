/*
 * Exposes the stored properties of a text-field screen item as typed .NET properties, so
 * design-time tools such as a property grid can show and edit them. Each getter reads a value by
 * its property name through the inherited GetIndexedValue and casts it to the property's type.
 * Each setter writes through the string indexer of the wrapped IPropertyAccess object held in
 * baseHmiObject, and every getter/setter pair uses the same name string. Several enum getters
 * check the stored value against an allowed set and swap in the object's default when it falls
 * outside. GetTargetType registers the wrapped type's name once and then resolves it, and
 * attributes on the class and its members supply the editors, converters, categories, ranges and
 * defaults that outside tooling reads.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.Drawing.Design;
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;
    using Siemens.Welrator.Hmi.Utah.Common;
    using System.Drawing;

    // The three arrays given to PropertiesInfoForReports line up by index and hold 23 entries
    // each. For example, entry 7 pairs BorderFlashingColorOn with Color and "Red", and entry 11
    // pairs DrawInsideFrame with bool and "true". Adding or removing a name therefore means
    // editing the same position in all three arrays. ColorPropertyNames, the AnimationAppearance
    // attributes and FontPropertyName name properties declared below by string, such as
    // Pipette_BorderStyle naming EdgeStyle and Pipette_TextColor naming ForeColor. Renaming one of
    // those properties means updating these strings too.
    [PropertiesInfoForReports( new string[] {"Visible", "BackFlashingColorOff", "BackFlashingColorOn",
         "BackFlashingRate", "BackFlashingEnabled", "BorderFlashingColorOff", "BorderFlashingColorOn",
         "BorderFlashingRate", "BorderFlashingEnabled", "BorderStyle3D", "DrawInsideFrame",
         "Flashing", "FlashingColorOff", "FlashingColorOn", "FlashingRate", "FlashingEnabled",
         "LineEndShapeStyle", "ToolTipText", "Authorization", "Enabled", "LineWrap",
         "CornerStyle", "TabIndex"},
        new Type[] {typeof(bool), typeof(Color), typeof(Color), typeof(FlashingRate), typeof(bool), typeof(Color),
                              typeof(Color), typeof(FlashingRate), typeof(bool), typeof(bool), typeof(bool), typeof(FlashingType),
                              typeof(Color), typeof(Color), typeof(FlashingRate), typeof(bool), typeof(LineEndShapeStyle), typeof(string),
                              typeof(string), typeof(bool), typeof(bool), typeof(CornerStyle), typeof(int)},
        new string[] {"true", "", "", "", "", "", "Red", "", "", "false", "true", "None", "", "", "", "", "Round", "",
                                "", "false", "false", "Round", "0"})]
    [PropertiesInfoForScreens(new string[] {"LineWrap"}, new Type[] {typeof(bool)}, new string[] {"false"})]
    [NonReusable]
    [ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_BorderBackColor="BorderBackColor", Pipette_TextColor="ForeColor", Pipette_BorderColor="BorderColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth")]
    [AnimationAppearanceBackColor( new string[] {"BackColor"} )]
    [AnimationAppearanceFlashing( new string[] {"Flashing"} )]
    [AnimationAppearanceForeColor( new string[] {"ForeColor"} )]
    [FontPropertyName(FontPropertyName="Font")]
    [System.ComponentModel.TypeConverter(typeof(InvisiblePropertyConverter))]
    [System.ComponentModel.DesignerCategory("None")]
    [System.ComponentModel.Designer(typeof(ScreenItemViewTextFieldDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TextField: 
DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem{
        // Holds the same wrapped object as the base proxy's BaseHmiObject, typed as
        // IPropertyAccess so the setters can write through its string indexer. Only the
        // constructor and the BaseHmiObject setter assign it, and both keep it in step with the
        // base.
        IPropertyAccess baseHmiObject;
        // Casts the one argument two ways: to HmiScreenItem for the base constructor, and as is
        // into baseHmiObject. An argument that is not an HmiScreenItem makes the cast in the base
        // call throw InvalidCastException before the body runs.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TextField(IPropertyAccess BaseHmiObject):base((HmiScreenItem)BaseHmiObject)
        {baseHmiObject = BaseHmiObject;}
        // Static, so one flag is shared by every instance and every call to GetTargetType. It
        // starts true and is cleared right after the first registration.
        private static bool IsNotRegistered = true;
        // Overridden so that replacing the wrapped object also refreshes baseHmiObject. Without
        // the override, the field would keep pointing at the previous object and every setter here
        // would write to that old object.
        public override IHmiObject BaseHmiObject
        {
            get
            {return base.BaseHmiObject;}
            set
            {
                base.BaseHmiObject = value;
                // The as cast stores null when value does not implement IPropertyAccess. Any later
                // setter in this class would then throw NullReferenceException on the indexer.
                baseHmiObject = value as IPropertyAccess;
            }
        }
        // Factory that builds another proxy of this same type around a different object. The
        // direct cast throws InvalidCastException if hmiObject does not implement IPropertyAccess,
        // and the constructor then applies its own HmiScreenItem cast on top.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TextField((IPropertyAccess)hmiObject);}
        // Returns the Type that TypeResolver resolves for the TextField name string. The first
        // call registers that name together with a second string before resolving. Later calls go
        // straight to Resolve because the static flag has been cleared.
        public static System.Type GetTargetType()
        {
            // Registration has to come before the Resolve call below. The flag limits it to calls
            // that still find the flag set, which in single-threaded use is only the first one.
            if(IsNotRegistered)
            {TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.TextField", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
IsNotRegistered = false;
            }
            // The same name string is passed to RegisterType and Resolve. Changing one without the
            // other would ask Resolve for a name that was never registered here.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.TextField");
        }
        // Static and constant: always returns false for this proxy type.
        public static bool AllTagTypesAllowed
        {
            get
            {return false;}
        }

        // The getter unboxes the stored value as bool. A null value therefore throws
        // NullReferenceException, and a value of another type throws InvalidCastException. The
        // same holds for every getter below that casts to a value type such as bool, int, Color,
        // Size, Point or Rectangle. Browsable(false) hides the property from a property grid,
        // while code can still get and set it.
        [PropertyChangedEvent()]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool AdaptBorder
        {
            get{return (bool)GetIndexedValue("AdaptBorder", typeof(bool));}
            set{baseHmiObject["AdaptBorder"] = value;}
        }
        // Reads with an as cast, so a stored value that is not an HmiObjectHandle comes back as
        // null instead of throwing. The object-picker editor is named by an assembly-qualified
        // string, so it is located at run time by name rather than through a compile-time type
        // reference.
        [ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        public HmiObjectHandle Authorization
        {
            get{return GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;}
            set{baseHmiObject["Authorization"] = value;}
        }
        // Read-only in this proxy: no setter is offered, so the value can only be read here.
        public bool CanBeDeleted
        {get{return (bool)GetIndexedValue("CanBeDeleted", typeof(bool));}}
        // Also read-only. DefaultValue true only tells designers and serializers which value
        // counts as the default; it never supplies the value that the getter returns.
        [SupportedDynamicTypes()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool CanBeGrouped
        {get{return (bool)GetIndexedValue("CanBeGrouped", typeof(bool));}}
        // The Range attribute lists RightCut as the single allowed value, which is the same set
        // CornerStyle_IsValid checks. SupportedDynamicTypes allows Tag, Script and Animation here,
        // whereas most properties in this class use None.
        [RangeAttribute( new object[] {CornerStyle.RightCut})]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Script | SupportedDynamicTypes.Animation)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Pointed")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public CornerStyle CornerStyle
        {
            get
            {
                // The stored value is not returned blindly: it is validated first and may be
                // replaced by the object's default.
                CornerStyle value = (CornerStyle)GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle));
                // Initialised only so the variable is definitely assigned. The out parameter of
                // GetDefaultValue overwrites it before it is ever read.
                PropertyResults propertyResult = new PropertyResults();
                // Example: a stored Pointed fails CornerStyle_IsValid, so GetDefaultValue is asked
                // for the CornerStyle default. A stored RightCut passes and is returned as it is.
                if(!CornerStyle_IsValid(value))
                {
                    object defaultValue = GetDefaultValue("CornerStyle", out propertyResult);
                    // When no default is found, the invalid stored value is returned unchanged
                    // instead of throwing. Any other result code leads to the cast, which throws
                    // if the returned object is null or is not a CornerStyle.
                    if(propertyResult != PropertyResults.HMIO_E_NOT_FOUND)
                        value = (CornerStyle)defaultValue;
                }
                return value;
            }
            set{baseHmiObject["CornerStyle"] = value;}
        }
        // The allowed set is exactly {RightCut}. Every other member, including Pointed, returns
        // false.
        public bool CornerStyle_IsValid(CornerStyle currentValue)
        {
            if(currentValue != CornerStyle.RightCut)
                return false;
            return true;
        }
        // Range and DrawInsideFrame_IsValid both accept only true. Unlike the enum getters, this
        // getter returns the stored bool without calling the check, so a stored false reads back
        // as false.
        [PropertyChangedEvent()]
        [RangeAttribute( new object[] {true})]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public bool DrawInsideFrame
        {
            get{return (bool)(GetIndexedValue("DrawInsideFrame", typeof(bool)));}
            set{baseHmiObject["DrawInsideFrame"] = value;}
        }
        // Returns true only when currentValue is true.
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            if(currentValue != true)
                return false;
            return true;
        }
        // The allowed set is Dot and None, matched on read by the same validate-then-default
        // pattern used by CornerStyle. RefreshProperties.Repaint asks a property grid to redraw
        // after a change.
        [RangeAttribute( new object[] {LineStyle.Dot, LineStyle.None})]
        [PropertyChangedEvent()]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "None")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public LineStyle EdgeStyle
        {
            get
            {
                LineStyle value = (LineStyle)GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
                PropertyResults propertyResult = new PropertyResults();
                // Example: a stored Dot or None is returned directly. Any other LineStyle triggers
                // the GetDefaultValue lookup, and a HMIO_E_NOT_FOUND result leaves the stored
                // value in place.
                if(!EdgeStyle_IsValid(value))
                {
                    object defaultValue = GetDefaultValue("EdgeStyle", out propertyResult);
                    if(propertyResult != PropertyResults.HMIO_E_NOT_FOUND)
                        value = (LineStyle)defaultValue;
                }
                return value;
            }
            set{baseHmiObject["EdgeStyle"] = value;}
        }
        // Returns false only when both comparisons differ. Dot fails the first inequality and None
        // fails the second, so both return true.
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            if(currentValue != LineStyle.Dot && currentValue != LineStyle.None)
                return false;
            return true;
        }
        // Category Security groups it with Authorization in a property grid. DefaultValue True is
        // only designer metadata and does not set the value.
        [System.ComponentModel.Browsable(false)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Category("Security")]
        public bool Enabled
        {
            get{return (bool)GetIndexedValue("Enabled", typeof(bool));}
            set{baseHmiObject["Enabled"] = value;}
        }
        // The getter returns GetNearestColor's result for the stored colour, while the setter
        // writes the raw Color. A get after a set therefore goes through that mapping rather than
        // echoing the written value directly.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BorderColor
        {
            get{return GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));}
            set{baseHmiObject["BorderColor"] = value;}
        }
        // Uses the same read mapping as BorderColor. It is hidden from the grid but named at class
        // level as the Pipette_BorderBackColor target.
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BorderBackColor
        {
            get{return GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)));}
            set{baseHmiObject["BorderBackColor"] = value;}
        }
        // Uses the same GetNearestColor read mapping as the other colour properties. Its
        // DefaultValue of Lime is designer metadata only.
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Lime")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color FillPatternColor
        {
            get{return GetNearestColor((System.Drawing.Color)GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)));}
            set{baseHmiObject["FillPatternColor"] = value;}
        }
        // The allowed values are Solid and Pattern. A dedicated UIFillStyleTypeEditor edits the
        // value, and Repaint asks the grid to redraw after a change.
        [RangeAttribute( new object[] {FillStyle.Solid, FillStyle.Pattern})]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public FillStyle BackFillStyle
        {
            get
            {
                FillStyle value = (FillStyle)(GetIndexedValue("BackFillStyle", typeof(FillStyle)));
                PropertyResults propertyResult = new PropertyResults();
                // Example: Solid or Pattern is returned as stored. Any other FillStyle is replaced
                // by the default from GetDefaultValue whenever that lookup does not report
                // HMIO_E_NOT_FOUND.
                if(!BackFillStyle_IsValid(value))
                {
                    object defaultValue = GetDefaultValue("BackFillStyle", out propertyResult);
                    if(propertyResult != PropertyResults.HMIO_E_NOT_FOUND)
                        value = (FillStyle)defaultValue;
                }
                return value;
            }
            set{baseHmiObject["BackFillStyle"] = value;}
        }
        public bool BackFillStyle_IsValid(FillStyle currentValue)
        {
            if(currentValue != FillStyle.Solid && currentValue !=  FillStyle.Pattern)
                return false;
            return true;
        }
        // The range is 1 to 30 inclusive, the same bounds BorderWidth_IsValid tests. Neither the
        // getter nor the setter calls that check, so whatever int is written is stored and read
        // back unchanged.
        [RangeAttribute(MinValue = 1, MaxValue = 30)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [PropertyChangedEvent()]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public int BorderWidth
        {
            get{return (int)(GetIndexedValue("BorderWidth", typeof(int)));}
            set{baseHmiObject["BorderWidth"] = value;}
        }
        // The bounds are inclusive: 1 and 30 pass, while 0 and 31 fail.
        public bool BorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 1 &&currentValue <= 30;
        }
        // A plain int read and write with no range attribute. It is hidden from the grid and
        // grouped under UTAH_Layout with RotationCenterLeft.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int RotationCenterTop
        {
            get{return (int)(GetIndexedValue("RotationCenterTop", typeof(int)));}
            set{baseHmiObject["RotationCenterTop"] = value;}
        }
        // Paired with RotationCenterTop and handled the same way: a plain int read and write with
        // no range check.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int RotationCenterLeft
        {
            get{return (int)(GetIndexedValue("RotationCenterLeft", typeof(int)));}
            set{baseHmiObject["RotationCenterLeft"] = value;}
        }
        // The range pins this property to 0..0, so 0 is the only value the metadata allows.
        [RangeAttribute(MinValue = 0, MaxValue = 0)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int RotationAngle
        {
            get{return (int)(GetIndexedValue("RotationAngle", typeof(int)));}
            set{baseHmiObject["RotationAngle"] = value;}
        }
        // Both bounds are 0, so only 0 returns true. Any other angle, for example 90 or -90,
        // returns false.
        public bool RotationAngle_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 0;
        }
        // The DefaultValue string "80,20" is converted through the Size type converter into width
        // 80 and height 20. The stored Size is separate from the Width and Height properties and
        // is not kept in step with them by this proxy.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "80,20")]
        public System.Drawing.Size Size
        {
            get{return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size));}
            set{baseHmiObject["Size"] = value;}
        }
        // Reads with an as cast, so a stored null or non-string comes back as null.
        // RefreshProperties.All makes a property grid re-query every property after the text is
        // edited. TextObjectProperties names Font as the font property for this text.
        [PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None))]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [System.ComponentModel.DefaultValue(typeof(string), "Text ")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="ScreenTC_TextFieldText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectProperties(FontPropertyName="Font")]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public string Text
        {
            get{return GetIndexedValue("Text", typeof(string)) as string;}
            set{baseHmiObject["Text"] = value;}
        }
        // The only allowed value is Horizontal, enforced on read by the validate-then-default
        // pattern.
        [System.ComponentModel.Browsable(false)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [RangeAttribute( new object[] {TextOrientation.Horizontal})]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation), "Horizontal")]
        [System.ComponentModel.Category("UTAH_Text")]
        public TextOrientation TextOrientation
        {
            get
            {
                TextOrientation value = (TextOrientation)GetIndexedValue("TextOrientation", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation));
                PropertyResults propertyResult = new PropertyResults();
                // Example: a stored Horizontal is returned directly. Any other TextOrientation is
                // replaced by the GetDefaultValue result, unless that lookup reports
                // HMIO_E_NOT_FOUND.
                if(!TextOrientation_IsValid(value))
                {
                    object defaultValue = GetDefaultValue("TextOrientation", out propertyResult);
                    if(propertyResult != PropertyResults.HMIO_E_NOT_FOUND)
                        value = (TextOrientation)defaultValue;
                }
                return value;
            }
            set{baseHmiObject["TextOrientation"] = value;}
        }
        // Returns true only for Horizontal.
        public bool TextOrientation_IsValid(TextOrientation currentValue)
        {
            if(currentValue != TextOrientation.Horizontal)
                return false;
            return true;
        }
        // No allowed-value check is made: the stored value is cast and returned as is.
        // UnsortedEnumDisplay is applied to both alignment properties.
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [PropertyChangedEvent()]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
        [UnsortedEnumDisplay()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public HorizontalAlignment HorizontalAlignment
        {
            get{return (HorizontalAlignment)GetIndexedValue("HorizontalAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));}
            set{baseHmiObject["HorizontalAlignment"] = value;}
        }
        // Like HorizontalAlignment, the value is cast and returned without any allowed-set check.
        // Top is its designer default.
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [PropertyChangedEvent()]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment), "Top")]
        [UnsortedEnumDisplay()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public VerticalAlignment VerticalAlignment
        {
            get{return (VerticalAlignment)GetIndexedValue("VerticalAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment));}
            set{baseHmiObject["VerticalAlignment"] = value;}
        }
        // Read-only in this proxy, as are FontBold, FontName, FontUnderline and FontSize. Among
        // the font-related members, only Font itself has a setter here.
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Text")]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        public bool FontItalic
        {
            get{return (bool)GetIndexedValue("FontItalic", typeof(bool));}
        }
        // A read-only bool that unboxes the stored value, with the same null and type-mismatch
        // behaviour as the other bool getters.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEvent()]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        public bool FontBold
        {
            get{return (bool)GetIndexedValue("FontBold", typeof(bool));}
        }
        // Read-only. The as cast yields null when the stored value is null or not a string.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.DefaultValue(typeof(string), "Tahoma")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Text")]
        public string FontName
        {
            get{return GetIndexedValue("FontName", typeof(string)) as string;}
        }
        // The getter uses an as cast, so a stored value that is not a Font becomes null before it
        // is passed to GetNearestFont. FontStyleRange combines Bold, Italic and Underline as
        // flags. The class-level FontPropertyName and Text's TextObjectProperties both point at
        // this property by name.
        [FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes()]
        [System.ComponentModel.TypeConverter(typeof(UIFontTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma,16px")]
        [System.ComponentModel.Category("UTAH_Text")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        public Font Font
        {
            get{return GetNearestFont(GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font);}
            set{baseHmiObject["Font"] = value;}
        }
        // A read-only bool that is hidden from the grid, like the other font-part properties.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        public bool FontUnderline
        {
            get{return (bool)GetIndexedValue("FontUnderline", typeof(bool));}
        }
        // A read-only int. DefaultValue 16 is designer metadata only.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.DefaultValue(typeof(int), "16")]
        [PropertyChangedEvent()]
        public int FontSize
        {get{return (int)GetIndexedValue("FontSize", typeof(int));}}
        // The colour returned is GetNearestColor's result for the stored value. The property is
        // named at class level by Pipette_TextColor and by AnimationAppearanceForeColor.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color ForeColor
        {
            get{return GetNearestColor((System.Drawing.Color)GetIndexedValue("ForeColor", typeof(System.Drawing.Color)));}
            set{baseHmiObject["ForeColor"] = value;}
        }
        // The range is 0 to 5000 and the default is 20. Browsable(true) keeps it visible in a
        // property grid.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "20")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        public int Width
        {
            get{return (int)(GetIndexedValue("Width", typeof(int)));}
            set{baseHmiObject["Width"] = value;}
        }
        // The bounds are inclusive: 0 and 5000 pass, while -1 and 5001 fail.
        public bool Width_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 5000;
        }
        // A read-only int. The border can be changed through BorderStyle3D, EdgeStyle, BorderWidth
        // and the border colours, which all have setters.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int BorderStyle
        {
            get{return (int)(GetIndexedValue("BorderStyle", typeof(int)));}
        }
        // Visible in the grid. Repaint asks the grid to redraw after a change.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public bool BorderStyle3D
        {
            get{return (bool)GetIndexedValue("BorderStyle3D", typeof(bool));}
            set{baseHmiObject["BorderStyle3D"] = value;}
        }
        // RefreshProperties.All makes a property grid re-query every property after this one
        // changes.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Category("UTAH_Layout")]
        public bool FitToLargest
        {
            get{return (bool)GetIndexedValue("FitToLargest", typeof(bool));}
            set{baseHmiObject["FitToLargest"] = value;}
        }
        // Like Left, Top and Visible, this property supports Animation only. The allowed values
        // are TagBackColor and None, and the class-level AnimationAppearanceFlashing attribute
        // names it.
        [PropertyChangedEvent()]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Animation)]
        [RangeAttribute( new object[] {FlashingType.TagBackColor, FlashingType.None})]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
        [System.ComponentModel.Category("Flashing")]
        public FlashingType Flashing
        {
            get
            {
                FlashingType value = (FlashingType)GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
                PropertyResults propertyResult = new PropertyResults();
                // Example: TagBackColor or None is returned as stored. Any other FlashingType is
                // replaced by the default unless GetDefaultValue reports HMIO_E_NOT_FOUND.
                if(!Flashing_IsValid(value))
                {
                    object defaultValue = GetDefaultValue("Flashing", out propertyResult);
                    if(propertyResult != PropertyResults.HMIO_E_NOT_FOUND)
                        value = (FlashingType)defaultValue;
                }
                return value;
            }
            set{baseHmiObject["Flashing"] = value;}
        }
        // Returns true only for TagBackColor or None.
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            if(currentValue != FlashingType.TagBackColor && currentValue != FlashingType.None)
                return false;
            return true;
        }
        // The as cast yields null for a stored null or non-string. DefaultValue "" is designer
        // metadata only.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="InfoHelpTC_Screen02")]
        public string ToolTipText
        {
            get{return GetIndexedValue("ToolTipText", typeof(string)) as string;}
            set{baseHmiObject["ToolTipText"] = value;}
        }
        // The range runs from -32767 to 32767, which excludes -32768.
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Animation)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Left
        {
            get{return (int)(GetIndexedValue("Left", typeof(int)));}
            set{baseHmiObject["Left"] = value;}
        }
        // Example: -32767 and 32767 pass, while -32768 and 32768 fail.
        public bool Left_IsValid(int currentValue)
        {
            return currentValue >= -32767 &&currentValue <= 32767;
        }
        // Uses the same range, editor and Animation support as Left.
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Animation)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Top
        {
            get{return (int)(GetIndexedValue("Top", typeof(int)));}
            set{baseHmiObject["Top"] = value;}
        }
        // Applies the same inclusive check as Left_IsValid.
        public bool Top_IsValid(int currentValue)
        {
            return currentValue >= -32767 &&currentValue <= 32767;
        }
        // The range is 0 to 5000 and the default is 80.
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(int), "80")]
        public int Height
        {
            get{return (int)(GetIndexedValue("Height", typeof(int)));}
            set{baseHmiObject["Height"] = value;}
        }
        // The bounds are inclusive: 0 and 5000 pass, anything outside fails.
        public bool Height_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 5000;
        }
        // Read-only and without attributes, so component-model defaults apply to it in a property
        // grid.
        public System.Drawing.Rectangle BoundingRectangle
        {get{return (System.Drawing.Rectangle)GetIndexedValue("BoundingRectangle", typeof(System.Drawing.Rectangle));}}
        // Stored under its own name, separate from Left, Top, Width and Height. Nothing in this
        // proxy links writes to it with those four properties.
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Rectangle Bounds
        {
            get{return (System.Drawing.Rectangle)GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));}
            set{baseHmiObject["Bounds"] = value;}
        }
        // Like Bounds, it is stored under its own name and is not derived here from Left and Top.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [PropertyChangedEvent()]
        public System.Drawing.Point Location
        {
            get{return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point));}
            set{baseHmiObject["Location"] = value;}
        }
        // Supports Tag, Script and Animation like CornerStyle, but the getter casts the stored
        // value without any allowed-set check.
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Script | SupportedDynamicTypes.Animation)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public LineEndShapeStyle LineEndShapeStyle
        {
            get{return (LineEndShapeStyle)GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle));}
            set{baseHmiObject["LineEndShapeStyle"] = value;}
        }
        // Carries no PropertyChangedEvent or SupportedDynamicTypes attribute. It is the one
        // property listed in the class-level PropertiesInfoForScreens attribute.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Text")]
        public bool LineWrap
        {
            get{return (bool)GetIndexedValue("LineWrap", typeof(bool));}
            set{baseHmiObject["LineWrap"] = value;}
        }
        // All four margins share the range 0 to 10. Left and Bottom default to 0, and Right and
        // Top default to 2.
        [RangeAttribute(MinValue = 0, MaxValue = 10)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int LeftMargin
        {
            get{return (int)(GetIndexedValue("LeftMargin", typeof(int)));}
            set{baseHmiObject["LeftMargin"] = value;}
        }
        // Example: 0 and 10 pass, while 11 and -1 fail.
        public bool LeftMargin_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 10;
        }
        // Uses the same 0 to 10 range as the other margins, with a default of 2.
        [RangeAttribute(MinValue = 0, MaxValue = 10)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        public int RightMargin
        {
            get{return (int)(GetIndexedValue("RightMargin", typeof(int)));}
            set{baseHmiObject["RightMargin"] = value;}
        }
        // Applies the same inclusive 0 to 10 check as LeftMargin_IsValid.
        public bool RightMargin_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 10;
        }
        // Uses the 0 to 10 range with a default of 2.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [RangeAttribute(MinValue = 0, MaxValue = 10)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        public int TopMargin
        {
            get{return (int)(GetIndexedValue("TopMargin", typeof(int)));}
            set{baseHmiObject["TopMargin"] = value;}
        }
        // Applies the same inclusive 0 to 10 check.
        public bool TopMargin_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 10;
        }
        // Uses the 0 to 10 range with a default of 0.
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent()]
        [RangeAttribute(MinValue = 0, MaxValue = 10)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits),
         typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int BottomMargin
        {
            get{return (int)(GetIndexedValue("BottomMargin", typeof(int)));}
            set{baseHmiObject["BottomMargin"] = value;}
        }
        // Applies the same inclusive 0 to 10 check.
        public bool BottomMargin_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 10;
        }
        // The colour returned is GetNearestColor's result for the stored value. The class-level
        // Pipette_BackColor and AnimationAppearanceBackColor attributes both name this property.
        [PropertyChangedEvent()]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "0xC0C0C0")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BackColor
        {
            get{return GetNearestColor((System.Drawing.Color)GetIndexedValue("BackColor", typeof(System.Drawing.Color)));}
            set{baseHmiObject["BackColor"] = value;}
        }
        // The range starts at -1, which is also the designer default here, so -1 is accepted
        // alongside 0 to 32767.
        [System.ComponentModel.DefaultValue(typeof(int), "-1")]
        [RangeAttribute(MinValue = -1, MaxValue = 32767)]
        [System.ComponentModel.Browsable(false)]
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public int TabIndex
        {
            get{return (int)(GetIndexedValue("TabIndex", typeof(int)));}
            set{baseHmiObject["TabIndex"] = value;}
        }
        // Example: -1 and 32767 pass, while -2 and 32768 fail.
        public bool TabIndex_IsValid(int currentValue)
        {
            return currentValue >= -1 &&currentValue <= 32767;
        }
        // The as cast yields null for a stored null or non-string. The value is written through
        // the indexer with no check in this proxy.
        [PropertyChangedEvent()]
        [CharacterRestriction]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [SupportedDynamicTypes()]
        public string Name
        {
            get{return GetIndexedValue("Name", typeof(string)) as string;}
            set{baseHmiObject["Name"] = value;}
        }
        // The range is 0 to 31 and the default is 1. The editor and type converter are given as
        // assembly-qualified name strings, so they are located by name at run time rather than
        // checked at compile time.
        [PropertyChangedEvent()]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen",
         typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue = 0, MaxValue = 31)]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [System.ComponentModel.Browsable(true)]
        [SupportedDynamicTypes()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get{return (int)(GetIndexedValue("Layer", typeof(int)));}
            set{baseHmiObject["Layer"] = value;}
        }
        // The bounds are inclusive: 0 and 31 pass, while 32 fails.
        public bool Layer_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 31;
        }
        // Read-only. It is stored under a different name from ReSizeable, so the two are separate
        // values.
        public bool IsSizeable
        {get{return (bool)GetIndexedValue("IsSizeable", typeof(bool));}}
        // Writable, but hidden from the grid. DefaultValue false is metadata only.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public bool ReSizeable
        {
            get{return (bool)GetIndexedValue("ReSizeable", typeof(bool));}
            set{baseHmiObject["ReSizeable"] = value;}
        }
        // The range is 0 to 100. The property is hidden from the grid.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(MinValue = 0, MaxValue = 100)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public int RelativeFillLevel
        {
            get{return (int)(GetIndexedValue("RelativeFillLevel", typeof(int)));}
            set{baseHmiObject["RelativeFillLevel"] = value;}
        }
        // Example: 0 and 100 pass, while 101 fails.
        public bool RelativeFillLevel_IsValid(int currentValue)
        {
            return currentValue >= 0 &&currentValue <= 100;
        }
        // The Range attribute allows only false, and ShowFillLevel_IsValid agrees. The getter,
        // however, returns the stored bool without calling that check.
        [PropertyChangedEvent()]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RangeAttribute( new object[] {false})]
        public bool ShowFillLevel
        {
            get{return (bool)GetIndexedValue("ShowFillLevel", typeof(bool));}
            set{baseHmiObject["ShowFillLevel"] = value;}
        }
        // Returns true only when currentValue is false.
        public bool ShowFillLevel_IsValid(bool currentValue)
        {
            if(currentValue != false)
                return false;
            return true;
        }
        // Supports Animation only, with a default of true. It is the first entry of the
        // class-level report list, which also pairs it with "true".
        [PropertyChangedEvent()]
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Animation)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Misc")]
        public bool Visible
        {
            get{return (bool)(GetIndexedValue("Visible", typeof(bool)));}
            set{baseHmiObject["Visible"] = value;}
        }
    }
}
