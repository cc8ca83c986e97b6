/*
 * Exposes one screen item, which has a process value, a format pattern, limits, margins and
 * flashing settings, as typed properties that design-time tools can read through the
 * ComponentModel attributes on the class and its members. Each getter reads its value by a string
 * key through the inherited GetIndexedValue and converts it to the declared type. Each setter
 * writes the raw value back through the IPropertyAccess indexer kept in baseHmiObject. Color and
 * font getters return what GetNearestColor or GetNearestFont makes of the stored value. Five enum
 * getters test the stored value with their _IsValid method and fall back to GetDefaultValue when
 * it fails. GetTargetType registers the target type name on its first call only, then resolves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{

    // The three arrays of the reports attribute run in parallel, so the entry at each position in
    // the name list pairs with the type and the default string at the same position. All 38 names,
    // 38 types and 38 defaults must stay aligned when one is added or removed. For example, the
    // 25th name, Mode, pairs with typeof(IOFieldType) and the string "Output". These report
    // defaults are kept apart from each property's DefaultValue attribute; Mode declares InOutput
    // below. DefaultProperty makes a property grid select ProcessValue first. ColorPropertyNames
    // maps the border style role to "EdgeStyle", not to BorderStyle.
    [System.ComponentModel.DefaultPropertyAttribute("ProcessValue")]
    [PropertiesInfoForReports(
        new string[] { 
        "Flashing", 
        "Visible", 
        "ToolTipText", 
        "MarginLeft", 
        "MarginTop", 
        "MarginRight", 
        "MarginBottom", 
        "TextOrientation", 
        "FlashingColorOff", 
        "FlashingColorOn", 
        "FlashingRate", 
        "FlashingEnabled", 
        "BackFlashingColorOff", 
        "BackFlashingColorOn", 
        "BackFlashingRate", 
        "BackFlashingEnabled", 
        "BorderFlashingColorOff", 
        "BorderFlashingColorOn", 
        "BorderFlashingRate", 
        "BorderFlashingEnabled", 
        "Authorization", 
        "Enabled", 
        "AskOperationMotive", 
        "LineWrap", 
        "Mode", 
        "AcceptOnFull", 
        "AcceptOnExit", 
        "ClearOnError", 
        "ClearOnFocus", 
        "CursorControl", 
        "EditOnFocus", 
        "LogOperation", 
        "HiddenInput", 
        "HelpText", 
        "FlashingOnLimitViolation", 
        "LineEndShapeStyle", 
        "CornerStyle", 
        "TabIndex", 
        }, 
        new Type[] { 
        typeof(FlashingType), 
        typeof(bool), 
        typeof(string), 
        typeof(Int32), 
        typeof(Int32), 
        typeof(Int32), 
        typeof(Int32), 
        typeof(TextOrientation), 
        typeof(System.Drawing.Color), 
        typeof(System.Drawing.Color), 
        typeof(FlashingRate), 
        typeof(bool), 
        typeof(System.Drawing.Color), 
        typeof(System.Drawing.Color), 
        typeof(FlashingRate), 
        typeof(bool), 
        typeof(System.Drawing.Color), 
        typeof(System.Drawing.Color), 
        typeof(FlashingRate), 
        typeof(bool), 
        typeof(string), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(IOFieldType), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(bool), 
        typeof(string), 
        typeof(bool), 
        typeof(LineEndShapeStyle), 
        typeof(CornerStyle), 
        typeof(Int32), 
        }, 
        new string[] { 
        "None", 
        "true", 
        "", 
        "2", 
        "2", 
        "2", 
        "2", 
        "Horizontal", 
        "", 
        "", 
        "", 
        "", 
        "", 
        "", 
        "", 
        "", 
        "", 
        "Red", 
        "", 
        "", 
        "", 
        "false", 
        "false", 
        "false", 
        "Output", 
        "false", 
        "false", 
        "false", 
        "false", 
        "false", 
        "false", 
        "true", 
        "false", 
        "", 
        "false", 
        "Round", 
        "Round", 
        "0", 
        }
    )]
    [PropertiesInfoForScreens(
        new string[] { 
        "LineWrap", 
        }, 
        new Type[] { 
        typeof(bool), 
        }, 
        new string[] { 
        "false", 
        })]
    [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
    [System.ComponentModel.DesignerCategoryAttribute("None")]
    [AnimationAppearanceForeColor(new String[] { 
                "ForeColor"})]
    [AnimationAppearanceBackColor(new String[] { 
                "BackColor"})]
    [AnimationAppearanceFlashing(new String[] { 
                "Flashing"})]
    [ColorPropertyNames(Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_BorderColor = "BorderColor",
        Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth", Pipette_TextColor = "ForeColor")]
    [FontPropertyName(FontPropertyName = "Font")]
    [System.ComponentModel.Designer(typeof(ScreenItemViewIOFieldDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_IOField : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {

        // Holds the same underlying object as the base class, typed as IPropertyAccess, and every
        // setter in this class writes through its string indexer. The constructor and the
        // BaseHmiObject setter keep it in step with the base reference, so any other code that
        // replaces the wrapped object must also update this field.
        private IPropertyAccess baseHmiObject;
        // The single argument is used two ways. It is cast to HmiScreenItem for the base
        // constructor, and that explicit cast throws InvalidCastException when the object is not
        // one. It is also stored as IPropertyAccess for writes. The base call runs before the
        // constructor body, so baseHmiObject is still null while the base constructor executes.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_IOField(IPropertyAccess BaseHmiObject)

            : base((HmiScreenItem)BaseHmiObject)
        {
            // Without this assignment, the first property setter would dereference a null field
            // and throw NullReferenceException.
            this.baseHmiObject = BaseHmiObject;
        }
        // Overridden so that replacing the wrapped object also refreshes the IPropertyAccess view
        // that the setters use. Reading needs no extra work and defers to the base.
        public override IHmiObject BaseHmiObject
        {
            get
            {
                // Returns whatever the base holds, which after construction is the object passed
                // to the constructor.
                return base.BaseHmiObject;
            }
            set
            {
                // The base stores the new object before the typed field is refreshed, so both
                // references name the same object once the setter returns.
                base.BaseHmiObject = value;
                // Uses as rather than a cast, so a value that does not implement IPropertyAccess
                // leaves baseHmiObject null. Any property setter called after that throws
                // NullReferenceException. Callers must therefore pass an object that implements
                // IPropertyAccess.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }
        // Builds a new, independent proxy of this same type around another object, going through
        // the same constructor as the original. The only state the two share is the static
        // registration flag. The explicit cast throws InvalidCastException when hmiObject does not
        // implement IPropertyAccess. The constructor then also requires the object to be an
        // HmiScreenItem.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // The new proxy keeps its own baseHmiObject, so writes through it do not go through
            // this instance.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_IOField((IPropertyAccess)hmiObject);
        }
        // Resolves the runtime type behind the fixed type name string, registering that name with
        // TypeResolver first if needed. The static flag limits registration to the first call.
        // Example: the first call sees true, registers, clears the flag and resolves; the second
        // and later calls skip straight to Resolve.
        public static Type GetTargetType()
        {
            // Registration must come before Resolve on the first call, because Resolve is asked
            // for the same name that RegisterType receives.
            if (IsNotRegistered)
            {
                // Both arguments are fixed strings, so the compiler cannot check them. The first
                // must match the string passed to Resolve below character for character.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.IOField", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // Cleared only after RegisterType returns. If registration throws, the flag stays
                // true and the next call tries to register again.
                IsNotRegistered = false;
            }
            // Runs on every call, so each call asks TypeResolver to resolve the name again.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.IOField");
        }
        // Static, so one flag is shared by every instance and by every proxy made through
        // CreateProxy. C# runs the initializer before the type's static members are first used, so
        // the first GetTargetType call sees true.
        private static bool IsNotRegistered = true;

        // A static property with a constant answer: no instance and no stored value are consulted.
        public static bool AllTagTypesAllowed
        {
            get
            {

                // Always false for this proxy type.
                return false;
            }
        }

        #region __________________properties from DeviceProperties_Siemens_Welrator_Hmi_Utah_GraphX_IOField.cs________________________
        // Color in the Limits category, visible in a property grid, with a Red default. The getter
        // returns what GetNearestColor yields for the stored color, not the stored color itself.
        // The setter passes the value given to the indexer without conversion.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Red")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Limits")]
        public Color AboveUpperLimitColor
        {
            get
            {
                // GetIndexedValue returns object, and the cast unboxes it. Unboxing throws
                // InvalidCastException when the stored value is not a Color, and
                // NullReferenceException when it is null. The same holds for every value-type
                // getter in this class.
                Color currentValue = (Color)GetIndexedValue("AboveUpperLimitColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                // The setter and the getter use the same literal key. Renaming the C# property
                // does not change that string, so both literals must be edited together.
                baseHmiObject["AboveUpperLimitColor"] = value;
            }
        }
        // Hidden from a property grid by Browsable(false), but still readable and writable from
        // code. The class reports attribute also lists this name, with the string "false".
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool AcceptOnExit
        {
            get
            {
                // A plain unboxing read with no range check and no fallback, unlike the enum
                // getters that consult an _IsValid method.
                bool currentValue = (bool)GetIndexedValue("AcceptOnExit", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["AcceptOnExit"] = value;
            }
        }
        // Same pattern as AcceptOnExit: a hidden Behaviour flag whose getter unboxes the stored
        // bool and whose setter writes it back under the same key.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool AcceptOnFull
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("AcceptOnFull", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["AcceptOnFull"] = value;
            }
        }
        // SupportedDynamicTypes is given here without an argument, while most of the properties
        // around it pass None explicitly. What the parameterless form allows is decided by that
        // attribute's own defaults, not by this class.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [System.ComponentModel.Category("UTAH_Layout")]
        public bool AdaptBorder
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("AdaptBorder", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["AdaptBorder"] = value;
            }
        }
        // Security-category flag that this class only moves between the caller and the indexer,
        // adding no logic of its own on read or write.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        public bool AskOperationMotive
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("AskOperationMotive", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["AskOperationMotive"] = value;
            }
        }
        // Holds a handle to another object rather than a plain value. The editor is named by a
        // type string, so it is resolved by name at run time rather than bound at compile time.
        // The converter is bound by typeof. ApplicableTypes carries a type path and a member name
        // as strings, which the compiler does not check.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
        {
            get
            {
                // Uses as, so a stored value of any other type reads back as null instead of
                // throwing. A null result therefore means either that no handle is stored or that
                // the stored value has another type.
                HmiObjectHandle currentValue = GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
                return currentValue;
            }
            set
            {
                baseHmiObject["Authorization"] = value;
            }
        }
        // Has no Browsable attribute, so a property grid shows it. It is also named in
        // AnimationAppearanceBackColor and as the pipette back color in ColorPropertyNames on the
        // class. Its getter passes the stored color through GetNearestColor, as every Color getter
        // here does.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "White")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BackColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BackColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BackColor"] = value;
            }
        }
        // Accepts only None and Solid, as listed in the Range attribute and checked in code by
        // BackFillStyle_IsValid. RefreshProperties.Repaint makes a property grid repaint after the
        // value changes.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.None,
            Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.Solid})]
        public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle BackFillStyle
        {
            get
            {
                // Reads the raw enum first. The fallback below runs only when that raw value fails
                // BackFillStyle_IsValid.
                FillStyle currentValue = (FillStyle)GetIndexedValue("BackFillStyle", typeof(FillStyle));
                // warnings that no defaults exist, we just ignore them
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults results = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Example: a stored FillStyle other than None or Solid fails the check, and
                // GetDefaultValue is asked for this key's default. If results is anything but
                // NoDefaults, the default replaces the stored value. If results is NoDefaults, the
                // invalid stored value is returned unchanged.
                if (!BackFillStyle_IsValid(currentValue))
                {
                    object defaultValue = GetDefaultValue("BackFillStyle", out results);
                    if (results != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NoDefaults)
                    {
                        // The unboxing cast needs GetDefaultValue to have returned a boxed
                        // FillStyle. A null or a value of another type would throw here.
                        currentValue = (FillStyle)defaultValue;
                    }
                }
                return currentValue;
            }
            set
            {
                // The setter does not call BackFillStyle_IsValid. An out-of-range value is passed
                // to the indexer as given, and the getter's fallback deals with it on read.
                baseHmiObject["BackFillStyle"] = value;
            }
        }
        // Returns true for exactly two members, None and Solid. Every other FillStyle value
        // returns false, which sends the getter into its default lookup.
        public bool BackFillStyle_IsValid(FillStyle currentValue)
        {
            if (currentValue != FillStyle.None && currentValue != FillStyle.Solid)
            {
                return false;
            }
            return true;
        }
        // First of four hidden Flashing-category properties for the background: color off, color
        // on, rate and enabled. This one defaults to Lime and is read through GetNearestColor.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Lime")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Color BackFlashingColorOff
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BackFlashingColorOff", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BackFlashingColorOff"] = value;
            }
        }
        // Its DefaultValue of Red is what a property grid compares against to decide whether to
        // show the value as changed, and what a Reset restores. The grid hides it, though, so this
        // applies only where the property is exposed.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Red")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Color BackFlashingColorOn
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BackFlashingColorOn", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BackFlashingColorOn"] = value;
            }
        }
        // Hidden bool for background flashing. Both bool values are accepted, so there is no
        // _IsValid method and no fallback.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public bool BackFlashingEnabled
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("BackFlashingEnabled", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["BackFlashingEnabled"] = value;
            }
        }
        // Enum edited through a combo editor and UIEnumTypeConverter, default Medium. Unlike
        // BackFillStyle it has no Range attribute and no _IsValid method, so its getter returns
        // any stored FlashingRate as is.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BackFlashingRate
        {
            get
            {
                FlashingRate currentValue = (FlashingRate)GetIndexedValue("BackFlashingRate", typeof(FlashingRate));
                return currentValue;
            }
            set
            {
                baseHmiObject["BackFlashingRate"] = value;
            }
        }
        // Visible Limits color paired with AboveUpperLimitColor, default Yellow. Both are read
        // back through GetNearestColor.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Yellow")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Limits")]
        public Color BelowLowerLimitColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BelowLowerLimitColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BelowLowerLimitColor"] = value;
            }
        }
        // Named by the string "BorderBackColor" in ColorPropertyNames on the class. A rename of
        // this property must be matched in that attribute.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "White")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BorderBackColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BorderBackColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BorderBackColor"] = value;
            }
        }
        // Visible border color, default Black, named by string in ColorPropertyNames as the
        // pipette border color. Like the other colors, its getter returns what GetNearestColor
        // yields.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color BorderColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BorderColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BorderColor"] = value;
            }
        }
        // Default Aqua. First of four hidden border flashing properties that follow the same
        // pattern as the background set above.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Aqua")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Color BorderFlashingColorOff
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BorderFlashingColorOff", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BorderFlashingColorOff"] = value;
            }
        }
        // The class reports attribute pairs this name with the string "Red", the same color as
        // this DefaultValue.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Red")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Color BorderFlashingColorOn
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("BorderFlashingColorOn", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["BorderFlashingColorOn"] = value;
            }
        }
        // Hidden bool that switches border flashing. It is read by plain unboxing, with no check.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public bool BorderFlashingEnabled
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("BorderFlashingEnabled", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["BorderFlashingEnabled"] = value;
            }
        }
        // Default Medium. It has no Range and no _IsValid method, so every stored FlashingRate
        // reads back unchanged.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        public Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BorderFlashingRate
        {
            get
            {
                FlashingRate currentValue = (FlashingRate)GetIndexedValue("BorderFlashingRate", typeof(FlashingRate));
                return currentValue;
            }
            set
            {
                baseHmiObject["BorderFlashingRate"] = value;
            }
        }
        // Read-only: there is no setter, so this proxy can only report the stored integer.
        // ColorPropertyNames on the class points the border style role at EdgeStyle, not at this
        // property.
        [System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public int BorderStyle
        {
            get
            {
                // C# unboxing requires the exact type. A stored short or long would throw
                // InvalidCastException here even though it fits in an int.
                int currentValue = (int)GetIndexedValue("BorderStyle", typeof(int));
                return currentValue;
            }
        }
        // Visible appearance flag with a false default. It only moves a bool and adds no logic.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public bool BorderStyle3D
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("BorderStyle3D", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["BorderStyle3D"] = value;
            }
        }
        // The Range attribute sets MinValue and MaxValue both to 1, so 1 is the single accepted
        // value. BorderWidth_IsValid applies the same bounds in code. The name is also mapped as
        // the pipette border width in ColorPropertyNames.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 1, MaxValue = 1)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public int BorderWidth
        {
            get
            {
                int currentValue = (int)GetIndexedValue("BorderWidth", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["BorderWidth"] = value;
            }
        }
        // Example: 0 gives 0 < 1 and returns false, 1 passes both tests and returns true, and 2
        // gives 2 > 1 and returns false. The getter above does not call this method, so a stored
        // value other than 1 is still returned.
        public bool BorderWidth_IsValid(int currentValue)
        {
            if (currentValue < 1 || currentValue > 1)
            {
                return false;
            }

            return true;
        }
        // Has no Category attribute, so a property grid would file it under its default category.
        // Browsable(false) hides it anyway.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 30)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public int BorderWidth3D
        {
            get
            {
                int currentValue = (int)GetIndexedValue("BorderWidth3D", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["BorderWidth3D"] = value;
            }
        }
        // Accepts 0 through 30 inclusive. For example, -1 and 31 return false, while 0 and 30
        // return true.
        public bool BorderWidth3D_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 30)
            {
                return false;
            }

            return true;
        }
        // One of four margin properties (BottomMargin, LeftMargin, RightMargin, TopMargin) that
        // share the same editor, a default of 2 and a range of 0 to 10.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 10)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int BottomMargin
        {
            get
            {
                int currentValue = (int)GetIndexedValue("BottomMargin", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["BottomMargin"] = value;
            }
        }
        // Both bounds are inclusive: 10 returns true and 11 returns false. The method only
        // compares and never clamps, so the caller decides what to do with a false result.
        public bool BottomMargin_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 10)
            {
                return false;
            }

            return true;
        }
        // Has no attributes, so a property grid shows it. It has only a getter, so this class
        // cannot change it.
        public bool CanBeDeleted
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("CanBeDeleted", typeof(bool));
                return currentValue;
            }
        }
        // Hidden and read-only. The DefaultValue of true only informs design-time tools and has no
        // effect on what the getter returns.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        public bool CanBeGrouped
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("CanBeGrouped", typeof(bool));
                return currentValue;
            }
        }
        // Hidden Behaviour flag, default false. The getter unboxes the stored bool and the setter
        // passes the new one to the indexer.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool ClearOnError
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("ClearOnError", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["ClearOnError"] = value;
            }
        }
        // Its DefaultValue string is "True" with a capital letter. Bool parsing ignores case, so
        // this converts to the same value as "true" elsewhere.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool ClearOnFocus
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("ClearOnFocus", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["ClearOnFocus"] = value;
            }
        }
        // The Range lists only Round, so Round is the only value that reads back unchanged.
        // SupportedDynamicTypes combines HmiVariableWrite and Property as flags.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Round")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.HmiVariableWrite | SupportedDynamicTypes.Property)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle.Round})]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle CornerStyle
        {
            get
            {
                // Reads the stored enum before checking it, so the default lookup below runs only
                // when that value is rejected.
                CornerStyle currentValue = (CornerStyle)GetIndexedValue("CornerStyle", typeof(CornerStyle));
                // warnings that no defaults exist, we just ignore them
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults results = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Example: a stored CornerStyle other than Round fails the check, and the getter
                // returns the default from GetDefaultValue instead. If results comes back as
                // NoDefaults, the stored value is returned unchanged.
                if (!CornerStyle_IsValid(currentValue))
                {
                    object defaultValue = GetDefaultValue("CornerStyle", out results);
                    if (results != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NoDefaults)
                    {
                        currentValue = (CornerStyle)defaultValue;
                    }
                }
                return currentValue;
            }
            set
            {
                baseHmiObject["CornerStyle"] = value;
            }
        }
        // Single-member check: returns true only for CornerStyle.Round.
        public bool CornerStyle_IsValid(CornerStyle currentValue)
        {
            if (currentValue != CornerStyle.Round)
            {
                return false;
            }
            return true;
        }
        // Hidden Behaviour flag, default false. It is plain storage with no checks.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool CursorControl
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("CursorControl", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["CursorControl"] = value;
            }
        }
        // Has no Browsable attribute and no Range, so a property grid shows it and every
        // IOFieldDataFormat member reads back as stored. RefreshProperties.Repaint makes the grid
        // repaint after it changes.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.IOFieldDataFormat), "Decimal")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Category("General")]
        public IOFieldDataFormat DataFormat
        {
            get
            {
                IOFieldDataFormat currentValue = (IOFieldDataFormat)GetIndexedValue("DataFormat", typeof(IOFieldDataFormat));
                return currentValue;
            }
            set
            {
                baseHmiObject["DataFormat"] = value;
            }
        }
        // The Range attribute allows only true, and the default is also true.
        // DrawInsideFrame_IsValid applies the same rule in code.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            true})]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public bool DrawInsideFrame
        {
            get
            {
                // Returns the stored bool even when DrawInsideFrame_IsValid would reject it,
                // because this getter has no fallback.
                bool currentValue = (bool)GetIndexedValue("DrawInsideFrame", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["DrawInsideFrame"] = value;
            }
        }
        // false is the only rejected input; true returns true.
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            if (currentValue == false)
            {
                return false;
            }
            return true;
        }
        // Accepts only None and Solid, as the Range lists. ColorPropertyNames on the class assigns
        // this property, not BorderStyle, to the pipette border style role.
        // RefreshProperties.Repaint makes a property grid repaint after a change.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "None")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.None,
            Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid})]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle
        {
            get
            {
                // Reads the raw LineStyle first; the check below decides whether it is kept.
                LineStyle currentValue = (LineStyle)GetIndexedValue("EdgeStyle", typeof(LineStyle));
                // warnings that no defaults exist, we just ignore them
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults results = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Example: a stored LineStyle other than None or Solid reads back as the default
                // when GetDefaultValue supplies one. When results is NoDefaults, it reads back as
                // stored.
                if (!EdgeStyle_IsValid(currentValue))
                {
                    object defaultValue = GetDefaultValue("EdgeStyle", out results);
                    if (results != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NoDefaults)
                    {
                        currentValue = (LineStyle)defaultValue;
                    }
                }
                return currentValue;
            }
            set
            {
                baseHmiObject["EdgeStyle"] = value;
            }
        }
        // Returns true for exactly LineStyle.None and LineStyle.Solid, and false for every other
        // member.
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            if (currentValue != LineStyle.None && currentValue != LineStyle.Solid)
            {
                return false;
            }
            return true;
        }
        // Hidden Behaviour flag, default false, read and written without checks.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool EditOnFocus
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("EditOnFocus", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["EditOnFocus"] = value;
            }
        }
        // Visible Security flag whose DefaultValue is true. The class reports attribute pairs
        // Enabled with the string "false". The two defaults are kept separately, and changing one
        // does not change the other.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("Security")]
        public bool Enabled
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("Enabled", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["Enabled"] = value;
            }
        }
        // Visible integer from 1 to 320, default 10. Repaint makes a property grid redraw after
        // the value changes.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "10")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 1, MaxValue = 320)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Category("General")]
        public int FieldLength
        {
            get
            {
                int currentValue = (int)GetIndexedValue("FieldLength", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["FieldLength"] = value;
            }
        }
        // Example: 0 and 321 return false, while 1 and 320 return true.
        public bool FieldLength_IsValid(int currentValue)
        {
            if (currentValue < 1 || currentValue > 320)
            {
                return false;
            }

            return true;
        }
        // Hidden color, default Lime, read back through GetNearestColor.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Lime")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color FillPatternColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("FillPatternColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["FillPatternColor"] = value;
            }
        }
        // RefreshProperties.All makes a property grid query every property again after this one
        // changes, so other values shown in the grid are redisplayed.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public bool FitToLargest
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("FitToLargest", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["FitToLargest"] = value;
            }
        }
        // Only None is in the Range. Any other FlashingType stored here reads back as the default
        // when GetDefaultValue has one. The class also names this property in
        // AnimationAppearanceFlashing and lists it first in the reports attribute.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.Property)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None})]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
        {
            get
            {
                // Reads the stored FlashingType before checking it.
                FlashingType currentValue = (FlashingType)GetIndexedValue("Flashing", typeof(FlashingType));
                // warnings that no defaults exist, we just ignore them
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults results = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Example: with a value other than None stored and a default available, the getter
                // returns that default. Without a default, it returns the stored value as is.
                if (!Flashing_IsValid(currentValue))
                {
                    object defaultValue = GetDefaultValue("Flashing", out results);
                    if (results != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NoDefaults)
                    {
                        currentValue = (FlashingType)defaultValue;
                    }
                }
                return currentValue;
            }
            set
            {
                baseHmiObject["Flashing"] = value;
            }
        }
        // Returns true only for FlashingType.None.
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            if (currentValue != FlashingType.None)
            {
                return false;
            }
            return true;
        }
        // FontPropertyName on the class names this property by string. FontStyleRange allows Bold,
        // Italic and Underline, combined as flags. This is the only property here whose getter
        // goes through GetNearestFont.
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [System.ComponentModel.Category("UTAH_Text")]
        [Siemens.Welrator.Hmi.Utah.GraphX.FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
        [System.ComponentModel.DefaultValue(typeof(Font), "Tahoma,16px")]
        public Font Font
        {
            get
            {
                // as Font yields null for a missing or non-Font stored value instead of throwing.
                // The result, null or not, is handed to GetNearestFont.
                Font currentValue = GetIndexedValue("Font", typeof(Font)) as Font;
                return GetNearestFont(currentValue);
            }
            set
            {
                // FontBold, FontItalic, FontName, FontSize and FontUnderline have getters only, so
                // this setter is the only way this class changes font data.
                baseHmiObject["Font"] = value;
            }
        }
        // Read-only view of its own stored key. The getter reads "FontBold" directly and does not
        // derive it from Font.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.HmiVariableWrite | SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("UTAH_Text")]
        public bool FontBold
        {
            // Has no setter, so the HmiVariableWrite flag in its SupportedDynamicTypes is not
            // backed by any write path in this class.
            get
            {
                bool currentValue = (bool)GetIndexedValue("FontBold", typeof(bool));
                return currentValue;
            }
        }
        // Hidden, read-only italic flag, read from its own key and not from Font.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public bool FontItalic
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("FontItalic", typeof(bool));
                return currentValue;
            }
        }
        // Hidden and read-only. It is read with as, so a missing or non-string stored value yields
        // null.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(string), "Arial")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public string FontName
        {
            get
            {
                string currentValue = GetIndexedValue("FontName", typeof(string)) as string;
                return currentValue;
            }
        }
        // Hidden read-only integer, default 16. Unboxing needs a boxed int exactly.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "16")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public int FontSize
        {
            get
            {
                int currentValue = (int)GetIndexedValue("FontSize", typeof(int));
                return currentValue;
            }
        }
        // Hidden read-only underline flag with the same pattern as FontBold and FontItalic.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "False")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public bool FontUnderline
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("FontUnderline", typeof(bool));
                return currentValue;
            }
        }
        // Named by string both in AnimationAppearanceForeColor and as the pipette text color in
        // ColorPropertyNames, so both strings must change with this property's name.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Color ForeColor
        {
            get
            {
                Color currentValue = (Color)GetIndexedValue("ForeColor", typeof(Color));
                return GetNearestColor(currentValue);
            }
            set
            {
                baseHmiObject["ForeColor"] = value;
            }
        }
        // String property with its own editor and converter, default "999.999". The getter uses
        // as, so a non-string stored value reads back as null. This class does not consult
        // ValidateFormatPattern when the pattern is set.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIIOOutputFormatEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIIOOutputFormatTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.NoLanguageProperty]
        [System.ComponentModel.DefaultValue(typeof(string), "999.999")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [System.ComponentModel.Category("General")]
        public string FormatPattern
        {
            get
            {
                string currentValue = GetIndexedValue("FormatPattern", typeof(string)) as string;
                return currentValue;
            }
            set
            {
                baseHmiObject["FormatPattern"] = value;
            }
        }
        // Visible integer from 0 to 5000, default 80, stored under its own key apart from Size.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(int), "80")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 5000)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Height
        {
            get
            {
                int currentValue = (int)GetIndexedValue("Height", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["Height"] = value;
            }
        }
        // Example: 0 and 5000 return true, while -1 and 5001 return false.
        public bool Height_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 5000)
            {
                return false;
            }

            return true;
        }
        // Visible string, default empty. HandleAs and TextCategoryAttribute carry a handle type
        // and a category name as strings. At this level the value is read as a plain string with
        // as, so a non-string stored value gives null.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Description("Help text.")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "InfoHelpTC_Screen01")]
        [System.ComponentModel.Category("UTAH_Misc")]
        public string HelpText
        {
            get
            {
                string currentValue = GetIndexedValue("HelpText", typeof(string)) as string;
                return currentValue;
            }
            set
            {
                baseHmiObject["HelpText"] = value;
            }
        }
        // Visible Behaviour flag, default false, plain storage.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Behaviour")]
        public bool HiddenInput
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("HiddenInput", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["HiddenInput"] = value;
            }
        }
        // UnsortedEnumDisplay is applied here. There is no Range, so any HorizontalAlignment
        // member reads back as stored.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Left")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                HorizontalAlignment currentValue = (HorizontalAlignment)GetIndexedValue("HorizontalAlignment", typeof(HorizontalAlignment));
                return currentValue;
            }
            set
            {
                baseHmiObject["HorizontalAlignment"] = value;
            }
        }
        // Hidden read-only int, default 0. No setter exists, so this proxy only reports it.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("General")]
        public int InputValue
        {
            get
            {
                int currentValue = (int)GetIndexedValue("InputValue", typeof(int));
                return currentValue;
            }
        }
        // Has no attributes and no setter. It is read by plain unboxing of a stored bool.
        public bool IsSizeable
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("IsSizeable", typeof(bool));
                return currentValue;
            }
        }
        // Editor and converter are named by strings and resolved by type name at run time. Range 0
        // to 31, default 1, with Layer_IsValid applying the same bounds.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 31)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [System.ComponentModel.Category("UTAH_Misc")]
        public int Layer
        {
            get
            {
                int currentValue = (int)GetIndexedValue("Layer", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["Layer"] = value;
            }
        }
        // Inclusive bounds: 31 returns true and 32 returns false.
        public bool Layer_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 31)
            {
                return false;
            }

            return true;
        }
        // Symmetric range from -32767 to 32767, default 0. SupportedDynamicTypes allows Property.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = -32767, MaxValue = 32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Left
        {
            get
            {
                int currentValue = (int)GetIndexedValue("Left", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["Left"] = value;
            }
        }
        // Example: -32767 returns true. -32768 returns false because it is below MinValue. 32768
        // returns false because it is above MaxValue.
        public bool Left_IsValid(int currentValue)
        {
            if (currentValue < -32767 || currentValue > 32767)
            {
                return false;
            }

            return true;
        }
        // Same default and range as the other margins: 2, and 0 to 10.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 10)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int LeftMargin
        {
            get
            {
                int currentValue = (int)GetIndexedValue("LeftMargin", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["LeftMargin"] = value;
            }
        }
        // Example: 0 and 10 return true, while -1 and 11 return false.
        public bool LeftMargin_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 10)
            {
                return false;
            }

            return true;
        }
        // Default Round, with no Range and no fallback. It uses the plain UIEnumEditor rather than
        // the combo editor.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.HmiVariableWrite | SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle
        {
            get
            {
                LineEndShapeStyle currentValue = (LineEndShapeStyle)GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle));
                return currentValue;
            }
            set
            {
                baseHmiObject["LineEndShapeStyle"] = value;
            }
        }
        // Carries no PropertyChangedEvent or SupportedDynamicTypes attribute. It is the single
        // entry of PropertiesInfoForScreens on the class, with default false.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Category("UTAH_Text")]
        public bool LineWrap
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("LineWrap", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["LineWrap"] = value;
            }
        }
        // Point stored under its own key with no DefaultValue. This class reads and writes
        // Location, Left and Top under separate keys and does not keep them in step itself.
        [System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public Point Location
        {
            get
            {
                Point currentValue = (Point)GetIndexedValue("Location", typeof(Point));
                return currentValue;
            }
            set
            {
                baseHmiObject["Location"] = value;
            }
        }
        // Hidden Security flag whose DefaultValue is false. The class reports attribute pairs
        // LogOperation with the string "true".
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        public bool LogOperation
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("LogOperation", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["LogOperation"] = value;
            }
        }
        // Double with a large negative default given as a string. Its SupportedDynamicTypes allows
        // HmiVariableWrite and Property, while UpperLimit allows None.
        [System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [System.ComponentModel.DefaultValue(typeof(double), "-1.79769313486231e308")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.HmiVariableWrite | SupportedDynamicTypes.Property)]
        public double LowerLimit
        {
            get
            {
                // The stored value must be a boxed double. A boxed float or int would throw
                // InvalidCastException on this unboxing.
                double currentValue = (double)GetIndexedValue("LowerLimit", typeof(double));
                return currentValue;
            }
            set
            {
                baseHmiObject["LowerLimit"] = value;
            }
        }
        // RefreshProperties.All makes a property grid query every property again after a change.
        // The Direction attribute on ProcessValue carries the string "Mode", which a rename of
        // this property would not update.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.IOFieldType), "InOutput")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.All)]
        public Siemens.Welrator.Hmi.Utah.GraphX.IOFieldType Mode
        {
            get
            {
                IOFieldType currentValue = (IOFieldType)GetIndexedValue("Mode", typeof(IOFieldType));
                return currentValue;
            }
            set
            {
                baseHmiObject["Mode"] = value;
            }
        }
        // Has no attributes, so a property grid shows it. It is read with as and written as given.
        public string MSAAText
        {
            get
            {
                string currentValue = GetIndexedValue("MSAAText", typeof(string)) as string;
                return currentValue;
            }
            set
            {
                baseHmiObject["MSAAText"] = value;
            }
        }
        // CharacterRestriction from this namespace is applied. Which characters it allows is
        // decided by that attribute, since the setter here passes the value through unchecked.
        [System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes]
        [Siemens.Welrator.Hmi.Utah.Device.CharacterRestriction]
        [System.ComponentModel.Category("UTAH_Misc")]
        public string Name
        {
            get
            {
                string currentValue = GetIndexedValue("Name", typeof(string)) as string;
                return currentValue;
            }
            set
            {
                baseHmiObject["Name"] = value;
            }
        }
        // Typed as object, so the getter returns the stored value without conversion and the
        // setter accepts any value. Interpreting the value is left to IOFieldValueTypeConverter
        // and to the object behind the indexer. It is the class's DefaultProperty and the only
        // property here with SupportedDynamicTypes.All.
        [System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.AvailableDataType]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Direction(PropertyDirections.Output, "Mode")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.IOFieldValueTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.All)]
        [System.ComponentModel.Category("General")]
        public object ProcessValue
        {
            get
            {
                // No cast and no as: a null or any stored type is returned as is.
                object currentValue = GetIndexedValue("ProcessValue", typeof(object));
                return currentValue;
            }
            set
            {
                baseHmiObject["ProcessValue"] = value;
            }
        }
        // Margin with default 2 and range 0 to 10, shown in a property grid.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 10)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int RightMargin
        {
            get
            {
                int currentValue = (int)GetIndexedValue("RightMargin", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["RightMargin"] = value;
            }
        }
        // Example: 10 returns true and 11 returns false.
        public bool RightMargin_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 10)
            {
                return false;
            }

            return true;
        }
        // Integer from 0 to 16, default 0. Repaint makes a property grid redraw after it changes.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 16)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("General")]
        public int ShiftDecimalPoint
        {
            get
            {
                int currentValue = (int)GetIndexedValue("ShiftDecimalPoint", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["ShiftDecimalPoint"] = value;
            }
        }
        // Example: 16 returns true and 17 returns false. Negative values return false.
        public bool ShiftDecimalPoint_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 16)
            {
                return false;
            }

            return true;
        }
        // Visible General flag, default false. Repaint redraws the grid after it changes.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
        [System.ComponentModel.Category("General")]
        public bool ShowLeadingZeros
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("ShowLeadingZeros", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["ShowLeadingZeros"] = value;
            }
        }
        // Hidden Size stored under its own key. Size's converter reads the default string "80,23"
        // as Width 80 and Height 23. This class does not link it to the separate Width and Height
        // keys.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(Size), "80,23")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public Size Size
        {
            get
            {
                Size currentValue = (Size)GetIndexedValue("Size", typeof(Size));
                return currentValue;
            }
            set
            {
                baseHmiObject["Size"] = value;
            }
        }
        // Hidden integer from 0 to 32767 whose DefaultValue is 1. The class reports attribute
        // lists TabIndex with the string "0".
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public int TabIndex
        {
            get
            {
                int currentValue = (int)GetIndexedValue("TabIndex", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["TabIndex"] = value;
            }
        }
        // Example: 0 and 32767 return true, while -1 and 32768 return false.
        public bool TabIndex_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 32767)
            {
                return false;
            }

            return true;
        }
        // Horizontal is the only Range member and the default. The class reports attribute also
        // lists it with Horizontal.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation), "Horizontal")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(new object[] {
            Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation.Horizontal})]
        public Siemens.Welrator.Hmi.Utah.GraphX.TextOrientation TextOrientation
        {
            get
            {
                // Reads the stored value first; the check that follows may replace it.
                TextOrientation currentValue = (TextOrientation)GetIndexedValue("TextOrientation", typeof(TextOrientation));
                // warnings that no defaults exist, we just ignore them
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults results = default(Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults);
                // Example: a stored TextOrientation other than Horizontal reads back as the
                // default when GetDefaultValue provides one. When results is NoDefaults, it reads
                // back unchanged.
                if (!TextOrientation_IsValid(currentValue))
                {
                    object defaultValue = GetDefaultValue("TextOrientation", out results);
                    if (results != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NoDefaults)
                    {
                        currentValue = (TextOrientation)defaultValue;
                    }
                }
                return currentValue;
            }
            set
            {
                baseHmiObject["TextOrientation"] = value;
            }
        }
        // Returns true only for TextOrientation.Horizontal.
        public bool TextOrientation_IsValid(TextOrientation currentValue)
        {
            if (currentValue != TextOrientation.Horizontal)
            {
                return false;
            }
            return true;
        }
        // Hidden string handled like HelpText, but with a different text category string. It is
        // read with as, so non-string stored values give null.
        [System.ComponentModel.Browsable(false)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "InfoHelpTC_Screen02")]
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [System.ComponentModel.Category("UTAH_Misc")]
        public string ToolTipText
        {
            get
            {
                string currentValue = GetIndexedValue("ToolTipText", typeof(string)) as string;
                return currentValue;
            }
            set
            {
                baseHmiObject["ToolTipText"] = value;
            }
        }
        // Same range and default as Left: -32767 to 32767, and 0.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = -32767, MaxValue = 32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Top
        {
            get
            {
                int currentValue = (int)GetIndexedValue("Top", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["Top"] = value;
            }
        }
        // Example: 32767 returns true and -32768 returns false.
        public bool Top_IsValid(int currentValue)
        {
            if (currentValue < -32767 || currentValue > 32767)
            {
                return false;
            }

            return true;
        }
        // Margin with default 2 and range 0 to 10.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "2")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 10)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int TopMargin
        {
            get
            {
                int currentValue = (int)GetIndexedValue("TopMargin", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["TopMargin"] = value;
            }
        }
        // Example: 0 returns true and 11 returns false.
        public bool TopMargin_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 10)
            {
                return false;
            }

            return true;
        }
        // Counterpart to LowerLimit, with a large positive default given as a string. Neither
        // getter compares the two limits.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(double), "1.79769313486231e308")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        public double UpperLimit
        {
            get
            {
                double currentValue = (double)GetIndexedValue("UpperLimit", typeof(double));
                return currentValue;
            }
            set
            {
                baseHmiObject["UpperLimit"] = value;
            }
        }
        // Carries only Browsable and DefaultValue. The flag is stored like any other property, and
        // no other member of this class reads it.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool ValidateFormatPattern
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("ValidateFormatPattern", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["ValidateFormatPattern"] = value;
            }
        }
        // Combo-edited enum with UnsortedEnumDisplay, default Top. There is no Range, so every
        // member reads back as stored.
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment), "Top")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.UnsortedEnumDisplay]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Text")]
        public Siemens.Welrator.Hmi.Utah.GraphX.VerticalAlignment VerticalAlignment
        {
            get
            {
                VerticalAlignment currentValue = (VerticalAlignment)GetIndexedValue("VerticalAlignment", typeof(VerticalAlignment));
                return currentValue;
            }
            set
            {
                baseHmiObject["VerticalAlignment"] = value;
            }
        }
        // The editor is named by an assembly-qualified type string rather than by typeof. Default
        // true, and SupportedDynamicTypes allows Property.
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.Property)]
        [System.ComponentModel.Category("UTAH_Misc")]
        public bool Visible
        {
            get
            {
                bool currentValue = (bool)GetIndexedValue("Visible", typeof(bool));
                return currentValue;
            }
            set
            {
                baseHmiObject["Visible"] = value;
            }
        }
        // Visible integer from 0 to 5000 whose DefaultValue is 23, stored under its own key apart
        // from Size.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "23")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.Range(MinValue = 0, MaxValue = 5000)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Width
        {
            get
            {
                int currentValue = (int)GetIndexedValue("Width", typeof(int));
                return currentValue;
            }
            set
            {
                baseHmiObject["Width"] = value;
            }
        }
        // Example: 5000 returns true and 5001 returns false.
        public bool Width_IsValid(int currentValue)
        {
            if (currentValue < 0 || currentValue > 5000)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region ______________________________________ Script events ___________________________________________

        // Tagged with ScriptEventType.Activate. The add and remove accessors are empty, so
        // subscribing stores no handler, and this class never raises the event.
        [ScriptEvent(ScriptEventType.Activate)]
        public event EventHandler Activate
        {
            // The incoming handler is ignored, so nothing is kept between += and -=.
            add
            {
            }
            // Nothing was stored by add, so there is nothing to remove.
            remove
            {
            }
        }

        // Tagged with ScriptEventType.Deactivate and built like Activate, with empty accessors.
        [ScriptEvent(ScriptEventType.Deactivate)]
        public event EventHandler Deactivate
        {
            // Ignores the handler passed in, as Activate's add does.
            add
            {
            }
            // Empty, matching the add accessor above.
            remove
            {
            }
        }

        #endregion 

    }
}
