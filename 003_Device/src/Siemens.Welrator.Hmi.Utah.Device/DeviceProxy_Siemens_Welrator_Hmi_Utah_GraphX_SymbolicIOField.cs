/*
 * Wraps one HMI screen-item object and presents its stored settings as typed properties with
 * attributes for a designer property grid, editors and reports. Each named-setting getter reads
 * through the inherited GetIndexedValue, passing the setting name and expected type. Each setter
 * writes through the indexer of the IPropertyAccess field instead. The base class and that field
 * must therefore refer to the same object, which the constructor and the BaseHmiObject setter keep
 * in step. Five enum getters check the stored value with a matching _IsValid method and fall back
 * to GetDefaultValue when it fails. Static members register and resolve the target type once per
 * process.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using UITypeEditorInPlace = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using UITypeEditorLibrary = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;

    // Report metadata made of three parallel arrays: position i of the names, types and values
    // arrays describe the same setting, so all three must keep 32 entries in the same order. For
    // example, the ninth entry pairs BorderFlashingColorOn with Color and "Red". The report values
    // are listed separately from the DefaultValue attributes on the properties below and do not
    // always match them: TabIndex is "0" here but "1" on the property, and CornerStyle is "Round"
    // here but "Pointed" on the property. Mode is typed here as GraphicIOFieldType, while the
    // property below uses SymbolicIOFieldType.
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertiesInfoForReports(new string[] {
                    "AboveUpperLimitColor", 
                    "Visible", 
                    "BackFlashingColorOff", 
                    "BackFlashingColorOn", 
                    "BackFlashingRate", 
                    "BackFlashingEnabled", 
                    "BelowLowerLimitColor", 
                    "BorderFlashingColorOff", 
                    "BorderFlashingColorOn", 
                    "BorderFlashingRate", 
                    "BorderFlashingEnabled", 
                    "Flashing", 
                    "FlashingEnabled", 
                    "FlashingOnLimitViolation", 
                    "FlashingRate", 
                    "FlashTransparentColor", 
                    "ToolTipText", 
                    "Authorization", 
                    "Enabled", 
                    "Mode", 
                    "AcceptOnFull", 
                    "AcceptOnExit", 
                    "ClearOnError", 
                    "ClearOnFocus", 
                    "CursorControl", 
                    "EditOnFocus", 
                    "FocusWidth", 
                    "FocusColor", 
                    "HelpText", 
                    "LineEndShapeStyle", 
                    "CornerStyle", 
                    "TabIndex"}, new System.Type[] {
                    typeof(System.Drawing.Color), 
                    typeof(bool), 
                    typeof(System.Drawing.Color), 
                    typeof(System.Drawing.Color), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), 
                    typeof(bool), 
                    typeof(System.Drawing.Color), 
                    typeof(System.Drawing.Color), 
                    typeof(System.Drawing.Color), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), 
                    typeof(bool), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), 
                    typeof(System.Drawing.Color), 
                    typeof(string), 
                    typeof(string), 
                    typeof(bool), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.GraphicIOFieldType), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(bool), 
                    typeof(int), 
                    typeof(System.Drawing.Color), 
                    typeof(string), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), 
                    typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), 
                    typeof(int)}, new string[] {
                    "", 
                    "true", 
                    "", 
                    "", 
                    "", 
                    "", 
                    "", 
                    "", 
                    "Red", 
                    "", 
                    "", 
                    "None", 
                    "false", 
                    "false", 
                    "", 
                    "", 
                    "", 
                    "", 
                    "false", 
                    "Output", 
                    "false", 
                    "false", 
                    "false", 
                    "false", 
                    "false", 
                    "false", 
                    "1", 
                    "", 
                    "", 
                    "Round", 
                    "Round", 
                    "0"})]
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.FontPropertyName(FontPropertyName="Font")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_TextColor="ForeColor", Pipette_BorderColor="BorderColor", Pipette_BorderBackColor="BorderBackColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColor(new string[] {
                    "ForeColor"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashing(new string[] {
                    "Flashing"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColor(new string[] {
                    "BackColor"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.NonReusable]
    [DesignerCategory("None")]
    [Designer(typeof(ScreenItemViewDesignerSymbolicIOField))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Process-wide flag that GetTargetType reads and clears. It starts true, so only the first
        // call performs the type registration.
        private static bool IsNotRegistered = true;

        // Read only through the static ES2RT_SubGeneratorAssembly property. Nothing in this class
        // assigns it after it is initialized.
        private static string s_ES2RT_SubGeneratorAssembly = "Smart1_3";

        // Second reference to the wrapped object, typed as IPropertyAccess so that setters can use
        // its string indexer. Getters never read this field; they go through the base class
        // instead.
        private IPropertyAccess baseHmiObject;

        // The argument is cast to HmiScreenItem for the base constructor and also stored as
        // IPropertyAccess. An object that is not an HmiScreenItem makes the cast throw
        // InvalidCastException before the field is assigned.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField(IPropertyAccess BaseHmiObject) : 
                base(((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)(BaseHmiObject)))
        {
            // Without this assignment every setter below would dereference a null field.
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                // Reads come back through the base class, not through the local field.
                return base.BaseHmiObject;
            }
            set
            {
                // The base reference must be updated first. After that the typed field is
                // realigned so that getters (via base) and setters (via the field) keep addressing
                // the same object.
                base.BaseHmiObject = value;
                // Uses 'as', so a value that does not implement IPropertyAccess leaves the field
                // null. Every later property setter would then throw NullReferenceException, while
                // getters would still work through base.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }

        // Factory used through the IHmiDeviceProxy interface to produce a fresh proxy of this same
        // type around another object. The hard cast throws InvalidCastException when hmiObject is
        // not IPropertyAccess, and the constructor adds a second cast to HmiScreenItem.
        public override global::Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField(((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)(hmiObject)));
        }

        // Returns the runtime type behind this proxy. On the first call it registers the type name
        // together with its assembly name with TypeResolver, then clears the flag. Every call, the
        // first included, then asks TypeResolver to resolve the same type name.
        public static System.Type GetTargetType()
        {
            if ((DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField.IsNotRegistered == true))
            {
                // The registration must come before Resolve, because it supplies the assembly name
                // that Resolve is then expected to use for this type name.
                global::Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.SymbolicIOField", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // Clearing the flag only after RegisterType returns means an exception during
                // registration leaves the flag set, so the next call tries again.
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField.IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.SymbolicIOField");
        }

        // Fixed at false for this class and not tied to any instance state.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return false;
            }
        }

        // Static accessor for the string held in s_ES2RT_SubGeneratorAssembly.
        public static string ES2RT_SubGeneratorAssembly
        {
            get
            {
                return DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_SymbolicIOField.s_ES2RT_SubGeneratorAssembly;
            }
        }

        // Name is stored under the key "Name". The getter's 'as string' yields null rather than
        // throwing when the stored value is missing or is not a string.
        [Category("UTAH_Misc")]
        [CharacterRestriction]
        [SupportedDynamicTypes]
        [Browsable(true)]
        [PropertyChangedEvent]
        public string Name
        {
            get
            {
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }

        // The RangeAttribute bounds 0..5000 are repeated in Height_IsValid. If one is changed, the
        // other must change with it.
        [Category("UTAH_Layout")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [DefaultValue(typeof(int), "27")]
        [PropertyChangedEvent]
        public int Height
        {
            get
            {
                // The unboxing cast requires GetIndexedValue to return a boxed int. A null result
                // throws NullReferenceException, and another boxed type throws
                // InvalidCastException. The same holds for every int, bool and struct getter in
                // this class.
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }

        // Both bounds are inclusive. For example, 0 and 5000 pass, while -1 and 5001 fail. The
        // Height getter and setter never call this check, so an out-of-range value can still be
        // stored and read back unchanged.
        public bool Height_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 5000)))
            {
                return false;
            }
            return true;
        }

        // Width shares Height's 0..5000 range, but it is also browsable and uses the spin editor,
        // while Height has neither attribute.
        [Category("UTAH_Layout")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Browsable(true)]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [DefaultValue(typeof(int), "60")]
        [PropertyChangedEvent]
        public int Width
        {
            get
            {
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        // Inclusive range 0..5000, the same as Height_IsValid. For example, Width 60 (the declared
        // default) passes and 6000 fails. Nothing in this class calls it.
        public bool Width_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 5000)))
            {
                return false;
            }
            return true;
        }

        // Left and Top allow negative positions, down to -32767. Unlike most settings, they list
        // only VisualValue as a supported dynamic type.
        [Category("UTAH_Layout")]
        [SupportedDynamicTypes(SupportedDynamicTypes.VisualValue)]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "0")]
        [Browsable(true)]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [PropertyChangedEvent]
        public int Left
        {
            get
            {
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        // Inclusive bounds ±32767. For example, -32767 passes and -32768 fails, so the int minimum
        // for 16 bits is excluded.
        public bool Left_IsValid(int currentValue)
        {
            if (((currentValue < -32767) 
                        || (currentValue > 32767)))
            {
                return false;
            }
            return true;
        }

        [Category("UTAH_Layout")]
        [SupportedDynamicTypes(SupportedDynamicTypes.VisualValue)]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Browsable(true)]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        public int Top
        {
            get
            {
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        // Same inclusive ±32767 test as Left_IsValid. For example, Top 32767 passes and 32768
        // fails.
        public bool Top_IsValid(int currentValue)
        {
            if (((currentValue < -32767) 
                        || (currentValue > 32767)))
            {
                return false;
            }
            return true;
        }

        // The editor and type converter are named by "type, assembly" strings, which lets the
        // designer load them by name instead of through a compile-time reference. The converter
        // type name is written as it stands in the string.
        [Category("UTAH_Misc")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.Gra" +
                "phXScreen", typeof(UITypeEditor))]
        [RangeAttribute(MinValue=0, MaxValue=31)]
        [SupportedDynamicTypes]
        [Browsable(true)]
        [DefaultValue(typeof(int), "0")]
        [PropertyChangedEvent]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator" +
                ".Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get
            {
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }

        // Inclusive range 0..31, which gives 32 layers. For example, 31 passes and 32 fails.
        public bool Layer_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 31)))
            {
                return false;
            }
            return true;
        }

        // Hidden from the browser, yet still listed in the report metadata above.
        [Browsable(false)]
        [RangeAttribute(MinValue=0, MaxValue=32767)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [DefaultValue(typeof(int), "1")]
        [PropertyChangedEvent]
        public int TabIndex
        {
            get
            {
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        // Inclusive range 0..32767. For example, the declared default of 1 passes and -1 fails.
        public bool TabIndex_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 32767)))
            {
                return false;
            }
            return true;
        }

        // RefreshProperties.All makes the grid requery every property after a change. Attributes
        // such as ProcessValue's Direction refer to Mode by name, so their display may depend on
        // it.
        [Category("General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(typeof(SymbolicIOFieldType), "InOutput")]
        [PropertyChangedEvent]
        public SymbolicIOFieldType Mode
        {
            get
            {
                // The stored value is returned as read. Mode has no _IsValid fallback, unlike
                // BackFillStyle or EdgeStyle.
                return ((SymbolicIOFieldType)(this.GetIndexedValue("Mode", typeof(SymbolicIOFieldType))));
            }
            set
            {
                this.baseHmiObject["Mode"] = value;
            }
        }

        // The range covers the full int span, so neither this attribute nor OnValue_IsValid
        // restricts anything.
        [Category("General")]
        [RangeAttribute(MinValue=-2147483648, MaxValue=2147483647)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "1")]
        [PropertyChangedEvent]
        public int OnValue
        {
            get
            {
                return ((int)(this.GetIndexedValue("OnValue", typeof(int))));
            }
            set
            {
                this.baseHmiObject["OnValue"] = value;
            }
        }

        // Every int lies within Int32.MinValue..Int32.MaxValue, so this returns true for any
        // argument. For example, int.MinValue and int.MaxValue both pass.
        public bool OnValue_IsValid(int currentValue)
        {
            if (((currentValue < System.Int32.MinValue) 
                        || (currentValue > System.Int32.MaxValue)))
            {
                return false;
            }
            return true;
        }

        // The Direction attribute links this property to Mode by name. Only TagValue is listed as
        // a supported dynamic type here.
        [Category("General")]
        [SupportedDynamicTypes(SupportedDynamicTypes.TagValue)]
        [RangeAttribute(MinValue=0, MaxValue=2147483647)]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [AvailableDataType]
        [DefaultValue(typeof(int), "0")]
        [Direction(PropertyDirections.OutputOnly, "Mode")]
        [PropertyChangedEvent]
        public int ProcessValue
        {
            get
            {
                return ((int)(this.GetIndexedValue("ProcessValue", typeof(int))));
            }
            set
            {
                this.baseHmiObject["ProcessValue"] = value;
            }
        }

        // Only the lower bound can reject a value, since no int exceeds Int32.MaxValue. For
        // example, -1 fails and 0 passes.
        public bool ProcessValue_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > System.Int32.MaxValue)))
            {
                return false;
            }
            return true;
        }

        // Read-only: there is no setter, so this proxy can report the stored value but never
        // change it.
        [DefaultValue(typeof(int), "0")]
        [Category("General")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        public int InputValue
        {
            get
            {
                return ((int)(this.GetIndexedValue("InputValue", typeof(int))));
            }
        }

        // The DefaultValue is the string "0", not a number. HandleAs marks the value to be treated
        // as a text object, and TextObjectProperties points it at the Font property for its font.
        [Category("General")]
        [SupportedDynamicTypes]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [DefaultValue(typeof(string), "0")]
        [TextCategoryAttribute(CategoryName="ScreenTC_Screen01")]
        [TextObjectProperties(FontPropertyName="Font")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextInPlaceEditor, Siem" +
                "ens.Welrator.Hmi.ScreenModules.ModuleSnapins.Scan", typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public string TextOff
        {
            get
            {
                return (this.GetIndexedValue("TextOff", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["TextOff"] = value;
            }
        }

        // Mirror of TextOff with the default string "1". It has the same text category and the
        // same multiline in-place editor named by string.
        [Category("General")]
        [DefaultValue(typeof(string), "1")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextInPlaceEditor, Siem" +
                "ens.Welrator.Hmi.ScreenModules.ModuleSnapins.Scan", typeof(UITypeEditor))]
        [TextCategoryAttribute(CategoryName="ScreenTC_Screen01")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [SupportedDynamicTypes]
        [TextObjectProperties(FontPropertyName="Font")]
        [PropertyChangedEvent]
        public string TextOn
        {
            get
            {
                return (this.GetIndexedValue("TextOn", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["TextOn"] = value;
            }
        }

        // Help text belongs to a separate text category from the on/off texts, and a Description
        // attribute supplies its grid caption.
        [Category("UTAH_Misc")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [DefaultValue(typeof(string), "")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [TextCategoryAttribute(CategoryName="InfoHelpTC_Screen01")]
        [Browsable(true)]
        [Description("Help text.")]
        public string HelpText
        {
            get
            {
                return (this.GetIndexedValue("HelpText", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["HelpText"] = value;
            }
        }

        // The same handling as HelpText, but hidden from the grid and placed in a second info/help
        // text category.
        [Category("UTAH_Misc")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [DefaultValue(typeof(string), "")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [PropertyChangedEvent]
        [TextCategoryAttribute(CategoryName="InfoHelpTC_Screen02")]
        [Browsable(false)]
        public string ToolTipText
        {
            get
            {
                return (this.GetIndexedValue("ToolTipText", typeof(string)) as string);
            }
            set
            {
                this.baseHmiObject["ToolTipText"] = value;
            }
        }

        // Hidden from the grid even though it has a check-box editor. The editor is named by
        // string here, while other bool properties reference the same editor type directly.
        [Category("UTAH_Misc")]
        [SupportedDynamicTypes(SupportedDynamicTypes.VisualValue)]
        [DefaultValue(typeof(bool), "true")]
        [Browsable(false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siem" +
                "ens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool Visible
        {
            get
            {
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }

        // LogOperation and AskOperationMotive are plain stored bools in the Security category.
        // Both default to false and are hidden from the grid.
        [Category("Security")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool LogOperation
        {
            get
            {
                return ((bool)(this.GetIndexedValue("LogOperation", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["LogOperation"] = value;
            }
        }

        [Category("Security")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "false")]
        [Browsable(false)]
        [PropertyChangedEvent]
        public bool AskOperationMotive
        {
            get
            {
                return ((bool)(this.GetIndexedValue("AskOperationMotive", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["AskOperationMotive"] = value;
            }
        }

        // ApplicableTypes limits the object picker to the named runtime-authorization type. The
        // getter's 'as HmiObjectHandle' gives null when nothing is stored or the value is of
        // another type.
        [Category("Security")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siem" +
                "ens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        [ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [PropertyChangedEvent]
        public HmiObjectHandle Authorization
        {
            get
            {
                return (this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["Authorization"] = value;
            }
        }

        // Its DefaultValue is "True" with a capital T, while other bools in this class use
        // lowercase strings. Both forms parse as bool.
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.VisualValue)]
        [DefaultValue(typeof(bool), "True")]
        [Browsable(true)]
        [Category("Security")]
        public bool Enabled
        {
            get
            {
                return ((bool)(this.GetIndexedValue("Enabled", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        // Color getters pass the stored color through the inherited GetNearestColor, so a read can
        // return a different color from the one last written.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "White")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color BackColor
        {
            get
            {
                // The unbox to Color must succeed before GetNearestColor sees the value. A null
                // stored value throws here.
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        // One of five validated getters. The RangeAttribute lists Solid and Transparent, and
        // BackFillStyle_IsValid accepts exactly those two.
        [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Transparent })]
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(FillStyle), "Solid")]
        [Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public FillStyle BackFillStyle
        {
            get
            {
                // Step 1: read the raw stored value.
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(this.GetIndexedValue("BackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle))));
                // The result starts at default(PropertyResults). It is only filled in if the
                // fallback below is taken, and it is read only inside that branch.
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Step 2: a stored value outside Solid/Transparent triggers the fallback. For
                // example, any other FillStyle member leads to a GetDefaultValue("BackFillStyle")
                // call.
                if ((BackFillStyle_IsValid(currentValue) == false))
                {
                    object defaultValue = this.GetDefaultValue("BackFillStyle", out defaultResult);
                    // Step 3: the default replaces the value only when the lookup did not report
                    // Failed. On Failed, the invalid stored value is returned as is. The cast
                    // needs defaultValue to be a boxed FillStyle.
                    if ((defaultResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed))
                    {
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(defaultValue));
                    }
                }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["BackFillStyle"] = value;
            }
        }

        // Accepts exactly Solid and Transparent, the two values listed in the RangeAttribute. Both
        // the BackFillStyle getter and any outside caller use it.
        public bool BackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
        {
            if (((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid) 
                        && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Transparent)))
            {
                return false;
            }
            return true;
        }

        // Hidden from the grid, with default Lime. It is read through the same nearest-color
        // mapping as the other colors.
        [Browsable(false)]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [DefaultValue(typeof(Color), "Lime")]
        [Category("UTAH_Appearance")]
        public System.Drawing.Color FillPatternColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }

        // ForeColor is one of the properties named in the class-level animation attributes and in
        // the pipette text-color mapping.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color ForeColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ForeColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["ForeColor"] = value;
            }
        }

        // Font reads go through the inherited GetNearestFont. The 'as Font' cast passes null on
        // when the stored value is missing or is not a Font.
        [TypeConverter(typeof(UIFontTypeConverter))]
        [FontStyleRange(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline)]
        [Category("UTAH_Text")]
        [Editor(typeof(UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(System.Drawing.Font), "Tahoma,16px")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        public System.Drawing.Font Font
        {
            get
            {
                return base.GetNearestFont((this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        // FontBold, FontItalic, FontName, FontSize and FontUnderline are read-only views with no
        // setters. Changing them through this proxy means setting Font.
        [Category("UTAH_Text")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [DefaultValue(typeof(bool), "False")]
        public bool FontBold
        {
            get
            {
                return ((bool)(this.GetIndexedValue("FontBold", typeof(bool))));
            }
        }

        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "False")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [Category("UTAH_Text")]
        public bool FontItalic
        {
            get
            {
                return ((bool)(this.GetIndexedValue("FontItalic", typeof(bool))));
            }
        }

        [PropertyChangedEvent]
        [DefaultValue(typeof(string), "Tahoma")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [Category("UTAH_Text")]
        public string FontName
        {
            get
            {
                return (this.GetIndexedValue("FontName", typeof(string)) as string);
            }
        }

        // Its declared default of 16 matches the 16px size in Font's default "Tahoma,16px".
        // Nothing here keeps the two in step.
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [DefaultValue(typeof(int), "16")]
        [PropertyChangedEvent]
        [Browsable(false)]
        [Category("UTAH_Text")]
        public int FontSize
        {
            get
            {
                return ((int)(this.GetIndexedValue("FontSize", typeof(int))));
            }
        }

        [DefaultValue(typeof(bool), "False")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [Category("UTAH_Text")]
        public bool FontUnderline
        {
            get
            {
                return ((bool)(this.GetIndexedValue("FontUnderline", typeof(bool))));
            }
        }

        // BorderColor is the pipette border-color target named in the class-level
        // ColorPropertyNames attribute.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        // Hidden, with default White. It is the pipette target for the border background color.
        [DefaultValue(typeof(Color), "White")]
        [Browsable(false)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        public System.Drawing.Color BorderBackColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }

        // Another validated getter. Only LineStyle.Default and LineStyle.Solid count as valid, and
        // the same two values appear in the RangeAttribute.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(LineStyle), "Solid")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor))]
        [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Default, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid })]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyChangedEvent]
        public LineStyle EdgeStyle
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // If the stored style is neither Default nor Solid, for example any dashed member,
                // GetDefaultValue("EdgeStyle") is consulted. Its result replaces the stored style
                // unless the lookup reports Failed.
                if ((EdgeStyle_IsValid(currentValue) == false))
                {
                    object defaultValue = this.GetDefaultValue("EdgeStyle", out defaultResult);
                    if ((defaultResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed))
                    {
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(defaultValue));
                    }
                }
                // When the lookup reports Failed, the unsupported stored style is returned
                // unchanged.
                return currentValue;
            }
            set
            {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }

        // True only for LineStyle.Default or LineStyle.Solid.
        public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
        {
            if (((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Default) 
                        && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid)))
            {
                return false;
            }
            return true;
        }

        // This getter has no validation, unlike EdgeStyle and CornerStyle. Any stored
        // LineEndShapeStyle is returned.
        [Browsable(false)]
        [PropertyChangedEvent]
        [Category("UTAH_Appearance")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(((SupportedDynamicTypes)((SupportedDynamicTypes.TagValue | SupportedDynamicTypes.ContextualValue | SupportedDynamicTypes.VisualValue))))]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)(this.GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle))));
            }
            set
            {
                this.baseHmiObject["LineEndShapeStyle"] = value;
            }
        }

        // Read-only int with default 0. There is no range check and no setter.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(int), "0")]
        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public int BorderStyle
        {
            get
            {
                return ((int)(this.GetIndexedValue("BorderStyle", typeof(int))));
            }
        }

        // The border width range is 1..20, so zero is outside it even though it would mean no
        // border.
        [DefaultValue(typeof(int), "1")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Category("UTAH_Appearance")]
        [RangeAttribute(MinValue=1, MaxValue=20)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public int BorderWidth
        {
            get
            {
                return ((int)(this.GetIndexedValue("BorderWidth", typeof(int))));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        // Inclusive range 1..20. For example, 1 and 20 pass, while 0 and 21 fail.
        public bool BorderWidth_IsValid(int currentValue)
        {
            if (((currentValue < 1) 
                        || (currentValue > 20)))
            {
                return false;
            }
            return true;
        }

        // The RangeAttribute allows only false, and BorderStyle3D_IsValid enforces the same single
        // value. The getter itself does not check it.
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [RangeAttribute(new object[] { false })]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [DefaultValue(typeof(bool), "False")]
        [PropertyChangedEvent]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool BorderStyle3D
        {
            get
            {
                return ((bool)(this.GetIndexedValue("BorderStyle3D", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["BorderStyle3D"] = value;
            }
        }

        // Only false passes. A stored true is reported invalid.
        public bool BorderStyle3D_IsValid(bool currentValue)
        {
            if ((currentValue == true))
            {
                return false;
            }
            return true;
        }

        // Valid only as Pointed, per both RangeAttribute and CornerStyle_IsValid. The report
        // metadata on the class lists "Round" for this name.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(CornerStyle), "Pointed")]
        [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle.Pointed })]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        [SupportedDynamicTypes(((SupportedDynamicTypes)((SupportedDynamicTypes.TagValue | SupportedDynamicTypes.ContextualValue | SupportedDynamicTypes.VisualValue))))]
        [PropertyChangedEvent]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public CornerStyle CornerStyle
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)(this.GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // For example, a stored Round fails CornerStyle_IsValid, so
                // GetDefaultValue("CornerStyle") is asked. If the lookup does not report Failed,
                // its value is returned instead of Round.
                if ((CornerStyle_IsValid(currentValue) == false))
                {
                    object defaultValue = this.GetDefaultValue("CornerStyle", out defaultResult);
                    if ((defaultResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed))
                    {
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)(defaultValue));
                    }
                }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["CornerStyle"] = value;
            }
        }

        // Single allowed value: anything other than Pointed returns false.
        public bool CornerStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle currentValue)
        {
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle.Pointed))
            {
                return false;
            }
            return true;
        }

        // Fixed to true by RangeAttribute and DrawInsideFrame_IsValid. The getter returns whatever
        // is stored without checking.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        [RangeAttribute(new object[] { true })]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public bool DrawInsideFrame
        {
            get
            {
                return ((bool)(this.GetIndexedValue("DrawInsideFrame", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["DrawInsideFrame"] = value;
            }
        }

        // Only true passes. For example, a stored false is reported invalid.
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            if ((currentValue == false))
            {
                return false;
            }
            return true;
        }

        // Limit colors default to Red above the upper limit and Yellow below the lower limit. Only
        // BelowLowerLimitColor declares the color editor.
        [Category("Limits")]
        [DefaultValue(typeof(Color), "Red")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [Browsable(true)]
        public System.Drawing.Color AboveUpperLimitColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("AboveUpperLimitColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["AboveUpperLimitColor"] = value;
            }
        }

        [Category("Limits")]
        [DefaultValue(typeof(System.Drawing.Color), "Yellow")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [Browsable(true)]
        public System.Drawing.Color BelowLowerLimitColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BelowLowerLimitColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["BelowLowerLimitColor"] = value;
            }
        }

        // AcceptOnExit is a plain stored bool, also named in the report metadata with "false".
        [Category("Behaviour")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool AcceptOnExit
        {
            get
            {
                return ((bool)(this.GetIndexedValue("AcceptOnExit", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["AcceptOnExit"] = value;
            }
        }

        // BitNumber is limited to 0..31, which fits the bit positions of a 32-bit value.
        [Category("General")]
        [RangeAttribute(MinValue=0, MaxValue=31)]
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [PropertyChangedEvent]
        public int BitNumber
        {
            get
            {
                return ((int)(this.GetIndexedValue("BitNumber", typeof(int))));
            }
            set
            {
                this.baseHmiObject["BitNumber"] = value;
            }
        }

        // Inclusive range 0..31. For example, 31 passes and 32 fails.
        public bool BitNumber_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 31)))
            {
                return false;
            }
            return true;
        }

        // The four margins (Bottom, Left, Right, Top) share the range 0..255 and the default 2,
        // and each has its own _IsValid method.
        [Category("UTAH_Layout")]
        [DefaultValue(typeof(int), "2")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Browsable(true)]
        [RangeAttribute(MinValue=0, MaxValue=255)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public int BottomMargin
        {
            get
            {
                return ((int)(this.GetIndexedValue("BottomMargin", typeof(int))));
            }
            set
            {
                this.baseHmiObject["BottomMargin"] = value;
            }
        }

        // Inclusive range 0..255. For example, 255 passes and 256 fails.
        public bool BottomMargin_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 255)))
            {
                return false;
            }
            return true;
        }

        // The caption, selection and separator colors that follow are hidden AppearancePlus
        // settings. Each is stored under its own name and read through GetNearestColor.
        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Gray")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color CaptionBackColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("CaptionBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["CaptionBackColor"] = value;
            }
        }

        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color CaptionColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("CaptionColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["CaptionColor"] = value;
            }
        }

        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color SelectBackColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["SelectBackColor"] = value;
            }
        }

        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "White")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color SelectForeColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SelectForeColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["SelectForeColor"] = value;
            }
        }

        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "White")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color SeparatorBackColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SeparatorBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["SeparatorBackColor"] = value;
            }
        }

        [Browsable(false)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Color SeparatorColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("SeparatorColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["SeparatorColor"] = value;
            }
        }

        // Returned unvalidated. Its default "Round" differs from CornerStyle's enforced Pointed
        // because it is a separate stored setting.
        [Browsable(false)]
        [SupportedDynamicTypes(((SupportedDynamicTypes)((SupportedDynamicTypes.TagValue | SupportedDynamicTypes.ContextualValue | SupportedDynamicTypes.VisualValue))))]
        [DefaultValue(typeof(CornerStyle), "Round")]
        [PropertyChangedEvent]
        public CornerStyle SeparatorCornerStyle
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)(this.GetIndexedValue("SeparatorCornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle))));
            }
            set
            {
                this.baseHmiObject["SeparatorCornerStyle"] = value;
            }
        }

        [SupportedDynamicTypes(((SupportedDynamicTypes)((SupportedDynamicTypes.TagValue | SupportedDynamicTypes.ContextualValue | SupportedDynamicTypes.VisualValue))))]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
        [Browsable(false)]
        [Category("AppearancePlus")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [PropertyChangedEvent]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle SeparatorLineEndShapeStyle
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)(this.GetIndexedValue("SeparatorLineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle))));
            }
            set
            {
                this.baseHmiObject["SeparatorLineEndShapeStyle"] = value;
            }
        }

        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [Browsable(false)]
        [Category("AppearancePlus")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [DefaultValue(typeof(LineStyle), "Solid")]
        public LineStyle SeparatorStyle
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("SeparatorStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
            }
            set
            {
                this.baseHmiObject["SeparatorStyle"] = value;
            }
        }

        // Unlike BorderWidth, SeparatorWidth carries no RangeAttribute and has no _IsValid method.
        [DefaultValue(typeof(int), "1")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [Category("AppearancePlus")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public int SeparatorWidth
        {
            get
            {
                return ((int)(this.GetIndexedValue("SeparatorWidth", typeof(int))));
            }
            set
            {
                this.baseHmiObject["SeparatorWidth"] = value;
            }
        }

        // CursorControl and EditOnFocus are plain stored bools. They appear in the report metadata
        // with default "false".
        [Category("Behaviour")]
        [DefaultValue(typeof(bool), "false")]
        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool CursorControl
        {
            get
            {
                return ((bool)(this.GetIndexedValue("CursorControl", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["CursorControl"] = value;
            }
        }

        [Category("Behaviour")]
        [DefaultValue(typeof(bool), "false")]
        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        public bool EditOnFocus
        {
            get
            {
                return ((bool)(this.GetIndexedValue("EditOnFocus", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["EditOnFocus"] = value;
            }
        }

        // Flashing is restricted to FlashingType.None by RangeAttribute and by Flashing_IsValid,
        // even though the class-level AnimationAppearanceFlashing attribute names it.
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(typeof(FlashingType), "None")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None })]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.VisualValue)]
        [Browsable(false)]
        [Category("Flashing")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        public FlashingType Flashing
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Any stored type other than None fails. GetDefaultValue("Flashing") then supplies
                // the result, unless that lookup reports Failed.
                if ((Flashing_IsValid(currentValue) == false))
                {
                    object defaultValue = this.GetDefaultValue("Flashing", out defaultResult);
                    if ((defaultResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed))
                    {
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(defaultValue));
                    }
                }
                // Either the stored None, the looked-up default, or, after a Failed lookup, the
                // stored non-None value.
                return currentValue;
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }

        // Only FlashingType.None is accepted.
        public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
        {
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None))
            {
                return false;
            }
            return true;
        }

        [TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [Category("AppearancePlus")]
        [Editor(typeof(UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(Color), "Black")]
        [PropertyChangedEvent]
        public System.Drawing.Color FocusColor
        {
            get
            {
                return base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("FocusColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                this.baseHmiObject["FocusColor"] = value;
            }
        }

        // The only allowed value is 2, per both RangeAttribute and ExtraHeightOffset_IsValid.
        // There is no editor and it is hidden.
        [DefaultValue(typeof(int), "2")]
        [Browsable(false)]
        [RangeAttribute(new object[] { 2 })]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public int ExtraHeightOffset
        {
            get
            {
                return ((int)(this.GetIndexedValue("ExtraHeightOffset", typeof(int))));
            }
            set
            {
                this.baseHmiObject["ExtraHeightOffset"] = value;
            }
        }

        // Exact match: 2 passes, and for example 1 or 3 fail.
        public bool ExtraHeightOffset_IsValid(int currentValue)
        {
            if ((currentValue != 2))
            {
                return false;
            }
            return true;
        }

        // FieldLength is limited to 1..320 and defaults to 20.
        [DefaultValue(typeof(int), "20")]
        [Category("General")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [Browsable(true)]
        [RangeAttribute(MinValue=1, MaxValue=320)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public int FieldLength
        {
            get
            {
                return ((int)(this.GetIndexedValue("FieldLength", typeof(int))));
            }
            set
            {
                this.baseHmiObject["FieldLength"] = value;
            }
        }

        // Inclusive range 1..320. For example, 0 fails, 1 passes and 321 fails.
        public bool FieldLength_IsValid(int currentValue)
        {
            if (((currentValue < 1) 
                        || (currentValue > 320)))
            {
                return false;
            }
            return true;
        }

        // FitToLargest refreshes all grid properties when changed, as Mode does.
        [Category("UTAH_Layout")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "false")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyChangedEvent]
        public bool FitToLargest
        {
            get
            {
                return ((bool)(this.GetIndexedValue("FitToLargest", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["FitToLargest"] = value;
            }
        }

        // AdaptBorder is a hidden bool that also refreshes the whole grid when changed.
        [PropertyChangedEvent]
        [SupportedDynamicTypes]
        [Browsable(false)]
        [Category("UTAH_Layout")]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(typeof(bool), "false")]
        public bool AdaptBorder
        {
            get
            {
                return ((bool)(this.GetIndexedValue("AdaptBorder", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["AdaptBorder"] = value;
            }
        }

        // Read-only. Apart from the editor and default, it carries no attributes, so no category
        // or browsable flag is set.
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "true")]
        public bool FixHeight
        {
            get
            {
                return ((bool)(this.GetIndexedValue("FixHeight", typeof(bool))));
            }
        }

        // Read-only int with default 0, like BorderStyle.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(int), "0")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [PropertyChangedEvent]
        public int ItemBorderStyle
        {
            get
            {
                return ((int)(this.GetIndexedValue("ItemBorderStyle", typeof(int))));
            }
        }

        [Category("UTAH_Layout")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "2")]
        [RangeAttribute(MinValue=0, MaxValue=255)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [PropertyChangedEvent]
        public int LeftMargin
        {
            get
            {
                return ((int)(this.GetIndexedValue("LeftMargin", typeof(int))));
            }
            set
            {
                this.baseHmiObject["LeftMargin"] = value;
            }
        }

        // Inclusive range 0..255. For example, the default 2 passes.
        public bool LeftMargin_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 255)))
            {
                return false;
            }
            return true;
        }

        [Category("UTAH_Layout")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "2")]
        [RangeAttribute(MinValue=0, MaxValue=255)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [PropertyChangedEvent]
        public int RightMargin
        {
            get
            {
                return ((int)(this.GetIndexedValue("RightMargin", typeof(int))));
            }
            set
            {
                this.baseHmiObject["RightMargin"] = value;
            }
        }

        // Inclusive range 0..255, the same as the other margins.
        public bool RightMargin_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 255)))
            {
                return false;
            }
            return true;
        }

        // Only false is allowed, per RangeAttribute and ShowDropDownButton_IsValid.
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        [RangeAttribute(new object[] { false })]
        [Category("UTAH_Layout")]
        [Browsable(false)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ShowDropDownButton
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ShowDropDownButton", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["ShowDropDownButton"] = value;
            }
        }

        // A stored true is reported invalid. Only false passes.
        public bool ShowDropDownButton_IsValid(bool currentValue)
        {
            if ((currentValue == true))
            {
                return false;
            }
            return true;
        }

        // Only false is allowed, as with ShowDropDownButton, and a change repaints the grid.
        [Category("UTAH_Layout")]
        [DefaultValue(typeof(bool), "false")]
        [RangeAttribute(new object[] { false })]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [PropertyChangedEvent]
        public bool ShowDropDownList
        {
            get
            {
                return ((bool)(this.GetIndexedValue("ShowDropDownList", typeof(bool))));
            }
            set
            {
                this.baseHmiObject["ShowDropDownList"] = value;
            }
        }

        // Only false passes.
        public bool ShowDropDownList_IsValid(bool currentValue)
        {
            if ((currentValue == true))
            {
                return false;
            }
            return true;
        }

        // Size is a separate stored entry read under the key "Size", not composed from Width and
        // Height. Its default "80,27" has a width that differs from Width's default of 60.
        [DefaultValue(typeof(Size), "80,27")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(false)]
        [PropertyChangedEvent]
        public System.Drawing.Size Size
        {
            get
            {
                return ((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        [Category("UTAH_Layout")]
        [RangeAttribute(MinValue=0, MaxValue=255)]
        [DefaultValue(typeof(int), "2")]
        [Editor(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Browsable(true)]
        [PropertyChangedEvent]
        public int TopMargin
        {
            get
            {
                return ((int)(this.GetIndexedValue("TopMargin", typeof(int))));
            }
            set
            {
                this.baseHmiObject["TopMargin"] = value;
            }
        }

        // Inclusive range 0..255. For example, 256 fails.
        public bool TopMargin_IsValid(int currentValue)
        {
            if (((currentValue < 0) 
                        || (currentValue > 255)))
            {
                return false;
            }
            return true;
        }

        // UnsortedEnumDisplay is applied to both alignment properties. Neither getter validates
        // the stored value.
        [UnsortedEnumDisplay]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [Category("UTAH_Text")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)(this.GetIndexedValue("HorizontalAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment))));
            }
            set
            {
                this.baseHmiObject["HorizontalAlignment"] = value;
            }
        }

        [Category("UTAH_Text")]
        [DefaultValue(typeof(VerticalAlignment), "Top")]
        [UnsortedEnumDisplay]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return ((VerticalAlignment)(this.GetIndexedValue("VerticalAlignment", typeof(VerticalAlignment))));
            }
            set
            {
                this.baseHmiObject["VerticalAlignment"] = value;
            }
        }

        // The last validated getter. Only TextOrientation.Default and Horizontal are accepted, and
        // the declared default is Horizontal.
        [SupportedDynamicTypes(((SupportedDynamicTypes)((SupportedDynamicTypes.TagValue | SupportedDynamicTypes.ContextualValue | SupportedDynamicTypes.VisualValue))))]
        [Browsable(false)]
        [Category("UTAH_Text")]
        [Editor(typeof(UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation.Default, Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation.Horizontal })]
        [PropertyChangedEvent]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation), "Horizontal")]
        public Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation TextOrientation
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation)(this.GetIndexedValue("TextOrientation", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults defaultResult = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // A stored orientation other than Default or Horizontal triggers
                // GetDefaultValue("TextOrientation"). The stored value is kept if that lookup
                // reports Failed.
                if ((TextOrientation_IsValid(currentValue) == false))
                {
                    object defaultValue = this.GetDefaultValue("TextOrientation", out defaultResult);
                    if ((defaultResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Failed))
                    {
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation)(defaultValue));
                    }
                }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["TextOrientation"] = value;
            }
        }

        // True only for TextOrientation.Default or TextOrientation.Horizontal.
        public bool TextOrientation_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation currentValue)
        {
            if (((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation.Default) 
                        && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation.Horizontal)))
            {
                return false;
            }
            return true;
        }

        // Location is read and written as a separate stored entry keyed "Location", independent of
        // the Left and Top accessors.
        [Browsable(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Default)]
        [PropertyChangedEvent]
        public System.Drawing.Point Location
        {
            get
            {
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        // CanBeDeleted, CanBeGrouped and IsSizeable are read-only flags. Only CanBeGrouped carries
        // attributes.
        public bool CanBeDeleted
        {
            get
            {
                return ((bool)(this.GetIndexedValue("CanBeDeleted", typeof(bool))));
            }
        }

        [SupportedDynamicTypes]
        [DefaultValue(typeof(bool), "true")]
        [Browsable(false)]
        public bool CanBeGrouped
        {
            get
            {
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }

        public bool IsSizeable
        {
            get
            {
                return ((bool)(this.GetIndexedValue("IsSizeable", typeof(bool))));
            }
        }

        // The picker offers only text-list objects, with the filter expression "Visible=1 AND
        // Active=1" passed to ApplicableTypes. The getter returns null when the stored value is
        // not an HmiObjectHandle.
        [Description("TextList for SymbolicIOField")]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Simat" +
                "ic.Hmi.Common")]
        [Category("General")]
        [SupportedDynamicTypes]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siem" +
                "ens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableTypes(".TextAndGraphicLists.HmiTextList", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siem" +
                "ens.Welrator.Hmi.Common.UI", "", "Visible=1 AND Active=1", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Techno)]
        [PropertyChangedEvent]
        public HmiObjectHandle TextList
        {
            get
            {
                return (this.GetIndexedValue("TextList", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["TextList"] = value;
            }
        }

        // The add and remove accessors are empty, so subscribing stores nothing and this class
        // never raises the event. Only the ScriptEvent id (7) is carried on it.
        [ScriptEvent(7)]
        public event System.EventHandler Activate
        {
            add
            {
            }
            remove
            {
            }
        }

        // Same empty-accessor pattern as Activate, with ScriptEvent id 9. Handlers attached here
        // are discarded.
        [ScriptEvent(9)]
        public event System.EventHandler Change
        {
            add
            {
            }
            remove
            {
            }
        }

        // Same empty-accessor pattern, with ScriptEvent id 8, which sits between Activate's 7 and
        // Change's 9.
        [ScriptEvent(8)]
        public event System.EventHandler Deactivate
        {
            add
            {
            }
            remove
            {
            }
        }
    }
}
