/*
 * Wraps a bar screen item so a designer can edit its settings as typed .NET properties, each
 * backed by a string-keyed store on the wrapped object. One reference is held twice. The base
 * class serves reads through GetIndexedValue, and the baseHmiObject field's indexer takes every
 * write, so the constructor and the BaseHmiObject setter must update both. Six enum getters check
 * the stored value with a matching _IsValid method and fall back to base.GetDefaultValue when the
 * check fails. GetTargetType registers the target type name once and then resolves it on each
 * call. Class attributes name properties such as Font, Flashing, ForeColor and BarBackColor by
 * string, so renaming one of these properties means updating the attribute too.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;


    /// <summary>
    /// Proxy class for the 'Bar' hmi type
    /// </summary>
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.FontPropertyNameAttribute(FontPropertyName="Font")]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashingAttribute(new string[] {
        "Flashing"})]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColorAttribute(new string[] {
        "ForeColor"})]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNamesAttribute(Pipette_BackColor="BackColor", Pipette_BorderBackColor="BorderBackColor", Pipette_TextColor="ScaleColor", Pipette_BorderColor="BorderColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth")]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColorAttribute(new string[] {
        "BarBackColor"})]
    [global::System.ComponentModel.TypeConverterAttribute(typeof(InvisiblePropertyConverter))]
    [System.ComponentModel.Designer(typeof(ScreenItemViewDesigner))]
    [global::System.ComponentModel.DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // The same object the base class wraps, held under IPropertyAccess so setters can write by
        // string key. Getters never touch it; they read through the inherited GetIndexedValue. It
        // becomes null when the BaseHmiObject setter gets an object without IPropertyAccess, and
        // from then on every setter in this class throws NullReferenceException.
        private IPropertyAccess baseHmiObject;
        // The argument must be both an IPropertyAccess and an HmiScreenItem. The cast for the base
        // constructor throws InvalidCastException when it is only the former. A null argument
        // passes the cast, and the first setter called afterwards throws NullReferenceException.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar(IPropertyAccess BaseHmiObject)
                        : 
                base(((HmiScreenItem)(BaseHmiObject)))
        {
            // Assigned after the base constructor has run and set to the same instance the base
            // received. As a result, writes made by key land on the very object the base class was
            // handed.
            this.baseHmiObject = BaseHmiObject;
        }
        /// <summary>
        /// Gets or sets the base hmi object
        /// </summary>
        public override IHmiObject BaseHmiObject
        {
            // Reads come from the base class alone. The private field is kept in step by the
            // setter below, not here.
            get
            {
                return base.BaseHmiObject;
            }
            // Order matters here. The base is updated first and the field second, so after a
            // successful call both refer to the new object. If the base setter throws, the field
            // keeps the old object.
            set
            {
                base.BaseHmiObject = value;
                // The as cast turns an object lacking IPropertyAccess into null instead of
                // throwing. The base then holds the new object, but later writes through this
                // class fail with NullReferenceException.
                this.baseHmiObject = (value as IPropertyAccess);
            }
        }
        // Builds a fresh proxy of this class around another object, so a caller holding one
        // instance can make proxies for further objects. The object goes through the same two
        // casts as in the constructor. A type that fails either cast throws InvalidCastException.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Bar(((IPropertyAccess)(hmiObject)));
        }
        // The new modifier hides a static member of the same name in the base class. Which one
        // runs depends on the class named at the call site, not on any instance. The first call
        // registers the type name; later calls only resolve it.
        public static new System.Type GetTargetType()
        {
            // IsNotRegistered starts true from its field initializer. The first call therefore
            // takes this branch, and later calls skip it.
            if ((IsNotRegistered == true))
            {
                // Registers the bar's full type name against the second string. That string is the
                // same name the Layer editor and converter attributes further down give after the
                // comma of their type strings.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Bar", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // flag stays true and the next call tries again.
                IsNotRegistered = false;
            }
            // Runs on every call, on both paths. The returned Type is whatever TypeResolver gives
            // for the name at that moment; the registration above only needs to precede the first
            // resolve.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Bar");
        }
        // Fixed at false for this proxy type. Being static, it is read through the class name
        // rather than through an instance.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return false;
            }
        }
        // Private to this class and read and cleared only by GetTargetType. Declaring it below
        // that method is fine, because static field initializers run before any static member of
        // the class is used.
        private static bool IsNotRegistered = true;

        // Definition of property for 'AdaptBorderForScale'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean AdaptBorderForScale
        {
            // Returns the value GetIndexedValue yields for the key, unboxed to bool. A null or
            // non-bool result makes the cast throw rather than yield false. The key string must
            // match the one the setter writes.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AdaptBorderForScale", typeof(System.Boolean))));
            }
            set
            {
                // Writes straight into the wrapped object under the key. No range check runs here,
                // so a true is stored even though the RangeAttribute lists only false.
                this.baseHmiObject["AdaptBorderForScale"] = value;
            }
        }
        // Accepts only false, the single value in the RangeAttribute list: false gives true and
        // true gives false. The getter above does not call this method, so a stored true is still
        // what AdaptBorderForScale returns.
        public System.Boolean AdaptBorderForScale_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'AlarmLowerLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double AlarmLowerLimit
        {
            // Returned as stored, with no comparison against MinimumValue, MaximumValue or
            // AlarmUpperLimit. This class does not enforce any ordering among the limit values.
            get
            {
                return((System.Double)(this.GetIndexedValue("AlarmLowerLimit", typeof(System.Double))));
            }
            set
            {
                // Writing the number leaves AlarmLowerLimitEnabled and AlarmLowerLimitRelative
                // untouched. The four alarm-lower keys are each set independently.
                this.baseHmiObject["AlarmLowerLimit"] = value;
            }
        }
        // Definition of property for 'AlarmLowerLimitColor'

        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Yellow")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public new System.Drawing.Color AlarmLowerLimitColor
        {
            // Unlike most limit properties, this color is browsable. The getter returns the result
            // of base.GetNearestColor applied to the stored color, not the stored value itself. A
            // read-back therefore equals the written color only if that helper returns it
            // unchanged. Because of the new modifier, code holding a base-typed reference reaches
            // the base member instead of this one.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("AlarmLowerLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                // The raw Color is stored without going through GetNearestColor. That helper is
                // applied on each read instead.
                this.baseHmiObject["AlarmLowerLimitColor"] = value;
            }
        }
        // Definition of property for 'AlarmLowerLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Boolean AlarmLowerLimitEnabled
        {
            // A hidden boolean stored under its own key. Its default of false comes only from the
            // DefaultValueAttribute that the designer reads; the getter itself supplies no
            // default.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AlarmLowerLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["AlarmLowerLimitEnabled"] = value;
            }
        }
        // Definition of property for 'AlarmLowerLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Boolean AlarmLowerLimitRelative
        {
            // Kept separate from AlarmLowerLimit. Toggling it does not change the stored limit
            // number.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AlarmLowerLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["AlarmLowerLimitRelative"] = value;
            }
        }
        // Definition of property for 'AlarmUpperLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double AlarmUpperLimit
        {
            // Same pattern as AlarmLowerLimit. Nothing here checks that this upper value lies
            // above the lower one; for example, upper 10 with lower 20 is stored as given.
            get
            {
                return((System.Double)(this.GetIndexedValue("AlarmUpperLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["AlarmUpperLimit"] = value;
            }
        }
        // Definition of property for 'AlarmUpperLimitColor'

        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Red")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public new System.Drawing.Color AlarmUpperLimitColor
        {
            // Shares the GetNearestColor read path with the other colors. Only the designer
            // default differs, naming Red where the lower alarm color names Yellow.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("AlarmUpperLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["AlarmUpperLimitColor"] = value;
            }
        }
        // Definition of property for 'AlarmUpperLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Boolean AlarmUpperLimitEnabled
        {
            // Hidden from the property grid by BrowsableAttribute(false). It can still be read and
            // written in code through this property.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AlarmUpperLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["AlarmUpperLimitEnabled"] = value;
            }
        }
        // Definition of property for 'AlarmUpperLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Boolean AlarmUpperLimitRelative
        {
            // Independent of AlarmUpperLimit and AlarmUpperLimitEnabled. Each of the three is its
            // own key in the store.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AlarmUpperLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["AlarmUpperLimitRelative"] = value;
            }
        }
        // Definition of property for 'Authorization'

        [ApplicableTypesAttribute(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [BrowsableAttribute(false)]
        [CategoryAttribute("Security")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, " +
            "Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(HmiObjectHandleTypeConverter))]
        public new HmiObjectHandle Authorization
        {
            // Uses an as cast, so a missing or differently typed value gives null instead of the
            // exception the value-type getters would throw. The EditorAttribute names its editor
            // by an assembly-qualified string, which the component model resolves by name when the
            // editor is needed.
            get
            {
                return(this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                // Null passes through this setter to the indexer unchanged. No handle validation
                // happens in this class.
                this.baseHmiObject["Authorization"] = value;
            }
        }
        // Definition of property for 'AverageLast15Values'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean AverageLast15Values
        {
            // A hidden flag with no check attached. Any bool written is stored and returned.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("AverageLast15Values", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["AverageLast15Values"] = value;
            }
        }
        // Definition of property for 'BackColor'

        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "0xCCCCCC")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public new System.Drawing.Color BackColor
        {
            // The ColorPropertyNamesAttribute maps Pipette_BackColor to this property's name
            // string. Renaming the property without updating that string breaks the mapping.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BackColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }
        // Definition of property for 'BackFillStyle'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(FillStyle), "Solid")]
        [EditorAttribute(typeof(UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(65536)),
            ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(0))})]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public FillStyle BackFillStyle
        {
            // One of six getters that validate after reading. The stored value is checked with
            // BackFillStyle_IsValid, and base.GetDefaultValue replaces it only when that check
            // fails.
            get
            {
                // For example, if the store yields FillStyle cast from 5, BackFillStyle_IsValid
                // returns false. The default is then requested, and it is returned unless the
                // result is NotServiced, in which case the 5 comes back unchanged.
                FillStyle result = ((FillStyle)(this.GetIndexedValue("BackFillStyle", typeof(FillStyle))));
                PropertyResults propResult = new PropertyResults();
                if (this.BackFillStyle_IsValid(result) == false)
                {
                    object defVal = base.GetDefaultValue("BackFillStyle", out propResult);
                    // Only a NotServiced result keeps the invalid stored value. Any other result
                    // takes the default.
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        // This cast unboxes defVal. A null or differently typed default would
                        // throw here rather than fall back.
                        result = ((FillStyle)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["BackFillStyle"] = value;
            }
        }
        // Valid means equal to one of exactly two values, the FillStyle values cast from 65536 and
        // 0. These are the same two the RangeAttribute on BackFillStyle lists.
        public bool BackFillStyle_IsValid(FillStyle currentValue)
        {
            // Both inequality tests must hold for a false result. A stored 0 fails the second test
            // and 65536 fails the first, so either of them returns true, while 1 passes both tests
            // and returns false.
            if ((((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(65536))) 
                        && (currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(0)))) 
                        == true))
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'BarBackColor'

        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "0x9999CC")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BarBackColor
        {
            // Named by AnimationAppearanceBackColorAttribute on the class, so that animation
            // setting looks up this property by its string name.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BarBackColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BarBackColor"] = value;
            }
        }
        // Definition of property for 'BarBackFillStyle'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(FillStyle), "Solid")]
        [EditorAttribute(typeof(UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public FillStyle BarBackFillStyle
        {
            // Same FillStyle type as BackFillStyle, but no check or default fallback is applied.
            // Any stored value, whether listed in the enum or not, is returned as is.
            get
            {
                return((FillStyle)(this.GetIndexedValue("BarBackFillStyle", typeof(FillStyle))));
            }
            set
            {
                this.baseHmiObject["BarBackFillStyle"] = value;
            }
        }
        // Definition of property for 'BarBackFlashingColorOff'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BarBackFlashingColorOff
        {
            // The off color of the bar background flash pair. Off and On are separate keys with
            // designer defaults of Black and White.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BarBackFlashingColorOff", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BarBackFlashingColorOff"] = value;
            }
        }
        // Definition of property for 'BarBackFlashingColorOn'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BarBackFlashingColorOn
        {
            // Read through GetNearestColor like the other colors. Setting it does not enable
            // flashing, which is the separate BarBackFlashingEnabled key.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BarBackFlashingColorOn", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BarBackFlashingColorOn"] = value;
            }
        }
        // Definition of property for 'BarBackFlashingEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean BarBackFlashingEnabled
        {
            // A plain bool pass-through. Its value is not tied to the Flashing property in this
            // class.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("BarBackFlashingEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["BarBackFlashingEnabled"] = value;
            }
        }
        // Definition of property for 'BarBackFlashingRate'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(FlashingRate), "Medium")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public FlashingRate BarBackFlashingRate
        {
            // Unboxed directly to FlashingRate without validation. An integer outside the named
            // members still comes back as that number.
            get
            {
                return((FlashingRate)(this.GetIndexedValue("BarBackFlashingRate", typeof(FlashingRate))));
            }
            set
            {
                this.baseHmiObject["BarBackFlashingRate"] = value;
            }
        }
        // Definition of property for 'BarEdgeStyle'

        [BrowsableAttribute(true)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(LineStyle), "Solid")]
        [EditorAttribute(typeof(UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(-1)),
            ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(0))})]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute()]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public LineStyle BarEdgeStyle
        {
            // Browsable, and RefreshProperties.Repaint makes the property grid repaint after an
            // edit. The read path is the check-then-default pattern, with BarEdgeStyle_IsValid as
            // the check.
            get
            {
                LineStyle result = ((LineStyle)(this.GetIndexedValue("BarEdgeStyle", typeof(LineStyle))));
                PropertyResults propResult = new PropertyResults();
                if (this.BarEdgeStyle_IsValid(result) == false)
                {
                    // Reached only when the stored LineStyle is neither of the two allowed values.
                    // The fallback comes from the base class, not from the DefaultValueAttribute
                    // text.
                    object defVal = base.GetDefaultValue("BarEdgeStyle", out propResult);
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        result = ((LineStyle)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["BarEdgeStyle"] = value;
            }
        }
        // Allows exactly the LineStyle values cast from -1 and 0, mirroring the RangeAttribute
        // list. For example, 2 fails both tests and returns false, and -1 returns true.
        public bool BarEdgeStyle_IsValid(LineStyle currentValue)
        {
            if ((((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(-1))) 
                        && (currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(0)))) 
                        == true))
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'BarOrientation'

        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(BarOrientation), "Up")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarOrientation BarOrientation
        {
            // Returned without any check. Every BarOrientation value, including unnamed integers,
            // passes straight through.
            get
            {
                return((BarOrientation)(this.GetIndexedValue("BarOrientation", typeof(BarOrientation))));
            }
            set
            {
                this.baseHmiObject["BarOrientation"] = value;
            }
        }
        // Definition of property for 'BorderBackColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BorderBackColor
        {
            // Mapped by the class attribute as Pipette_BorderBackColor. Hidden from the grid but
            // readable through GetNearestColor.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }
        // Definition of property for 'BorderColor'

        [CategoryAttribute("AppearancePlus")]
        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BorderColor
        {
            // Named by the class-level Pipette_BorderColor entry. It is independent of
            // BorderBackColor and of the flashing border colors.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }
        // Definition of property for 'BorderFlashingColorOff'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Aqua")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BorderFlashingColorOff
        {
            // One of two border flash colors, each kept under its own key. The designer defaults
            // are Aqua for off and Red for on.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOff"] = value;
            }
        }
        // Definition of property for 'BorderFlashingColorOn'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Red")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color BorderFlashingColorOn
        {
            // The on color of the border flash pair. Like all color getters here, it is read
            // through GetNearestColor.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOn"] = value;
            }
        }
        // Definition of property for 'BorderFlashingEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean BorderFlashingEnabled
        {
            // Flag for border flashing. It is separate from BarBackFlashingEnabled, so the two can
            // be switched independently.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("BorderFlashingEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["BorderFlashingEnabled"] = value;
            }
        }
        // Definition of property for 'BorderFlashingRate'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(FlashingRate), "Medium")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public FlashingRate BorderFlashingRate
        {
            // FlashingRate for the border, unvalidated, with a designer default of Medium, like
            // BarBackFlashingRate.
            get
            {
                return((FlashingRate)(this.GetIndexedValue("BorderFlashingRate", typeof(FlashingRate))));
            }
            set
            {
                this.baseHmiObject["BorderFlashingRate"] = value;
            }
        }
        // Definition of property for 'BorderStyle'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(int), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 BorderStyle
        {
            // Read-only in this class because no setter is declared. Changing it takes a direct
            // write through the wrapped object's indexer.
            get
            {
                return((System.Int32)(this.GetIndexedValue("BorderStyle", typeof(System.Int32))));
            }
        }
        // Definition of property for 'BorderStyle3D'

        [BrowsableAttribute(true)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean BorderStyle3D
        {
            // Browsable in the grid, while its companion BorderWidth3D is hidden. The two are
            // separate keys.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("BorderStyle3D", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["BorderStyle3D"] = value;
            }
        }
        // Definition of property for 'BorderWidth'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(int), "1")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=1, MaxValue=30)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 BorderWidth
        {
            // Named by the class attribute as Pipette_BorderWidth. The getter returns the stored
            // int without applying the 1 to 30 range.
            get
            {
                return((System.Int32)(this.GetIndexedValue("BorderWidth", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }
        // An inclusive range of 1 to 30, taken from the RangeAttribute: 0 gives false, 1 and 30
        // give true, and 31 gives false. The form !(x > 30) is the same as x <= 30.
        public System.Boolean BorderWidth_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 1 && !(currentValue > 30);
        }

        // Definition of property for 'BorderWidth3D'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(int), "2")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=30)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 BorderWidth3D
        {
            // Hidden and unchecked on read. Its allowed range starts at 0, unlike BorderWidth,
            // which starts at 1.
            get
            {
                return((System.Int32)(this.GetIndexedValue("BorderWidth3D", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["BorderWidth3D"] = value;
            }
        }
        // Inclusive range of 0 to 30. For example, -1 gives false, 0 gives true and 31 gives
        // false.
        public System.Boolean BorderWidth3D_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 30);
        }

        // Definition of property for 'Bounds'

        [BrowsableAttribute(false)]
        public new System.Drawing.Rectangle Bounds
        {
            // Stored under its own key. This class does not derive Bounds from Left, Top, Width or
            // Height, or the reverse.
            get
            {
                return((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
            }
            set
            {
                this.baseHmiObject["Bounds"] = value;
            }
        }
        
        // Definition of property for 'CanBeDeleted'

        public System.Boolean CanBeDeleted
        {
            // Read-only, and it carries no DefaultValueAttribute. The unboxing cast throws if the
            // store has no bool for this key.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("CanBeDeleted", typeof(System.Boolean))));
            }
        }
        // Definition of property for 'CanBeGrouped'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute()]
        public System.Boolean CanBeGrouped
        {
            // Read-only, with a designer default of true. No setter exists, so code can only
            // change it through the wrapped object.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("CanBeGrouped", typeof(System.Boolean))));
            }
        }
        // Definition of property for 'ColorChangeHysteresis'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Double ColorChangeHysteresis
        {
            // A double with no range attribute or check. Negative values are stored and returned
            // as given.
            get
            {
                return((System.Double)(this.GetIndexedValue("ColorChangeHysteresis", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["ColorChangeHysteresis"] = value;
            }
        }
        // Definition of property for 'ColorChangeHysteresisEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ColorChangeHysteresisEnabled
        {
            // Enables the hysteresis value above. The two keys are written independently.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ColorChangeHysteresisEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ColorChangeHysteresisEnabled"] = value;
            }
        }
        // Definition of property for 'CornerStyle'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(CornerStyle), "Round")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public CornerStyle CornerStyle
        {
            // An enum pass-through without validation. The designer default names Round.
            get
            {
                return((CornerStyle)(this.GetIndexedValue("CornerStyle", typeof(CornerStyle))));
            }
            set
            {
                this.baseHmiObject["CornerStyle"] = value;
            }
        }
        // Definition of property for 'CountDivisions'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "0")]
        [EditorAttribute(typeof(UIIOOutputCountDivisionsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=100)]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIIOOutputCountDivisionsConverter))]
        public System.Int32 CountDivisions
        {
            // Uses its own editor and type converter types. The getter returns the raw int even
            // outside 0 to 100.
            get
            {
                return((System.Int32)(this.GetIndexedValue("CountDivisions", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["CountDivisions"] = value;
            }
        }
        // Inclusive range of 0 to 100. For example, 0 gives true, 100 gives true and 101 gives
        // false.
        public System.Boolean CountDivisions_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 100);
        }

        // Definition of property for 'CountSubDivisions'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "5")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=1, MaxValue=1000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 CountSubDivisions
        {
            // Browsable, with a designer default of 5. The getter does not apply the 1 to 1000
            // range.
            get
            {
                return((System.Int32)(this.GetIndexedValue("CountSubDivisions", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["CountSubDivisions"] = value;
            }
        }
        // Inclusive range of 1 to 1000, so 0 is rejected here even though CountDivisions accepts
        // 0.
        public System.Boolean CountSubDivisions_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 1 && !(currentValue > 1000);
        }

        // Definition of property for 'DrawInsideFrame'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(bool), "true")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(new object[] {
            true})]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean DrawInsideFrame
        {
            // The only value in its RangeAttribute is true, and the designer default is true as
            // well.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("DrawInsideFrame", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["DrawInsideFrame"] = value;
            }
        }
        // Accepts only true, which is the inverse of most boolean checks in this class. For
        // example, false gives false.
        public System.Boolean DrawInsideFrame_IsValid(System.Boolean currentValue)
        {
            if (currentValue == false)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'Enabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Security")]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Enabled
        {
            // Hidden, with a designer default of True. The grid resets and serializes it against
            // that value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Enabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }
        // Definition of property for 'ExtraSpaceForLabelDisplay'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue=0, MaxValue=0)]
        public System.Int32 ExtraSpaceForLabelDisplay
        {
            // Both its range and its default pin it to 0, but the getter returns whatever int is
            // stored.
            get
            {
                return((System.Int32)(this.GetIndexedValue("ExtraSpaceForLabelDisplay", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["ExtraSpaceForLabelDisplay"] = value;
            }
        }
        // Accepts only 0, because both bounds are 0. For example, 1 fails the upper test and -1
        // fails the lower test.
        public System.Boolean ExtraSpaceForLabelDisplay_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 0);
        }

        // Definition of property for 'FillPatternColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Lime")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color FillPatternColor
        {
            // Hidden fill color, read through GetNearestColor. The designer default names Lime.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }
        // Definition of property for 'Flashing'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Flashing")]
        [DefaultValueAttribute(typeof(FlashingType), "None")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(0)),
            ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(1))})]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(8)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public FlashingType Flashing
        {
            // The third check-then-default getter. RefreshProperties.Repaint makes the grid
            // repaint after a change.
            get
            {
                FlashingType result = ((FlashingType)(this.GetIndexedValue("Flashing", typeof(FlashingType))));
                PropertyResults propResult = new PropertyResults();
                if (this.Flashing_IsValid(result) == false)
                {
                    object defVal = base.GetDefaultValue("Flashing", out propResult);
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        result = ((FlashingType)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }
        // Allows only the FlashingType values cast from 0 and 1. For example, 2 fails both
        // inequality tests and returns false, which sends the Flashing getter to its default.
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            if ((((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(0))) 
                        && (currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(1)))) 
                        == true))
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'Font'

        [CategoryAttribute("UTAH_Text")]
        [DefaultValueAttribute(typeof(System.Drawing.Font), "Tahoma,16px")]
        [EditorAttribute(typeof(FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [FontStyleRange(((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                | System.Drawing.FontStyle.Underline))))]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [TypeConverterAttribute(typeof(UIFontTypeConverter))]
        public new System.Drawing.Font Font
        {
            // Named by FontPropertyNameAttribute on the class, so renaming the property needs a
            // matching change there.
            get
            {
                // The as cast yields null for a stored value that is not a Font, and that null is
                // what reaches base.GetNearestFont. The getter returns that helper's result cast
                // back to Font.
                return((System.Drawing.Font)(base.GetNearestFont(this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font)));
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }
        // Definition of property for 'FontBold'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Text")]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean FontBold
        {
            // Read-only bool with no setter. It is stored apart from the Font property, and this
            // class does not derive one from the other.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("FontBold", typeof(System.Boolean))));
            }
        }
        // Definition of property for 'FontName'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Text")]
        [DefaultValueAttribute(typeof(string), "Arial")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.String FontName
        {
            // Read-only string fetched with an as cast, so a non-string value reads as null rather
            // than throwing.
            get
            {
                return(this.GetIndexedValue("FontName", typeof(System.String)) as string);
            }
        }
        // Definition of property for 'FontSize'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Text")]
        [DefaultValueAttribute(typeof(int), "16")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 FontSize
        {
            // Read-only int. The spin editor attribute is attached even though the property cannot
            // be set through this class.
            get
            {
                return((System.Int32)(this.GetIndexedValue("FontSize", typeof(System.Int32))));
            }
        }
        // Definition of property for 'ForeColor'

        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Blue")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color ForeColor
        {
            // Named by AnimationAppearanceForeColorAttribute on the class. It is read through
            // GetNearestColor like the other colors.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ForeColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["ForeColor"] = value;
            }
        }
        // Definition of property for 'Height'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(int), "120")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 Height
        {
            // Browsable layout value. The getter does not apply the 0 to 5000 range that
            // Height_IsValid checks.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Height", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Height"] = value;
            }
        }
        // Inclusive range of 0 to 5000. For example, 5000 gives true and 5001 gives false.
        public System.Boolean Height_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 5000);
        }

        // Definition of property for 'IntegerDigits'

        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(int), "3")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=1000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 IntegerDigits
        {
            // Browsable label setting with a designer default of 3, returned as stored.
            get
            {
                return((System.Int32)(this.GetIndexedValue("IntegerDigits", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["IntegerDigits"] = value;
            }
        }
        // Inclusive range of 0 to 1000, shared with LargeTickLabelingStep.
        public System.Boolean IntegerDigits_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 1000);
        }

        // Definition of property for 'LargeTickLabelingStep'

        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "2")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=1000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 LargeTickLabelingStep
        {
            // Designer default of 2. The getter returns it as stored, without the range check.
            get
            {
                return((System.Int32)(this.GetIndexedValue("LargeTickLabelingStep", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["LargeTickLabelingStep"] = value;
            }
        }
        // Inclusive range of 0 to 1000. For example, -1 gives false.
        public System.Boolean LargeTickLabelingStep_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 1000);
        }

        // Definition of property for 'LargeTicksBold'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean LargeTicksBold
        {
            // Hidden bool, written and read under its own key.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("LargeTicksBold", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["LargeTicksBold"] = value;
            }
        }
        // Definition of property for 'LargeTicksSize'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "7")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=2147483647)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 LargeTicksSize
        {
            // Hidden int with a designer default of 7, returned as stored.
            get
            {
                return((System.Int32)(this.GetIndexedValue("LargeTicksSize", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["LargeTicksSize"] = value;
            }
        }
        // The upper bound equals Int32.MaxValue, so no int can exceed it and only the >= 0 test
        // can fail. For example, -1 gives false and 0 gives true.
        public System.Boolean LargeTicksSize_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 2147483647);
        }

        // Definition of property for 'Layer'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Misc")]
        [DefaultValueAttribute(typeof(int), "0")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.Gra" +
            "phXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=31)]
        [SupportedDynamicTypesAttribute()]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi" +
            ".GraphX.GraphXScreen")]
        public System.Int32 Layer
        {
            // Both its editor and its type converter are named by assembly-qualified strings, so
            // the component model loads them by name.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Layer", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Layer"] = value;
            }
        }
        // Inclusive range of 0 to 31. For example, 32 gives false.
        public System.Boolean Layer_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 31);
        }

        // Definition of property for 'LeaveMarginForBorder'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean LeaveMarginForBorder
        {
            // Hidden, and its single allowed value is false. There is no
            // PropertyChangedEventAttribute on it.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("LeaveMarginForBorder", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["LeaveMarginForBorder"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean LeaveMarginForBorder_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'LeaveMarginForMarkers'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            true})]
        public System.Boolean LeaveMarginForMarkers
        {
            // Its only allowed value is true, matching the designer default of True.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("LeaveMarginForMarkers", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["LeaveMarginForMarkers"] = value;
            }
        }
        // Returns true only for true. A stored false fails.
        public System.Boolean LeaveMarginForMarkers_IsValid(System.Boolean currentValue)
        {
            if (currentValue == false)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'Left'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(int), "0")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [SupportedDynamicTypesAttribute(8)]
        public System.Int32 Left
        {
            // Left and Top share the range of -32767 to 32767. The getter itself returns any
            // stored int.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Left", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }
        // The lower bound is -32767, not Int32.MinValue and not -32768. For example, -32768 gives
        // false.
        public System.Boolean Left_IsValid(System.Int32 currentValue)
        {
            return currentValue >= -32767 && !(currentValue > 32767);
        }

        // Definition of property for 'Limit4LowerLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double Limit4LowerLimit
        {
            // The first of the Limit4 group. Value, color, Enabled and Relative are four
            // independent keys, and nothing here checks this value against the other limits.
            get
            {
                return((System.Double)(this.GetIndexedValue("Limit4LowerLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["Limit4LowerLimit"] = value;
            }
        }
        // Definition of property for 'Limit4LowerLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color Limit4LowerLimitColor
        {
            // Hidden limit color, read through GetNearestColor, with a designer default of White.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("Limit4LowerLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["Limit4LowerLimitColor"] = value;
            }
        }
        // Definition of property for 'Limit4LowerLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit4LowerLimitEnabled
        {
            // Enable flag for Limit4's lower bound. Writing it changes no other key.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit4LowerLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit4LowerLimitEnabled"] = value;
            }
        }
        // Definition of property for 'Limit4LowerLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit4LowerLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit4LowerLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit4LowerLimitRelative"] = value;
            }
        }
        // Definition of property for 'Limit4UpperLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double Limit4UpperLimit
        {
            // The upper value of the Limit4 pair. No ordering against Limit4LowerLimit is
            // enforced.
            get
            {
                return((System.Double)(this.GetIndexedValue("Limit4UpperLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["Limit4UpperLimit"] = value;
            }
        }
        // Definition of property for 'Limit4UpperLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color Limit4UpperLimitColor
        {
            // Read like the other colors. Its designer default of White matches the other Limit4
            // and Limit5 colors.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("Limit4UpperLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["Limit4UpperLimitColor"] = value;
            }
        }
        // Definition of property for 'Limit4UpperLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit4UpperLimitEnabled
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit4UpperLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit4UpperLimitEnabled"] = value;
            }
        }
        // Definition of property for 'Limit4UpperLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit4UpperLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit4UpperLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit4UpperLimitRelative"] = value;
            }
        }
        // Definition of property for 'Limit5LowerLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double Limit5LowerLimit
        {
            // The Limit5 group repeats the Limit4 layout under keys beginning with Limit5.
            get
            {
                return((System.Double)(this.GetIndexedValue("Limit5LowerLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["Limit5LowerLimit"] = value;
            }
        }
        // Definition of property for 'Limit5LowerLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color Limit5LowerLimitColor
        {
            // Hidden color in the Limit5 group, read through GetNearestColor.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("Limit5LowerLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["Limit5LowerLimitColor"] = value;
            }
        }
        // Definition of property for 'Limit5LowerLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypes(0)]
        public System.Boolean Limit5LowerLimitEnabled
        {
            // Its attribute is written as SupportedDynamicTypes without the Attribute suffix. C#
            // resolves both spellings to the same attribute type.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit5LowerLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit5LowerLimitEnabled"] = value;
            }
        }
        // Definition of property for 'Limit5LowerLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit5LowerLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit5LowerLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit5LowerLimitRelative"] = value;
            }
        }
        // Definition of property for 'Limit5UpperLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double Limit5UpperLimit
        {
            get
            {
                // Unboxed directly to double. A stored value of another numeric type would make
                // the cast throw rather than convert.
                return((System.Double)(this.GetIndexedValue("Limit5UpperLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["Limit5UpperLimit"] = value;
            }
        }
        // Definition of property for 'Limit5UpperLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "White")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color Limit5UpperLimitColor
        {
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("Limit5UpperLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["Limit5UpperLimitColor"] = value;
            }
        }
        // Definition of property for 'Limit5UpperLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit5UpperLimitEnabled
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit5UpperLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit5UpperLimitEnabled"] = value;
            }
        }
        // Definition of property for 'Limit5UpperLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean Limit5UpperLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Limit5UpperLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Limit5UpperLimitRelative"] = value;
            }
        }
        // Definition of property for 'LineEndShapeStyle'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(LineEndShapeStyle), "Round")]
        [EditorAttribute(typeof(UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public LineEndShapeStyle LineEndShapeStyle
        {
            // Hidden enum with no validation, whose designer default names Round.
            get
            {
                return((LineEndShapeStyle)(this.GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle))));
            }
            set
            {
                this.baseHmiObject["LineEndShapeStyle"] = value;
            }
        }
        // Definition of property for 'Location'

        [BrowsableAttribute(false)]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Drawing.Point Location
        {
            // Its own key. This class does not derive Location from Left and Top, or update them
            // when it changes.
            get
            {
                return((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }
        // Definition of property for 'MaximumValue'

        [AvailableDataTypeAttribute()]
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(double), "100")]
        [DirectionAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections)(0)), "")]
        [PropertyChangedEventAttribute()]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double MaximumValue
        {
            // Numbers typed in the grid are converted through DoubleTypeConverter. This class does
            // not compare the value with MinimumValue, so a maximum below the minimum is stored as
            // given.
            get
            {
                return((System.Double)(this.GetIndexedValue("MaximumValue", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["MaximumValue"] = value;
            }
        }
        // Definition of property for 'MinimumValue'

        [AvailableDataTypeAttribute()]
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(double), "0")]
        [DirectionAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections)(0)), "")]
        [PropertyChangedEventAttribute()]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double MinimumValue
        {
            // Designer default of 0, against 100 for MaximumValue. Repaint refresh applies as it
            // does for the maximum.
            get
            {
                return((System.Double)(this.GetIndexedValue("MinimumValue", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["MinimumValue"] = value;
            }
        }
        // Definition of property for 'Mode'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(BarType), "Normal")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarType Mode
        {
            // Unvalidated BarType whose designer default names Normal.
            get
            {
                return((BarType)(this.GetIndexedValue("Mode", typeof(BarType))));
            }
            set
            {
                this.baseHmiObject["Mode"] = value;
            }
        }
        // Definition of property for 'Name'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Misc")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute()]
        [CharacterRestrictionAttribute()]
        public new System.String Name
        {
            // Fetched with an as cast, so a non-string value gives null.
            // CharacterRestrictionAttribute is declarative only; this setter applies no character
            // filtering.
            get
            {
                return(this.GetIndexedValue("Name", typeof(System.String)) as string);
            }
            set
            {
                this.baseHmiObject["Name"] = value;
            }
        }
        // Definition of property for 'Precision'

        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(int), "0")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=14)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 Precision
        {
            // Label precision, returned without the 0 to 14 range being applied.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Precision", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Precision"] = value;
            }
        }
        // Inclusive range of 0 to 14. For example, 15 gives false.
        public System.Boolean Precision_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 14);
        }

        // Definition of property for 'ProcessValue'

        [AvailableDataTypeAttribute()]
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(double), "0")]
        [DirectionAttribute(((Siemens.Welrator.Hmi.Utah.Common.Base.PropertyDirections)(0)), "")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(1)]
        public System.Double ProcessValue
        {
            // Its SupportedDynamicTypesAttribute argument differs from the 0 used on most
            // properties here. The getter and setter follow the usual pattern.
            get
            {
                return((System.Double)(this.GetIndexedValue("ProcessValue", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["ProcessValue"] = value;
            }
        }
        // Definition of property for 'ScaleColor'

        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color ScaleColor
        {
            // Mapped by the class attribute as Pipette_TextColor, so that pipette entry resolves
            // to this property.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ScaleColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["ScaleColor"] = value;
            }
        }
        // Definition of property for 'ScaleGradation'

        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(double), "10")]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0)]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double ScaleGradation
        {
            // Has only a lower RangeAttribute bound of 0, with a designer default of 10.
            get
            {
                return((System.Double)(this.GetIndexedValue("ScaleGradation", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["ScaleGradation"] = value;
            }
        }
        public System.Boolean ScaleGradation_IsValid(System.Double currentValue)
        {
            // Written as !(x < 0), not x >= 0, so NaN passes because NaN < 0 is false. Negative
            // zero and positive infinity also pass, while -0.5 fails.
            return !(currentValue < 0);
        }

        // Definition of property for 'ScaleLabelFieldLength'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "3")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=1, MaxValue=1000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 ScaleLabelFieldLength
        {
            // Hidden int with a designer default of 3, returned without the range check.
            get
            {
                return((System.Int32)(this.GetIndexedValue("ScaleLabelFieldLength", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["ScaleLabelFieldLength"] = value;
            }
        }
        // Inclusive range of 1 to 1000, so 0 gives false.
        public System.Boolean ScaleLabelFieldLength_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 1 && !(currentValue > 1000);
        }

        // Definition of property for 'ScaleLabelHorizontalAlignment'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(BarScaleLabelHorizontalAlignment), "Right")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(((Siemens.Welrator.Hmi.Utah.GraphX.BarScaleLabelHorizontalAlignment)(1)))]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarScaleLabelHorizontalAlignment ScaleLabelHorizontalAlignment
        {
            // The fourth check-then-default getter. It depends on
            // ScaleLabelHorizontalAlignment_IsValid below.
            get
            {
                // For example, a stored value of 0 fails the check, and the base default replaces
                // it unless GetDefaultValue reports NotServiced.
                BarScaleLabelHorizontalAlignment result = ((BarScaleLabelHorizontalAlignment)(this.GetIndexedValue("ScaleLabelHorizontalAlignment", typeof(BarScaleLabelHorizontalAlignment))));
                PropertyResults propResult = new PropertyResults();
                if (this.ScaleLabelHorizontalAlignment_IsValid(result) == false)
                {
                    object defVal = base.GetDefaultValue("ScaleLabelHorizontalAlignment", out propResult);
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        result = ((BarScaleLabelHorizontalAlignment)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["ScaleLabelHorizontalAlignment"] = value;
            }
        }
        // Only the value cast from 1 is valid, matching the single-element RangeAttribute. Every
        // other value returns false.
        public System.Boolean ScaleLabelHorizontalAlignment_IsValid(BarScaleLabelHorizontalAlignment currentValue)
        {
            if ((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.BarScaleLabelHorizontalAlignment)(1))) 
                        == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'ScaleLabelingDoubleLined'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ScaleLabelingDoubleLined
        {
            // Browsable label flag. Repaint refresh makes the grid redraw after a change.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ScaleLabelingDoubleLined", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ScaleLabelingDoubleLined"] = value;
            }
        }
        // Definition of property for 'ScalePosition'

        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(ScalePosition), "RightDown")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public ScalePosition ScalePosition
        {
            // Unvalidated layout enum. Any stored ScalePosition is returned.
            get
            {
                return((ScalePosition)(this.GetIndexedValue("ScalePosition", typeof(ScalePosition))));
            }
            set
            {
                this.baseHmiObject["ScalePosition"] = value;
            }
        }
        // Definition of property for 'ScaleStart'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(BarScaleStart), "Zero")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(((Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart)(0)))]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarScaleStart ScaleStart
        {
            // The fifth check-then-default getter, validating through ScaleStart_IsValid.
            get
            {
                BarScaleStart result = ((BarScaleStart)(this.GetIndexedValue("ScaleStart", typeof(BarScaleStart))));
                PropertyResults propResult = new PropertyResults();
                if (this.ScaleStart_IsValid(result) == false)
                {
                    object defVal = base.GetDefaultValue("ScaleStart", out propResult);
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        result = ((BarScaleStart)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["ScaleStart"] = value;
            }
        }
        // Only the value cast from 0 is valid. For example, 1 returns false.
        public System.Boolean ScaleStart_IsValid(BarScaleStart currentValue)
        {
            if ((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.BarScaleStart)(0))) 
                        == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'ScalingType'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(BarScalingType), "Linear")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(((Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType)(0)))]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarScalingType ScalingType
        {
            // The last of the six check-then-default getters. If GetDefaultValue reports
            // NotServiced, the invalid stored value is returned.
            get
            {
                BarScalingType result = ((BarScalingType)(this.GetIndexedValue("ScalingType", typeof(BarScalingType))));
                PropertyResults propResult = new PropertyResults();
                if (this.ScalingType_IsValid(result) == false)
                {
                    object defVal = base.GetDefaultValue("ScalingType", out propResult);
                    if ((propResult != PropertyResults.NotServiced))
                    {
                        result = ((BarScalingType)(defVal));
                    }
                }
                return result;
            }
            set
            {
                this.baseHmiObject["ScalingType"] = value;
            }
        }
        // Accepts only the value cast from 0. For example, 2 returns false.
        public System.Boolean ScalingType_IsValid(BarScalingType currentValue)
        {
            if ((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.BarScalingType)(0))) 
                        == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'SegmentColoring'

        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(BarSegmentColoring), "Entire")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        public BarSegmentColoring SegmentColoring
        {
            // Browsable enum whose designer default names Entire, passed through unchecked.
            get
            {
                return((BarSegmentColoring)(this.GetIndexedValue("SegmentColoring", typeof(BarSegmentColoring))));
            }
            set
            {
                this.baseHmiObject["SegmentColoring"] = value;
            }
        }
        // Definition of property for 'ShowLimitLines'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowLimitLines
        {
            // Browsable and independent of ShowLimitMarkers. Both flags can be true at once.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowLimitLines", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowLimitLines"] = value;
            }
        }
        // Definition of property for 'ShowLimitMarkers'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowLimitMarkers
        {
            // Designer default of false, where ShowLimitLines has True.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowLimitMarkers", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowLimitMarkers"] = value;
            }
        }
        // Definition of property for 'ShowMainFrame'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean ShowMainFrame
        {
            // Its only allowed value is false.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowMainFrame", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowMainFrame"] = value;
            }
        }
        // Returns true only when given false.
        public System.Boolean ShowMainFrame_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'ShowOverflowIndicator'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean ShowOverflowIndicator
        {
            // Its range list holds only false, with a matching designer default.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowOverflowIndicator", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowOverflowIndicator"] = value;
            }
        }
        // Returns false for true and true for false.
        public System.Boolean ShowOverflowIndicator_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'ShowScale'

        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowScale
        {
            // Browsable scale switch. Repaint refresh redraws the grid after a change.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowScale", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowScale"] = value;
            }
        }
        // Definition of property for 'ShowSignForPositiveLabel'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowSignForPositiveLabel
        {
            // Plain bool label flag with no check.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowSignForPositiveLabel", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowSignForPositiveLabel"] = value;
            }
        }
        // Definition of property for 'ShowTickLabels'

        [BrowsableAttribute(true)]
        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowTickLabels
        {
            // Browsable, with Repaint refresh. The getter is the plain unboxing pattern.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowTickLabels", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowTickLabels"] = value;
            }
        }
        // Definition of property for 'ShowTrendIndicator'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ShowTrendIndicator
        {
            // Hidden flag. The color it pairs with is stored apart as TrendIndicatorColor.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ShowTrendIndicator", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ShowTrendIndicator"] = value;
            }
        }
        // Definition of property for 'Size'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(System.Drawing.Size), "100,120")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public new System.Drawing.Size Size
        {
            // The designer default of 100,120 matches the Width and Height defaults of 100 and
            // 120, but this class does not keep Size in sync with them.
            get
            {
                return((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }
        // Definition of property for 'StartValue'

        [BrowsableAttribute(false)]
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(double), "-5")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(11)]
        public System.Double StartValue
        {
            // Designer default of -5, with no range attribute or check.
            get
            {
                return((System.Double)(this.GetIndexedValue("StartValue", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["StartValue"] = value;
            }
        }
        // Definition of property for 'SwapDimensionsWithOrientation'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean SwapDimensionsWithOrientation
        {
            // Hidden, and false is its only allowed value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("SwapDimensionsWithOrientation", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["SwapDimensionsWithOrientation"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean SwapDimensionsWithOrientation_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'TabIndex'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(int), "-1")]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=-1, MaxValue=32767)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 TabIndex
        {
            // Hidden int that runs from -1 to 32767, with a default of -1.
            get
            {
                return((System.Int32)(this.GetIndexedValue("TabIndex", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
        // The lower bound is -1, not 0. For example, -1 gives true and -2 gives false.
        public System.Boolean TabIndex_IsValid(System.Int32 currentValue)
        {
            return currentValue >= -1 && !(currentValue > 32767);
        }

        // Definition of property for 'ToleranceLowerLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double ToleranceLowerLimit
        {
            // The Tolerance group follows the Alarm and Warning layout. Value, color, Enabled and
            // Relative are four separate keys.
            get
            {
                return((System.Double)(this.GetIndexedValue("ToleranceLowerLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["ToleranceLowerLimit"] = value;
            }
        }
        // Definition of property for 'ToleranceLowerLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Yellow")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color ToleranceLowerLimitColor
        {
            // Read through GetNearestColor, with a designer default of Yellow.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ToleranceLowerLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["ToleranceLowerLimitColor"] = value;
            }
        }
        // Definition of property for 'ToleranceLowerLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ToleranceLowerLimitEnabled
        {
            // Enable flag for the lower tolerance bound. It is written apart from the bound's
            // value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ToleranceLowerLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ToleranceLowerLimitEnabled"] = value;
            }
        }
        // Definition of property for 'ToleranceLowerLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ToleranceLowerLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ToleranceLowerLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ToleranceLowerLimitRelative"] = value;
            }
        }
        // Definition of property for 'ToleranceUpperLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double ToleranceUpperLimit
        {
            get
            {
                // Unboxed to double. Nothing orders it against ToleranceLowerLimit.
                return((System.Double)(this.GetIndexedValue("ToleranceUpperLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["ToleranceUpperLimit"] = value;
            }
        }
        // Definition of property for 'ToleranceUpperLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Yellow")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color ToleranceUpperLimitColor
        {
            get
            {
                // Color for the upper tolerance bound, read through the same helper as the lower
                // one.
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ToleranceUpperLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["ToleranceUpperLimitColor"] = value;
            }
        }
        // Definition of property for 'ToleranceUpperLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ToleranceUpperLimitEnabled
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ToleranceUpperLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ToleranceUpperLimitEnabled"] = value;
            }
        }
        // Definition of property for 'ToleranceUpperLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean ToleranceUpperLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("ToleranceUpperLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["ToleranceUpperLimitRelative"] = value;
            }
        }
        // Definition of property for 'ToolTipText'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Misc")]
        [DefaultValueAttribute(typeof(string), "")]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TextCategoryAttribute(CategoryName="InfoHelpTC_Screen02")]
        public System.String ToolTipText
        {
            // Fetched with an as cast, so a non-string value gives null. The HandleAsAttribute and
            // TextCategoryAttribute metadata do not affect the getter or setter here.
            get
            {
                return(this.GetIndexedValue("ToolTipText", typeof(System.String)) as string);
            }
            set
            {
                this.baseHmiObject["ToolTipText"] = value;
            }
        }
        // Definition of property for 'Top'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(int), "0")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [SupportedDynamicTypesAttribute(8)]
        public System.Int32 Top
        {
            // Shares its range and its SupportedDynamicTypesAttribute argument with Left.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Top", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }
        // Inclusive range of -32767 to 32767. For example, 32768 gives false.
        public System.Boolean Top_IsValid(System.Int32 currentValue)
        {
            return currentValue >= -32767 && !(currentValue > 32767);
        }

        // Definition of property for 'TrendIndicatorColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("AppearancePlus")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Black")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color TrendIndicatorColor
        {
            // Hidden color, read through GetNearestColor, with a designer default of Black.
            get
            {
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TrendIndicatorColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["TrendIndicatorColor"] = value;
            }
        }
        // Definition of property for 'UseAutoScaling'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(new object[] {
            false})]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean UseAutoScaling
        {
            // RefreshProperties.All makes the grid re-query every property after a change, not
            // just repaint. Its only allowed value is false.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseAutoScaling", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseAutoScaling"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean UseAutoScaling_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseBarBorderConstraints'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseBarBorderConstraints
        {
            // Hidden, and false is its only allowed value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseBarBorderConstraints", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseBarBorderConstraints"] = value;
            }
        }
        // Returns false when given true.
        public System.Boolean UseBarBorderConstraints_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseEffectiveProcessValue'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseEffectiveProcessValue
        {
            // Hidden, with a range list of false only.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseEffectiveProcessValue", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseEffectiveProcessValue"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean UseEffectiveProcessValue_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseExponentialFormat'

        [CategoryAttribute("Labels")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean UseExponentialFormat
        {
            // Category Labels, but without an editor or browsable attribute. The getter unboxes to
            // bool.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseExponentialFormat", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseExponentialFormat"] = value;
            }
        }
        // Definition of property for 'UseMultipleLimits'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseMultipleLimits
        {
            // Hidden, with false as its only allowed value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseMultipleLimits", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseMultipleLimits"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean UseMultipleLimits_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseScaleConstraints'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseScaleConstraints
        {
            // Its only allowed value is false, and its designer default is false.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseScaleConstraints", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseScaleConstraints"] = value;
            }
        }
        // Returns false for true.
        public System.Boolean UseScaleConstraints_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseScaledBarBorder'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseScaledBarBorder
        {
            // Hidden, with false as its only allowed value.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseScaledBarBorder", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseScaledBarBorder"] = value;
            }
        }
        // Returns true only for false.
        public System.Boolean UseScaledBarBorder_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseShorterLongStrokes'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "False")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            false})]
        public System.Boolean UseShorterLongStrokes
        {
            // Hidden, with a single allowed value of false.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseShorterLongStrokes", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseShorterLongStrokes"] = value;
            }
        }
        // Returns false when given true.
        public System.Boolean UseShorterLongStrokes_IsValid(System.Boolean currentValue)
        {
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'UseSimplePresicionOffset'

        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(bool), "True")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
            true})]
        public System.Boolean UseSimplePresicionOffset
        {
            // One of the few flags whose only allowed value is true. The spelling of the key
            // string must stay exactly as written to match the stored key.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("UseSimplePresicionOffset", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["UseSimplePresicionOffset"] = value;
            }
        }
        // Returns true only for true. A stored false fails.
        public System.Boolean UseSimplePresicionOffset_IsValid(System.Boolean currentValue)
        {
            if (currentValue == false)
            {
                return false;
            }
            return true;
        }

        // Definition of property for 'Visible'

        [BrowsableAttribute(false)]
        [CategoryAttribute("UTAH_Misc")]
        [DefaultValueAttribute(typeof(bool), "true")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Sieme" +
            "ns.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(8)]
        public System.Boolean Visible
        {
            // The editor is named by an assembly-qualified string. Its
            // SupportedDynamicTypesAttribute argument matches those on Left, Top and Flashing.
            get
            {
                return((System.Boolean)(this.GetIndexedValue("Visible", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["Visible"] = value;
            }
        }
        // Definition of property for 'WarningLowerLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double WarningLowerLimit
        {
            // The Warning group follows the same four-key layout as the Alarm and Tolerance
            // groups.
            get
            {
                return((System.Double)(this.GetIndexedValue("WarningLowerLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["WarningLowerLimit"] = value;
            }
        }
        // Definition of property for 'WarningLowerLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Fuchsia")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color WarningLowerLimitColor
        {
            get
            {
                // Color for the lower warning bound, read through GetNearestColor, with a designer
                // default of Fuchsia.
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("WarningLowerLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["WarningLowerLimitColor"] = value;
            }
        }
        // Definition of property for 'WarningLowerLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean WarningLowerLimitEnabled
        {
            get
            {
                // Enables the lower warning bound. Writing it leaves WarningLowerLimit unchanged.
                return((System.Boolean)(this.GetIndexedValue("WarningLowerLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["WarningLowerLimitEnabled"] = value;
            }
        }
        // Definition of property for 'WarningLowerLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean WarningLowerLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("WarningLowerLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["WarningLowerLimitRelative"] = value;
            }
        }
        // Definition of property for 'WarningUpperLimit'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(double), "0")]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(DoubleTypeConverter))]
        public System.Double WarningUpperLimit
        {
            get
            {
                // The upper warning value. This class does not check it against WarningLowerLimit.
                return((System.Double)(this.GetIndexedValue("WarningUpperLimit", typeof(System.Double))));
            }
            set
            {
                this.baseHmiObject["WarningUpperLimit"] = value;
            }
        }
        // Definition of property for 'WarningUpperLimitColor'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(System.Drawing.Color), "Fuchsia")]
        [EditorAttribute(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        public System.Drawing.Color WarningUpperLimitColor
        {
            get
            {
                // Read through GetNearestColor, with the same designer default as the lower
                // warning color.
                return((System.Drawing.Color)(base.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("WarningUpperLimitColor", typeof(System.Drawing.Color))))) ));
            }
            set
            {
                this.baseHmiObject["WarningUpperLimitColor"] = value;
            }
        }
        // Definition of property for 'WarningUpperLimitEnabled'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean WarningUpperLimitEnabled
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("WarningUpperLimitEnabled", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["WarningUpperLimitEnabled"] = value;
            }
        }
        // Definition of property for 'WarningUpperLimitRelative'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Limits")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [SupportedDynamicTypesAttribute(0)]
        public System.Boolean WarningUpperLimitRelative
        {
            get
            {
                return((System.Boolean)(this.GetIndexedValue("WarningUpperLimitRelative", typeof(System.Boolean))));
            }
            set
            {
                this.baseHmiObject["WarningUpperLimitRelative"] = value;
            }
        }
        // Definition of property for 'Width'

        [BrowsableAttribute(true)]
        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(int), "100")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 Width
        {
            // Browsable layout width. It is not validated on read.
            get
            {
                return((System.Int32)(this.GetIndexedValue("Width", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }
        // Inclusive range of 0 to 5000, shared with Height.
        public System.Boolean Width_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 5000);
        }

        // Definition of property for 'ZeroPoint'

        [BrowsableAttribute(false)]
        [CategoryAttribute("Scales")]
        [DefaultValueAttribute(typeof(int), "50")]
        [EditorAttribute(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [PropertyChangedEventAttribute()]
        [RangeAttribute(MinValue=0, MaxValue=100)]
        [SupportedDynamicTypesAttribute(0)]
        public System.Int32 ZeroPoint
        {
            // Hidden int with a designer default of 50, returned as stored.
            get
            {
                return((System.Int32)(this.GetIndexedValue("ZeroPoint", typeof(System.Int32))));
            }
            set
            {
                this.baseHmiObject["ZeroPoint"] = value;
            }
        }
        // Inclusive range of 0 to 100. For example, 50 gives true and 101 gives false.
        public System.Boolean ZeroPoint_IsValid(System.Int32 currentValue)
        {
            return currentValue >= 0 && !(currentValue > 100);
        }
    }
}
