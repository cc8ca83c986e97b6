/*
 * Presents one graphic IO field object as typed, attribute-decorated properties for designers,
 * editors and reports. Each getter reads its entry by name through the inherited GetIndexedValue.
 * Each setter writes the same name through the IPropertyAccess indexer held in baseHmiObject,
 * which the constructor and the BaseHmiObject setter keep on the same object as the base class.
 * Five enum getters test the stored value with a matching _IsValid method and fall back to
 * GetDefaultValue when the test fails; the other getters, and every setter, pass values through
 * unchecked. GetTargetType registers the target type name once, guarded by a static flag, and then
 * resolves it.
 */
using RangeAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute;
using System;
using System.Drawing;
using System.Windows.Forms;
using DynamizationTypes = Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    // The class attributes carry metadata for the hosting tools. BorderColor, BackColor and
    // Flashing are named as the animation fore-color, back-color and flashing targets. The pipette
    // roles map to BackColor, BorderBackColor, BorderColor, EdgeStyle and BorderWidth, so the
    // border-style role reads EdgeStyle, not BorderStyle. PropertiesInfoForReports takes three
    // parallel arrays of 24 entries matched by position: a name, a type and a default written as
    // text. For example, the fifth entry pairs BorderFlashingColorOn with Color and Red. Changing
    // one report entry means editing all three arrays at the same index.
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColor(new string[] { "BorderColor" })]
    [System.ComponentModel.DesignerCategory("None")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColor(new string[] { "BackColor" })]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashing(new string[] { "Flashing" })]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNames(Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_BorderColor = "BorderColor", Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertiesInfoForReports(new string[] { "AboveUpperLimitColor", "Visible", "BelowLowerLimitColor", "BorderFlashingColorOff", "BorderFlashingColorOn", "BorderFlashingRate", "BorderFlashingEnabled", "Flashing", "FlashingEnabled", "FlashingOnLimitViolation", "FlashingRate", "FlashTransparentColor", "ShowScrollBar", "UseFlashTransparentColor", "ToolTipText", "Authorization", "Enabled", "Mode", "FocusWidth", "FocusColor", "HelpText", "LineEndShapeStyle", "CornerStyle", "TabIndex" }, new Type[] { typeof(Color), typeof(bool), typeof(Color), typeof(Color), typeof(Color), typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), typeof(bool), typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), typeof(bool), typeof(bool), typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), typeof(Color), typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScrollBarType), typeof(bool), typeof(string), typeof(string), typeof(bool), typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType), typeof(int), typeof(Color), typeof(string), typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), typeof(int) }, new string[] { "", "true", "", "", "Red", "", "", "None", "false", "false", "", "", "NoScrollBar", "false", "", "", "false", "Output", "1", "", "", "Round", "Round", "0" })]
    [System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewGraphicIOFieldDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicIOField : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Typed view of the object the base class also holds, used only for writes through its
        // string indexer. It is assigned in the constructor and in the BaseHmiObject setter, and
        // each value setter below dereferences it, so it has to be non-null before any property is
        // assigned.
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicIOField(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
        {
            // The argument was cast to HmiScreenItem for the base constructor and is stored here
            // as IPropertyAccess, so it must be both types; a wrong type makes the base call throw
            // InvalidCastException before this line runs. A null argument passes both casts and
            // leaves this field null, after which any value setter throws NullReferenceException.
            baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// the IHmiObject which is used to determine the type of object inside the platform
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            // Reads come from the base class only; the typed copy in baseHmiObject plays no part
            // in the getter.
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base object is replaced first and the typed field is then refreshed from the
                // same value, keeping reads (through the base) and writes (through the field)
                // aimed at one object.
                base.BaseHmiObject = value;
                // The as-cast gives null when the new object does not implement IPropertyAccess;
                // the base still keeps the object, but every value setter below would then throw
                // NullReferenceException on its indexer write.
                baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }

        // Lets an existing proxy act as a factory for another object of the same kind. The
        // explicit cast throws InvalidCastException when hmiObject is not an IPropertyAccess, and
        // the constructor also needs it to be an HmiScreenItem, so the call succeeds only for
        // objects of both types.
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The new proxy shares nothing with this one except the static registration flag used
            // by GetTargetType.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicIOField((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject);
        }

        // Static entry point that returns the runtime Type of the wrapped screen item without
        // needing a proxy instance.
        public static Type GetTargetType()
        {
            // IsNotRegistered starts true, so only the first call registers the type name with
            // TypeResolver; later calls go straight to Resolve. Because the flag is static, it is
            // shared by every proxy of this class, including those made by CreateProxy.
            if (IsNotRegistered)
            {
                // Passes the GraphicIOField type name and the name of the screen assembly that
                // holds it; the first argument is the same string that Resolve below looks up.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOField", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // Cleared only after RegisterType returns, so if registration throws, the flag
                // stays true and the next call attempts it again.
                IsNotRegistered = false;
            }
            
            // Runs on every call, the first included, and returns whatever TypeResolver.Resolve
            // yields for the type name.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOField");    
        }
        
        // Fixed at false; because it is static, it can be read from the type itself without
        // creating a proxy.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return false;
            }
        }
            /// <summary>
            /// A color that the element is changed to when it violates an upper limit. 
            /// If AboveUpperLimitColor is set with the default value "Red", 
            /// and you set the color of the element as "White", then if this element 
            /// violates an upper limit, the color of it will be automatically changed to "Red".
            /// 
            /// </summary>
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "Red")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Limits")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color AboveUpperLimitColor
            {
                // Color getters pass the unboxed stored color through the inherited
                // GetNearestColor and return that result rather than the raw entry. The explicit
                // cast throws NullReferenceException when GetIndexedValue returns null, and
                // InvalidCastException when it returns a boxed non-Color.
                get
                {
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("AboveUpperLimitColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        // Writes straight to the wrapped object under the same name the getter
                        // reads, with no range or type check in this class. Every setter in the
                        // file follows this one-line pattern, so a renamed entry has to change in
                        // the getter and the setter together.
                        this.baseHmiObject["AboveUpperLimitColor"] = value;
                    
                }
            }
            /// <summary>
            /// Preset image type for the element.
            /// </summary>
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.AdaptType), "StretchPicture")]
            [Range(new object[] {
			                            Siemens.Welrator.Hmi.Utah.GraphX.AdaptType.None, 
			                            Siemens.Welrator.Hmi.Utah.GraphX.AdaptType.StretchPicture})]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Layout")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.AdaptType AdaptPicture
            {
                get
                {
                    // Reads the raw stored enum first; the value is returned as is only after
                    // AdaptPicture_IsValid accepts it.
                    Siemens.Welrator.Hmi.Utah.GraphX.AdaptType theValue = (Siemens.Welrator.Hmi.Utah.GraphX.AdaptType)GetIndexedValue("AdaptPicture", typeof(Siemens.Welrator.Hmi.Utah.GraphX.AdaptType));
                    // Stays at its default unless GetDefaultValue runs, which happens only on the
                    // invalid path below.
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults Result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    // Worked case: a stored value outside None and StretchPicture fails the check.
                    // GetDefaultValue is then asked for the AdaptPicture default, and that object
                    // replaces the stored value unless the lookup reports Failed.
                    if(!this.AdaptPicture_IsValid(theValue))
                    {
                        object defValue = GetDefaultValue("AdaptPicture", out Result);
                        // When the default lookup reports Failed, the out-of-range stored value is
                        // returned unchanged, so callers can still receive a value the Range
                        // attribute does not list.
                        if (Result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed)
                        {
                            // The default is not checked against AdaptPicture_IsValid again. The
                            // unboxing cast throws NullReferenceException for a null default and
                            // InvalidCastException for an object of another type.
                            theValue = (Siemens.Welrator.Hmi.Utah.GraphX.AdaptType)defValue;
                        }
                    }
                    return theValue;
                }
                set
                {
                        // AdaptPicture_IsValid is not called here, so any AdaptType, including an
                        // undefined number, is written and is replaced only when read back through
                        // the getter's fallback.
                        this.baseHmiObject["AdaptPicture"] = value;
                    
                }
            }
            // Accepts the same two members as the Range attribute on AdaptPicture; any other
            // value, including a number cast to AdaptType that names no member, returns false.
            public bool AdaptPicture_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.AdaptType currentValue)
            {
                if ((Siemens.Welrator.Hmi.Utah.GraphX.AdaptType.None != currentValue) &&
                    (Siemens.Welrator.Hmi.Utah.GraphX.AdaptType.StretchPicture != currentValue))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Authorization required to use this object during Runtime.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true )]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Security")]
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
            {
                get
                {
                     // The as-cast yields null both when nothing is stored and when the entry
                     // holds another type, so callers get null instead of an exception in either
                     // case.
                     return GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
                }
                set
                {
                        this.baseHmiObject["Authorization"] = value;
                    
                }
            }
            /// <summary>
            /// Sets the image scaling type when Layout.AdaptPicture is enabled.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType), "StretchPicture")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [Range(Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType.StretchPicture)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Layout")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType AutoSizing
            {
                get
                {
                    // Follows the same read, check and fallback sequence as AdaptPicture, with
                    // AutoSizing_IsValid as the gate.
                    Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType theValue = (Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType)GetIndexedValue("AutoSizing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType));
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults Result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    // Only StretchPicture passes. For every other stored value, the getter returns
                    // the GetDefaultValue result, or the stored value itself when that lookup
                    // reports Failed.
                    if(!this.AutoSizing_IsValid(theValue))
                    {
                        object defValue = GetDefaultValue("AutoSizing", out Result);
                        if (Result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed)
                        {
                            theValue = (Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType)defValue;
                        }
                    }
                    return theValue;
                }
                set
                {
                        // Any AutoSizingType is accepted on write; the single-value rule applies
                        // only when reading.
                        this.baseHmiObject["AutoSizing"] = value;
                    
                }
            }
            // A one-member range: the test is plain equality with StretchPicture, the sole value
            // in the Range attribute.
            public bool AutoSizing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType currentValue)
            {
                if (Siemens.Welrator.Hmi.Utah.GraphX.AutoSizingType.StretchPicture != currentValue)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// The background color of the element.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "White")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color BackColor
            {
                get
                {
                    // The class attributes name BackColor as both the animation back-color and the
                    // pipette back-color; it is read through GetNearestColor like the other
                    // colors.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BackColor"] = value;
                    
                }
            }
            /// <summary>
            /// A color that the element is changed to when it violates a lower limit. 
            /// If BelowLowerLimitColor is set with the default value "Yellow", 
            /// and you set the color of the element as "White", then if this element 
            /// violates a lower limit, the color of it will be automatically changed to "Yellow".
            /// 
            /// </summary>
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "Yellow")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Limits")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color BelowLowerLimitColor
            {
                get
                {
                    // Stored under its own name, separate from AboveUpperLimitColor; the getter
                    // applies GetNearestColor in the same way.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BelowLowerLimitColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BelowLowerLimitColor"] = value;
                    
                }
            }
            /// <summary>
            /// Bit position of this IO field.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            [Range(MinValue = 0, MaxValue = 31)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("General")]
            public int BitNumber
            {
                get
                {
                     // Returns the stored int without consulting BitNumber_IsValid, so a value
                     // outside 0..31 held by the wrapped object comes back as is; the unboxing
                     // cast needs a boxed int.
                     return (int)GetIndexedValue("BitNumber", typeof(int));
                }
                set
                {
                        // Any int is written, including values the Range attribute excludes, such
                        // as 32.
                        this.baseHmiObject["BitNumber"] = value;
                    
                }
            }
            public bool BitNumber_IsValid(int currentValue)
            {
                // Inclusive bounds 0 and 31, matching the Range attribute: 0 and 31 pass, while -1
                // and 32 fail.
                if (currentValue < 0 || currentValue > 31)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// The color of the border for selected elements.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(Color), "White")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            public System.Drawing.Color BorderBackColor
            {
                get
                {
                    // Hidden from the property grid by Browsable(false), yet read and written by
                    // name like the others; the class pipette attribute names it as the border
                    // back-color role.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BorderBackColor"] = value;
                    
                }
            }
            /// <summary>
            /// The border color of the element.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color BorderColor
            {
                get
                {
                    // Carries no Browsable attribute, unlike most properties here; the class
                    // attributes use BorderColor both as the animation fore-color target and as
                    // the pipette border color.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BorderColor"] = value;
                    
                }
            }
            /// <summary>
            /// A color that the border is changed to when the flashing function 
            /// is OFF. 
            /// If BorderFlashingColorOff is set with the default value "Aqua", 
            /// and you set the BorderColor as "White", then if the flashing function 
            /// is OFF, the border color of element will change to "Aqua".
            /// </summary>
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "Aqua")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Flashing")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color BorderFlashingColorOff
            {
                get
                {
                    // Returns the GetNearestColor result for the off-phase border color;
                    // BorderFlashingColorOn is kept under a separate entry.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BorderFlashingColorOff"] = value;
                    
                }
            }
            /// <summary>
            /// A color that the border is changed to when the flashing function 
            /// is ON. 
            /// If BorderFlashingColorOn is set with the default value "Red", 
            /// and you set the BorderColor as "White", then if the flashing function 
            /// is ON, the border color of this element will be changed to "Red".
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "Red")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("Flashing")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color BorderFlashingColorOn
            {
                get
                {
                    // Read the same way as BorderFlashingColorOff; its report default in the class
                    // attribute is Red, the same as the DefaultValue here.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["BorderFlashingColorOn"] = value;
                    
                }
            }
            /// <summary>
            /// Enable a flashing function for the border.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.Category("Flashing")]
            [System.ComponentModel.DefaultValue(typeof(bool), "false")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(false)]
            public bool BorderFlashingEnabled
            {
                get
                {
                     // Unboxed straight to bool with no validation; a null entry would make the
                     // cast throw NullReferenceException.
                     return (bool)GetIndexedValue("BorderFlashingEnabled", typeof(bool));
                }
                set
                {
                        this.baseHmiObject["BorderFlashingEnabled"] = value;
                    
                }
            }
            /// <summary>
            /// The flashing speed for the border.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Category("Flashing")]
            public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BorderFlashingRate
            {
                get
                {
                     // Unlike Flashing, this enum getter has no _IsValid method and no default
                     // fallback, so any stored FlashingRate, defined or not, is returned as is.
                     return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)GetIndexedValue("BorderFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate));
                }
                set
                {
                        this.baseHmiObject["BorderFlashingRate"] = value;
                    
                }
            }
            /// <summary>
            /// This styles specifies whether to draw the element border three-dimensional.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            public int BorderStyle
            {
                get
                {
                     // There is no setter, so this proxy can read BorderStyle but not change it;
                     // the pipette border-style role on the class points at EdgeStyle instead.
                     return (int)GetIndexedValue("BorderStyle", typeof(int));
                }
            }
            /// <summary>
            /// You can enable this style to draw the border effects.
            /// </summary>
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            [System.ComponentModel.DefaultValue(typeof(bool), "false")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool BorderStyle3D
            {
                get
                {
                     // Plain bool read with no fallback; RefreshProperties.Repaint on this
                     // property asks the property grid to repaint after a change.
                     return (bool)GetIndexedValue("BorderStyle3D", typeof(bool));
                }
                set
                {
                        this.baseHmiObject["BorderStyle3D"] = value;
                    
                }
            }
            /// <summary>
            ///  Border width if border is visible, 0 means no border.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [Range(MinValue = 0, MaxValue = 20)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.DefaultValue(typeof(int), "1")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            public int BorderWidth
            {
                get
                {
                     // The summary defines 0 as no border. The getter does not apply
                     // BorderWidth_IsValid, so a stored width outside 0..20 is returned unchanged.
                     return (int)GetIndexedValue("BorderWidth", typeof(int));
                }
                set
                {
                        // The width is written unchecked, so, for example, 25 reaches the wrapped
                        // object even though BorderWidth_IsValid rejects it.
                        this.baseHmiObject["BorderWidth"] = value;
                    
                }
            }
            public bool BorderWidth_IsValid(int currentValue)
            {
                // Inclusive 0..20, as in the Range attribute: 0 and 20 pass, while 21 and -1 fail.
                if (currentValue < 0 || currentValue > 20)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Bounds of the element.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public System.Drawing.Rectangle Bounds
            {
                get
                {
                     // Bounds, Location and Size are separate named entries. Nothing in this class
                     // derives one from another, so writing Bounds here does not update the other
                     // two.
                     return (System.Drawing.Rectangle)GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle));
                }
                set
                {
                        this.baseHmiObject["Bounds"] = value;
                    
                }
            }
            /// <summary>
            /// Specifies whether this item can be deleted
            /// </summary>
            public bool CanBeDeleted
            {
                get
                {
                     // Read-only: this proxy exposes the entry for reading and offers no setter.
                     return (bool)GetIndexedValue("CanBeDeleted", typeof(bool));
                }
            }
            /// <summary>
            /// Checks whether this item can be grouped
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [System.ComponentModel.DefaultValue(typeof(bool), "true")]
            public bool CanBeGrouped
            {
                get
                {
                     // Read-only with no setter; the value comes straight from the stored bool,
                     // with no fallback.
                     return (bool)GetIndexedValue("CanBeGrouped", typeof(bool));
                }
            }
            /// <summary>
            /// Preselection of rounding of the element.
            /// </summary>
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Pointed")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.ScreenChange|DynamizationTypes.Various|DynamizationTypes.Direct)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [Range(8192)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Category("UTAH_Appearance")]
            public Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle CornerStyle
            {
                get
                {
                    // Follows the same read, check and fallback sequence as AdaptPicture, gated by
                    // CornerStyle_IsValid.
                    Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle theValue = (Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle));
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults Result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    // Worked case: a stored CornerStyle whose numeric value is 0 fails the check,
                    // so the getter returns the GetDefaultValue result. Only a value numerically
                    // equal to 8192 is returned directly.
                    if(!this.CornerStyle_IsValid(theValue))
                    {
                        object defValue = GetDefaultValue("CornerStyle", out Result);
                        // On Failed, the stored value, even one other than 8192, is returned
                        // unchanged.
                        if (Result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed)
                        {
                            theValue = (Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)defValue;
                        }
                    }
                    return theValue;
                }
                set
                {
                        // Written unchecked; a value other than 8192 is stored and is replaced
                        // only when read through the getter.
                        this.baseHmiObject["CornerStyle"] = value;
                    
                }
            }
            public bool CornerStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle currentValue)
            {
                // The enum is compared by its int value against 8192, the single number given to
                // the Range attribute, rather than against a named member.
                if (8192 != (int)currentValue)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// draw Inside of the frame
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DefaultValue(typeof(bool), "true")]
            [Range(true)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool DrawInsideFrame
            {
                get
                {
                     // Returns the stored bool directly; DrawInsideFrame_IsValid is not applied
                     // here, so a stored false comes back as false.
                     return (bool)GetIndexedValue("DrawInsideFrame", typeof(bool));
                }
                set
                {
                        // Writing false is not blocked, although DrawInsideFrame_IsValid accepts
                        // only true.
                        this.baseHmiObject["DrawInsideFrame"] = value;
                    
                }
            }
            public bool DrawInsideFrame_IsValid(bool currentValue)
            {
                // Accepts only true, mirroring Range(true).
                if (currentValue != true)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Edge style of the element.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "None")]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Hollow, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle
            {
                get
                {
                    // Follows the same read, check and fallback sequence as AdaptPicture, gated by
                    // EdgeStyle_IsValid.
                    Siemens.Welrator.Hmi.Utah.GraphX.LineStyle theValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults Result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    if(!this.EdgeStyle_IsValid(theValue))
                    {
                        object defValue = GetDefaultValue("EdgeStyle", out Result);
                        // If the lookup fails, a stored LineStyle other than Hollow or None is
                        // returned as it is.
                        if (Result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed)
                        {
                            theValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)defValue;
                        }
                    }
                    return theValue;
                }
                set
                {
                        // EdgeStyle is the entry the class pipette attribute uses for the
                        // border-style role; it is written unchecked.
                        this.baseHmiObject["EdgeStyle"] = value;
                    
                }
            }
            public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue
                )
            {
                // Hollow and None pass, as in the Range attribute, and any other LineStyle returns
                // false. The casts to LineStyle leave the compared values unchanged.
                if (currentValue != (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Hollow &&
                    currentValue != (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Desired value of object.
            /// </summary>
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Security")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.DefaultValue(typeof(bool), "True")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.Various)]
            public bool Enabled
            {
                get
                {
                     // Plain bool read; the Various dynamization type allowed by the attribute
                     // does not change how this proxy reads or writes the stored entry.
                     return (bool)GetIndexedValue("Enabled", typeof(bool));
                }
                set
                {
                        this.baseHmiObject["Enabled"] = value;
                    
                }
            }
            /// <summary>
            /// Enables the element to be enlargened to the size of a picture
            /// </summary>
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(bool), "false")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("UTAH_Layout")]
            public bool FitToLargest
            {
                get
                {
                     // Plain bool read and write with no fallback; the Repaint refresh asks the
                     // property grid to redraw after the value changes.
                     return (bool)GetIndexedValue("FitToLargest", typeof(bool));
                }
                set
                {
                        this.baseHmiObject["FitToLargest"] = value;
                    
                }
            }
            /// <summary>
            /// Keep it for backwards compatibility.
            /// Check the enumeration FlashingType for more details.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [Range(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None)]
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None|DynamizationTypes.Various)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("Flashing")]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
            {
                get
                {
                    // Follows the same read, check and fallback sequence as AdaptPicture, gated by
                    // Flashing_IsValid.
                    Siemens.Welrator.Hmi.Utah.GraphX.FlashingType theValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
                    Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults Result = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                    // Only None passes, so a stored value of any other FlashingType is replaced by
                    // the GetDefaultValue result unless that lookup reports Failed.
                    if(!this.Flashing_IsValid(theValue))
                    {
                        object defValue = GetDefaultValue("Flashing", out Result);
                        if (Result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed)
                        {
                            theValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)defValue;
                        }
                    }
                    return theValue;
                }
                set
                {
                        // Any FlashingType is written; the None-only rule applies when reading
                        // back.
                        this.baseHmiObject["Flashing"] = value;
                    
                }
            }
            public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
            {
                // Tests equality with None, the single value in the Range attribute; Flashing is
                // also the animation flashing target named on the class.
                if (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None != currentValue)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Enable a flashing function for the fill color.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Flashing")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.DefaultValue(typeof(bool), "false")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool FlashingEnabled
            {
                get
                {
                     // Read-only with no setter; the value is unboxed straight from the stored
                     // entry.
                     return (bool)GetIndexedValue("FlashingEnabled", typeof(bool));
                }
            }
            /// <summary>
            /// The flashing speed.
            /// </summary>
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Flashing")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate FlashingRate
            {
                get
                {
                     // Read-only; unlike BorderFlashingRate, this proxy offers no setter for the
                     // fill flashing rate.
                     return (Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)GetIndexedValue("FlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate));
                }
            }
            /// <summary>
            /// A transparent color to be represented during flashing. 
            /// If FlashTransparentColor is set with the default value "Fuchsia", 
            /// then the element with this color will show transparency effects
            /// through the underlying screen background in the flashing state.
            /// </summary>
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.DefaultValue(typeof(Color), "Fuchsia")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Flashing")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color FlashTransparentColor
            {
                get
                {
                     // Unlike the other color getters, this one returns the stored color without
                     // passing it through GetNearestColor, and there is no setter.
                     return (System.Drawing.Color)GetIndexedValue("FlashTransparentColor", typeof(System.Drawing.Color));
                }
            }
            /// <summary>
            /// Color of the focus.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Color FocusColor
            {
                get
                {
                    // Read through GetNearestColor and written unchecked, like the other writable
                    // colors.
                    return this.GetNearestColor((System.Drawing.Color)GetIndexedValue("FocusColor", typeof(System.Drawing.Color)));
                }
                set
                {
                        this.baseHmiObject["FocusColor"] = value;
                    
                }
            }
            /// <summary>
            /// With of the focus.
            /// </summary>
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(int), "1")]
            [Range(MinValue = 1, MaxValue = 10)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            public int FocusWidth
            {
                get
                {
                     // Returns the stored int without FocusWidth_IsValid, so a width outside 1..10
                     // is not corrected on read.
                     return (int)GetIndexedValue("FocusWidth", typeof(int));
                }
                set
                {
                        // Written without FocusWidth_IsValid, so 0 is accepted here even though
                        // the check rejects it.
                        this.baseHmiObject["FocusWidth"] = value;
                    

                }
            }
            public bool FocusWidth_IsValid(int currentValue)
            {
                // Inclusive 1..10: 0 fails here, unlike BorderWidth, whose range starts at 0; 10
                // passes and 11 fails.
                if (currentValue < 1 || currentValue > 10)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Height of the element in pixels.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.DefaultValue(typeof(int), "50")]
            [Range(MinValue = 0, MaxValue = 5000)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Layout")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            public int Height
            {
                get
                {
                     // Height is read as its own entry, separate from Size; this class does not
                     // keep the two in step.
                     return (int)GetIndexedValue("Height", typeof(int));
                }
                set
                {
                        // Writing Height changes only the Height entry; this class does not touch
                        // Size or Bounds.
                        this.baseHmiObject["Height"] = value;
                    
                }
            }
            public bool Height_IsValid(int currentValue)
            {
                // Inclusive 0..5000, as in the Range attribute: 5000 passes and 5001 fails;
                // Width_IsValid uses the same bounds.
                if (currentValue < 0 || currentValue > 5000)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// The help text that is shown if the focus is placed over the element.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "InfoHelpTC_Screen01")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.DefaultValue(typeof(string), "")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Misc")]
            [System.ComponentModel.Description("Help text")]
            public string HelpText
            {
                get
                {
                     // The as-cast returns null when the entry is absent or is not a string, so a
                     // caller can receive null rather than a string.
                     return GetIndexedValue("HelpText", typeof(string)) as string;
                }
                set
                {
                        // The HandleAs attribute names an HmiText handle type, but this setter
                        // writes the given string as is.
                        this.baseHmiObject["HelpText"] = value;
                    
                }
            }
            /// <summary>
            /// Checks whether the item is sizeable, like top, left, right, bottom
            /// </summary>
            public bool IsSizeable
            {
                get
                {
                     // Read-only, with no setter in this proxy.
                     return (bool)GetIndexedValue("IsSizeable", typeof(bool));
                }
            }
            /// <summary>
            /// Layer to which the ScreenItem is assigned.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            [Range(MinValue = 0, MaxValue = 31)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Misc")]
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
            public int Layer
            {
                get
                {
                     // Returns the stored layer without Layer_IsValid.
                     return (int)GetIndexedValue("Layer", typeof(int));
                }
                set
                {
                        // Any layer number is written, including 32, even though Layer_IsValid
                        // rejects it.
                        this.baseHmiObject["Layer"] = value;
                    
                }
            }
            public bool Layer_IsValid(int currentValue)
            {
                // Inclusive 0..31: 31 passes and 32 fails; the bounds match BitNumber's but apply
                // to a different entry.
                if (currentValue < 0 || currentValue > 31)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Distance in pixels of the element from the left image border.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            [Range(MinValue = -32767, MaxValue = 32767)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None|DynamizationTypes.Various)]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Layout")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            public int Left
            {
                get
                {
                     // Plain int read; Left_IsValid is not applied.
                     return (int)GetIndexedValue("Left", typeof(int));
                }
                set
                {
                        // Left is written on its own; this class does not also update Location or
                        // Bounds.
                        this.baseHmiObject["Left"] = value;
                    
                }
            }
            public bool Left_IsValid(int currentValue)
            {
                // Inclusive -32767..32767, so -32768 fails while -32767 and 32767 pass;
                // Top_IsValid uses identical bounds.
                if (currentValue < -32767 || currentValue > 32767)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Preselection of the style for rounding the start and end points of the line.
            /// </summary>
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.ScreenChange|DynamizationTypes.Various|DynamizationTypes.Direct)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Appearance")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle
            {
                get
                {
                     // Returned without validation or default fallback, unlike CornerStyle, even
                     // though both carry the same dynamization attribute.
                     return (Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle));
                }
                set
                {
                        this.baseHmiObject["LineEndShapeStyle"] = value;
                    
                }
            }
            /// <summary>
            /// The top-left corner of the element's bounding rectangle (including 
            /// border, shadow etc.)
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            public System.Drawing.Point Location
            {
                get
                {
                     // Unboxed straight to Point; a null entry would make the cast throw
                     // NullReferenceException.
                     return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point));
                }
                set
                {
                        // Location is written as one Point; this class does not update the
                        // separate Left and Top entries from it.
                        this.baseHmiObject["Location"] = value;
                    
                }
            }
            /// <summary>
            /// Specifies whether an IO field is to be an input, output or input/output field.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType), "InOutput")]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("General")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            public Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType Mode
            {
                get
                {
                     // Returned without validation. RefreshProperties.All on Mode asks the
                     // property grid to re-query every property after a change, and ProcessValue's
                     // Direction attribute refers to Mode by name.
                     return (Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType)GetIndexedValue("Mode", typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType));
                }
                set
                {
                        // Any GraphicIOFieldType is written; this class has no validity method for
                        // Mode.
                        this.baseHmiObject["Mode"] = value;
                    
                }
            }
            /// <summary>
            /// Name of a screen element.
            /// </summary>
            [System.ComponentModel.Category("UTAH_Misc")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [CharacterRestriction]
            [System.ComponentModel.Browsable(true)]
            public string Name
            {
                get
                {
                     // The as-cast yields null for an absent or non-string entry;
                     // CharacterRestriction on the property is metadata and is not applied in this
                     // getter or setter.
                     return GetIndexedValue("Name", typeof(string)) as string;
                }
                set
                {
                        this.baseHmiObject["Name"] = value;
                    
                }
            }
            /// <summary>
            /// Value which shall be displayed in the IO field.
            /// </summary>
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.DefaultValue(typeof(int), "1")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [Range(MinValue = -2147483648, MaxValue = 2147483647)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Category("General")]
            public int OnValue
            {
                get
                {
                     // Plain int read with no check.
                     return (int)GetIndexedValue("OnValue", typeof(int));
                }
                set
                {
                        this.baseHmiObject["OnValue"] = value;
                    
                }
            }
            public bool OnValue_IsValid(int currentValue)
            {
                // The bounds equal int.MinValue and int.MaxValue, so for any int argument both
                // comparisons are false and the method returns true; for example, -2147483648 and
                // 2147483647 both pass.
                if (currentValue < -2147483648 || currentValue > 2147483647)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Additional value for IO field.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".TextAndGraphicLists.HmiGraphicList", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "Visible=1 AND Active=1", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Tag)]
            [System.ComponentModel.Description("GraphicList for GraphicIOField")]
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.Category("General")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
            [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
            public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle PictureList
            {
                get
                {
                     // The as-cast yields null when no handle is stored or when the entry holds
                     // another type.
                     return GetIndexedValue("PictureList", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
                }
                set
                {
                        this.baseHmiObject["PictureList"] = value;
                    
                }
            }
            /// <summary>
            /// Background picture of the screen element.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
            [System.ComponentModel.Category("General")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIImageTypeConverter))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(System.Drawing.Design.UITypeEditor))]
            public System.Drawing.Image PictureOff
            {
                get
                {
                     // Returns null when the entry is absent or is not an Image. PictureOff and
                     // PictureOn are separate entries, and this class derives neither from the
                     // other.
                     return GetIndexedValue("PictureOff", typeof(System.Drawing.Image)) as System.Drawing.Image;
                }
                set
                {
                        // The value goes to the indexer as given, null included; this setter does
                        // no handle conversion of its own despite the HandleAs attribute.
                        this.baseHmiObject["PictureOff"] = value;
                    
                }
            }
            /// <summary>
            /// Background picture of the screen element.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(System.Drawing.Design.UITypeEditor))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("General")]
            [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIImageTypeConverter))]
            public System.Drawing.Image PictureOn
            {
                get
                {
                     // Read the same way as PictureOff, from its own entry.
                     return GetIndexedValue("PictureOn", typeof(System.Drawing.Image)) as System.Drawing.Image;
                }
                set
                {
                        this.baseHmiObject["PictureOn"] = value;
                    
                }
            }
            /// <summary>
            /// Process value of this IO field.
            /// </summary>
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            [Range(MinValue = 0, MaxValue = 2147483647)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.Direct)]
            [System.ComponentModel.Category("General")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.AvailableDataType]
            [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.Direction(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections.HmiWrite, "Mode")]
            public int ProcessValue
            {
                get
                {
                     // Plain int read; ProcessValue_IsValid is not applied, so a negative stored
                     // value is returned as is.
                     return (int)GetIndexedValue("ProcessValue", typeof(int));
                }
                set
                {
                        // Any int is written, including negatives that ProcessValue_IsValid
                        // rejects.
                        this.baseHmiObject["ProcessValue"] = value;
                    
                }
            }
            public bool ProcessValue_IsValid(int currentValue)
            {
                // Only negatives fail, because the upper comparison against int.MaxValue can never
                // be true for an int: -1 fails, while 0 and 2147483647 pass.
                if (currentValue < 0 || currentValue > 2147483647)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Width and height of the element in pixels.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DefaultValue(typeof(Size), "80,50")]
            public System.Drawing.Size Size
            {
                get
                {
                     // Unboxed straight to Size; this class writes Size, Width and Height as
                     // independent entries.
                     return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size));
                }
                set
                {
                        // Size is written as one value; this class does not update Width or Height
                        // from it.
                        this.baseHmiObject["Size"] = value;
                    
                }
            }
            /// <summary>
            /// Defines the order in which the HMI device's focus will pass from screen element.
            /// </summary>
            [Range(MinValue = 0, MaxValue = 32767)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.DefaultValue(typeof(int), "1")]
            public int TabIndex
            {
                get
                {
                     // Plain int read without TabIndex_IsValid.
                     return (int)GetIndexedValue("TabIndex", typeof(int));
                }
                set
                {
                        this.baseHmiObject["TabIndex"] = value;
                    
                }
            }
            public bool TabIndex_IsValid(int currentValue)
            {
                // Inclusive 0..32767, so 0 and 32767 pass and 32768 fails.
                if (currentValue < 0 || currentValue > 32767)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// The tool tip that is shown for the element.
            /// </summary>
            [System.ComponentModel.DefaultValue(typeof(string), "")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "InfoHelpTC_Screen02")]
            [System.ComponentModel.Category("UTAH_Misc")]
            [System.ComponentModel.Browsable(false)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            public string ToolTipText
            {
                get
                {
                     // Returns null when the entry is absent or is not a string.
                     return GetIndexedValue("ToolTipText", typeof(string)) as string;
                }
                set
                {
                        this.baseHmiObject["ToolTipText"] = value;
                    
                }
            }
            /// <summary>
            /// Distance in pixels from the top of the screen.
            /// </summary>
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Layout")]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [Range(MinValue = -32767, MaxValue = 32767)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None|DynamizationTypes.Various)]
            [System.ComponentModel.DefaultValue(typeof(int), "0")]
            public int Top
            {
                get
                {
                     // Plain int read without Top_IsValid.
                     return (int)GetIndexedValue("Top", typeof(int));
                }
                set
                {
                        // Top is written on its own; this class does not update Location or
                        // Bounds.
                        this.baseHmiObject["Top"] = value;
                    
                }
            }
            public bool Top_IsValid(int currentValue)
            {
                // Same bounds as Left_IsValid: -32768 fails, while -32767 and 32767 pass.
                if (currentValue < -32767 || currentValue > 32767)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Enables a color that will be used for transparency outside of flashing mode.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [System.ComponentModel.Category("UTAH_Flashing")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.DefaultValue(typeof(bool), "False")]
            public bool UseFlashTransparentColor
            {
                get
                {
                     // Read-only with no setter; unboxed straight to bool.
                     return (bool)GetIndexedValue("UseFlashTransparentColor", typeof(bool));
                }
            }
            /// <summary>
            /// This style enables the transparency for elements that have a non-rectangular form.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(bool), "false")]
            [Range(false)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [System.ComponentModel.Category("UTAH_Appearance")]
            public bool UseTransparentColor
            {
                get
                {
                     // Returns the stored bool directly, without UseTransparentColor_IsValid.
                     return (bool)GetIndexedValue("UseTransparentColor", typeof(bool));
                }
                set
                {
                        // Writing true is not blocked here, even though
                        // UseTransparentColor_IsValid accepts only false.
                        this.baseHmiObject["UseTransparentColor"] = value;
                    
                }
            }
            public bool UseTransparentColor_IsValid(bool currentValue)
            {
                // Only false passes, mirroring Range(false); an argument of true returns false.
                if (currentValue != false)
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// This style enables the display of the element. This is only relevant 
            /// during configuration. Use the "Visible" dynamization to determine the
            /// visibility of the element during Runtime.
            /// 
            /// </summary>
            [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.Category("UTAH_Misc")]
            [System.ComponentModel.DefaultValue(typeof(bool), "true")]
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.Various)]
            [System.ComponentModel.Browsable(false)]
            public bool Visible
            {
                get
                {
                     // Plain bool read; per the summary, this governs visibility at configuration
                     // time, and the class report list gives it a default of true.
                     return (bool)GetIndexedValue("Visible", typeof(bool));
                }
                set
                {
                        // Writes only the configuration-time flag; nothing in this class links it
                        // to a runtime visibility dynamization.
                        this.baseHmiObject["Visible"] = value;
                    
                }
            }
            /// <summary>
            /// Width of the element in pixels.
            /// </summary>
            [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
            [Range(MinValue = 0, MaxValue = 5000)]
            [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(DynamizationTypes.None)]
            [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
            [System.ComponentModel.DefaultValue(typeof(int), "80")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("UTAH_Layout")]
            public int Width
            {
                get
                {
                     // Plain int read without Width_IsValid.
                     return (int)GetIndexedValue("Width", typeof(int));
                }
                set
                {
                        // Only the Width entry is written; this proxy does not update Size or
                        // Bounds.
                        this.baseHmiObject["Width"] = value;
                    
                }
            }
            public bool Width_IsValid(int currentValue)
            {
                // Inclusive 0..5000, the same bounds as Height_IsValid: 0 passes and 5001 fails.
                if (currentValue < 0 || currentValue > 5000)
                {
                    return false;
                }
                return true;
            }
        // Tagged with script event number 7. The add and remove accessors have empty bodies, so
        // this proxy does not store a handler passed to them.
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(7)]
        public event EventHandler Activate
        {
            add
            {
            }
            remove
            {
            }
        }
        // Tagged with script event number 8; like Activate, its accessors keep no handler list in
        // this class.
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEvent(8)]
        public event EventHandler Deactivate
        {
            add
            {
            }
            remove
            {
            }
        }
        // Shared by all instances and read only by GetTargetType; it starts true and is set to
        // false after the first RegisterType call returns.
        private static bool IsNotRegistered = true;
    }
}
