/*
 * Exposes a button screen item through a proxy whose properties forward to the wrapped object's
 * named-value store. Each named property reads through the inherited GetIndexedValue and writes
 * through the IPropertyAccess indexer held in baseHmiObject, in both cases using the property's
 * own name as the key. The constructor fills that field and the BaseHmiObject setter refreshes it,
 * so base storage and field must keep pointing at the same object. Five enum getters check the
 * stored value with a matching _IsValid method and can substitute a value from GetDefaultValue.
 * The static GetTargetType registers the target type name once before resolving it, and
 * CreateProxy builds a fresh proxy around another object.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using Siemens.Welrator.Device.Interfaces;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;

    /// <summary>
    /// Designer metadata refers to members of this class by string. ColorPropertyNames pairs
    /// Pipette_BackColor with BackColor, and DefaultEventList names Click. The compiler does not
    /// check these strings, so renaming a property or event means editing the matching string here
    /// as well.
    /// </summary>
    [
    DesignerCategory("None"),
    DefaultMember("Item"),
    AnimationAppearanceFlashing(new string[] { "Flashing" }),
    AnimationAppearanceForeColor(new string[] { "ForeColor" }),
    ColorPropertyNames(Pipette_BackColor="BackColor", Pipette_BorderBackColor="BorderBackColor", Pipette_TextColor="ForeColor", Pipette_BorderColor="BorderColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth"),
    Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewButtonDesigner)),
    DefaultEventList("Click"),
    FontPropertyName(FontPropertyName="Font"),
    AnimationAppearanceBackColor(new string[] { "BackColor" })
    ]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Button : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Static, so every proxy instance shares it. It starts true, and GetTargetType sets it
        // false after the first registration, so RegisterType runs once while the class stays
        // loaded.
        private static bool IsNotRegistered = true;

        // Typed view of the wrapped object used by every property setter below. It has to follow
        // base.BaseHmiObject, which is why both the constructor and the BaseHmiObject setter
        // assign it.
        private IPropertyAccess baseHmiObject;

        // This event and the five others below have empty add and remove accessors. A handler
        // passed with += or -= is therefore not stored, and no reference to it is kept. What the
        // type does carry is the declaration and its ScriptEvent number.
        [ScriptEvent(9)]
        public event EventHandler Activate
        {
            // Empty accessor: the handler argument is ignored.
            add
            {
            }
            remove
            {
            }
        }

        [ScriptEvent(11)]
        public event EventHandler Change
        {
            add
            {
            }
            remove
            {
            }
        }

        // Click is the event named by DefaultEventList on the class. Like the other five, its
        // accessors drop the handler.
        [ScriptEvent(0)]
        public event EventHandler Click
        {
            add
            {
            }
            remove
            {
            }
        }

        [ScriptEvent(10)]
        public event EventHandler Deactivate
        {
            add
            {
            }
            remove
            {
            }
        }

        [ScriptEvent(7)]
        public event EventHandler Press
        {
            add
            {
            }
            remove
            {
            }
        }

        [ScriptEvent(8)]
        public event EventHandler Release
        {
            add
            {
            }
            remove
            {
            }
        }

        // The base call casts the argument to HmiScreenItem before this body runs. An object of
        // another class throws InvalidCastException there, while null passes the cast itself.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Button(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
        {
            // The base constructor receives the object as HmiScreenItem. The setters here need its
            // IPropertyAccess indexer, so the same reference is kept under that interface.
            this.baseHmiObject = BaseHmiObject;
        }

        // Replacing the wrapped object must update both places. Every getter in this class reads
        // through base members, and every setter writes through the local field, so a change to
        // only one would split reads and writes across two objects.
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // Base storage is updated first, then the typed field.
                base.BaseHmiObject = value;
                // The as operator gives null, without throwing, when value does not implement
                // IPropertyAccess. This differs from the explicit casts in the constructor and
                // CreateProxy.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        // Returns the runtime type this proxy stands for, looked up by name. On the first call it
        // registers the type name, paired with a second name string, with TypeResolver and clears
        // IsNotRegistered. Later calls skip registration, and Resolve runs on every call.
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                // Registration has to come before the first Resolve. The flag is cleared only
                // after RegisterType returns, so an exception there leaves it true and the next
                // call tries again.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Button", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                IsNotRegistered = false;
            }
            // Uses the same type-name string passed to RegisterType. Changing one without the
            // other would resolve a name that was never registered here.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Button");
        }

        // A constant false. Being static, it is read on the type rather than on an instance.
        public static bool AllTagTypesAllowed
        {
            get
            {
                return false;
            }
        }

        // Wraps a different object in a new proxy of this type. The argument must implement
        // IPropertyAccess or this cast throws, and the new proxy's constructor then also requires
        // an HmiScreenItem.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Button((IPropertyAccess)hmiObject);
        }

        // A handle-typed property read with as, so a stored value of another type comes back as
        // null instead of throwing. The setter writes value unchanged, null included.
        [ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter)),  PropertyChangedEvent]
        [Category("Security")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Browsable(true)]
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

        // Named by AnimationAppearanceBackColor and as Pipette_BackColor on the class. The
        // DefaultValue is a string given to the Color type converter.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "0xE3E3E3")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
    public  Color BackColor
    {
        get
        {
            // Color getters unbox the stored value and return the result of the inherited
            // GetNearestColor, not the raw stored color. The unboxing cast throws if the stored
            // value is null or not a boxed Color.
            return base.GetNearestColor((Color) this.GetIndexedValue("BackColor", typeof(Color)));
        }
        set
        {
            this.baseHmiObject["BackColor"] = value;
        }
    }

        // Hidden from the property grid. RangeAttribute lists Solid and Transparent, the same two
        // values that BackFillStyle_IsValid accepts and that this getter enforces.
        [PropertyChangedEvent, RangeAttribute(new object[] { FillStyle.Solid, FillStyle.Transparent }), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(FillStyle), "Solid")]
        [Editor(typeof(UIFillStyleTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
    public FillStyle BackFillStyle
        {
        get
        {
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propertyResult = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
            // An unboxing cast, so the stored value must be a boxed FillStyle or of its underlying
            // type.
            FillStyle d = (FillStyle) this.GetIndexedValue("BackFillStyle", typeof(FillStyle));
            // Only a value outside Solid and Transparent leads to the default lookup. A valid
            // stored value returns directly without calling GetDefaultValue.
            if (!this.BackFillStyle_IsValid(d))
            {
                // GetDefaultValue assigns propertyResult through its out parameter, replacing the
                // value given at declaration.
                object obj2 = base.GetDefaultValue("BackFillStyle", out propertyResult);
                // The default replaces the stored value only when the reported result is not
                // PropertyResults.Set. With Set, the invalid stored value is returned as read. For
                // example, a stored style outside both allowed values with a non-Set result
                // returns obj2 cast to FillStyle, and that cast throws if obj2 is null.
                if (propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Set)
                {
                    d = (FillStyle) obj2;
                }
            }
            return d;
        }
        set
        {
            this.baseHmiObject["BackFillStyle"] = value;
        }
    }

        // Color used for the off phase of background flashing, read through GetNearestColor like
        // BackColor. This class stores it under its own key and does not relate it to
        // BackFlashingEnabled or BackFlashingRate.
        [Category("Flashing")]
        [DefaultValue(typeof(Color), "Lime")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BackFlashingColorOff
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BackFlashingColorOff", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BackFlashingColorOff"] = value;
            }
        }

        // On-phase counterpart of BackFlashingColorOff, kept under its own key.
        [Category("Flashing")]
        [DefaultValue(typeof(Color), "Aqua")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BackFlashingColorOn
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BackFlashingColorOn", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BackFlashingColorOn"] = value;
            }
        }

        // Boolean getters unbox directly with no validation. Unlike the five enum getters, they
        // never fall back to a default.
        [Category("Flashing")]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public bool BackFlashingEnabled
        {
            get
            {
                return (bool) this.GetIndexedValue("BackFlashingEnabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["BackFlashingEnabled"] = value;
            }
        }

        // A plain unboxing cast with no _IsValid check, so any FlashingRate the store holds is
        // returned, including a numeric value that matches no named member.
        [Category("Flashing")]
        [DefaultValue(typeof(FlashingRate), "Medium")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        public FlashingRate BackFlashingRate
        {
            get
            {
                return (FlashingRate) this.GetIndexedValue("BackFlashingRate", typeof(FlashingRate));
            }
            set
            {
                this.baseHmiObject["BackFlashingRate"] = value;
            }
        }

        // RangeAttribute allows 0 to 0x1f, that is 0 to 31, the same bounds as BitNumber_IsValid.
        // Neither accessor here calls that method, so a value such as 40 is written and read back
        // unchanged.
        [Browsable(true)]
        [Category("General")]
        [DefaultValue(typeof(int), "0")]
        [RangeAttribute(MaxValue=0x1f, MinValue=0), PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int BitNumber
        {
            get
            {
                return (int) this.GetIndexedValue("BitNumber", typeof(int));
            }
            set
            {
                this.baseHmiObject["BitNumber"] = value;
            }
        }
        
        // Named Pipette_BorderBackColor on the class. It is read through GetNearestColor like the
        // other colors.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "White")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderBackColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderBackColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }

        // One of the two 3D border colors, with BorderShadeColor3D. Each has its own key, and this
        // class does not derive one from the other.
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Gray")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderBrightColor3D
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderBrightColor3D", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderBrightColor3D"] = value;
            }
        }

        // Named Pipette_BorderColor in ColorPropertyNames, so renaming it also means editing that
        // attribute.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderColor"] = value;
            }
        }

        // Off-phase color for border flashing. It sits beside BorderFlashingEnabled and
        // BorderFlashingRate, but this class does not tie them together.
        [Category("Flashing")]
        [DefaultValue(typeof(Color), "Aqua")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderFlashingColorOff
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderFlashingColorOff", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOff"] = value;
            }
        }

        // On-phase counterpart of BorderFlashingColorOff.
        [Category("Flashing")]
        [DefaultValue(typeof(Color), "Red")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderFlashingColorOn
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderFlashingColorOn", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderFlashingColorOn"] = value;
            }
        }

        // Read by unboxing with no fallback, like BackFlashingEnabled.
        [Category("Flashing")]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public bool BorderFlashingEnabled
        {
            get
            {
                return (bool) this.GetIndexedValue("BorderFlashingEnabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["BorderFlashingEnabled"] = value;
            }
        }

        // Same unchecked enum read as BackFlashingRate, under its own key.
        [Category("Flashing")]
        [DefaultValue(typeof(FlashingRate), "Medium")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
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

        // Second 3D border color, read through GetNearestColor.
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "White")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color BorderShadeColor3D
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("BorderShadeColor3D", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["BorderShadeColor3D"] = value;
            }
        }

        // Read-only through this proxy: there is no setter, so callers here cannot change it. The
        // unboxing cast expects an int in the store.
        [Category("UTAH_Appearance")]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        [DefaultValue(typeof(int), "0")]
        public int BorderStyle
        {
            get
            {
                return (int) this.GetIndexedValue("BorderStyle", typeof(int));
            }
        }

        // Browsable, unlike most border settings in this class. It is a plain boolean read and
        // write with no validation.
        [Browsable(true)]
        [Category("AppearancePlus")]
        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        public bool BorderStyle3D
        {
            get
            {
                return (bool) this.GetIndexedValue("BorderStyle3D", typeof(bool));
            }
            set
            {
                this.baseHmiObject["BorderStyle3D"] = value;
            }
        }

        // Range 1 to 30. BorderWidth_IsValid rejects 0, which BorderWidth3D allows. The class maps
        // it as Pipette_BorderWidth.
        [Browsable(false)]
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(int), "1")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent]
        [RangeAttribute(MaxValue=30, MinValue=1)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        public int BorderWidth
        {
            get
            {
                return (int) this.GetIndexedValue("BorderWidth", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }

        // Range 0 to 30, checked by BorderWidth3D_IsValid. The accessors here do not call it.
        [Category("AppearancePlus")]
        [DefaultValue(typeof(int), "2")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEvent, RangeAttribute(MaxValue=30, MinValue=0), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public int BorderWidth3D
        {
            get
            {
                return (int) this.GetIndexedValue("BorderWidth3D", typeof(int));
            }
            set
            {
                this.baseHmiObject["BorderWidth3D"] = value;
            }
        }

        // Has no attributes and no setter. The value comes only from the wrapped object's store.
        public bool CanBeDeleted
        {
            get
            {
                return (bool) this.GetIndexedValue("CanBeDeleted", typeof(bool));
            }
        }

        // Read-only. SupportedDynamicTypes is given with no arguments, unlike most properties,
        // which pass Events.
        [DefaultValue(typeof(bool), "true")]
        [Browsable(false)]
        [SupportedDynamicTypes]
        public bool CanBeGrouped
        {
            get
            {
                return (bool) this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }

        // An unchecked enum read. Any stored CornerStyle value is returned without a fallback.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(CornerStyle), "Round")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        public CornerStyle CornerStyle
        {
            get
            {
                return (CornerStyle) this.GetIndexedValue("CornerStyle", typeof(CornerStyle));
            }
            set
            {
                this.baseHmiObject["CornerStyle"] = value;
            }
        }

        // Both RangeAttribute and DrawInsideFrame_IsValid accept only true. The getter does not
        // call the validator, so a stored false reads back as false.
        [Category("UTAH_Appearance")]
        [PropertyChangedEvent, DefaultValue(typeof(bool), "True"), RangeAttribute(new object[] { true }), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool DrawInsideFrame
        {
            get
            {
                return (bool) this.GetIndexedValue("DrawInsideFrame", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DrawInsideFrame"] = value;
            }
        }

        // Both RangeAttribute and DrawStylishButton_IsValid accept only false. It carries no
        // PropertyChangedEvent or Category attribute, unlike most neighbouring properties.
        [DefaultValue(typeof(bool), "False"), RangeAttribute(new object[] { false })]
        [Browsable(false)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool DrawStylishButton
        {
            get
            {
                return (bool) this.GetIndexedValue("DrawStylishButton", typeof(bool));
            }
            set
            {
                this.baseHmiObject["DrawStylishButton"] = value;
            }
        }

        // Named Pipette_BorderStyle in ColorPropertyNames. Only Double and Solid pass
        // EdgeStyle_IsValid.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(LineStyle), "Solid")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, RangeAttribute(new object[] { LineStyle.Double, LineStyle.Solid }), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        public LineStyle EdgeStyle
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propertyResult = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
                // Same read, validate and fallback sequence as BackFillStyle, with EdgeStyle as
                // both the key and the default name.
                LineStyle d = (LineStyle) this.GetIndexedValue("EdgeStyle", typeof(LineStyle));
                if (!this.EdgeStyle_IsValid(d))
                {
                    object obj2 = base.GetDefaultValue("EdgeStyle", out propertyResult);
                    // A non-Set result swaps in the default. With Set, the invalid stored
                    // LineStyle is returned as read.
                    if (propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Set)
                    {
                        d = (LineStyle) obj2;
                    }
                }
                return d;
            }
            set
            {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }

        // Its SupportedDynamicTypes combines Events and Geometry, where most properties pass
        // Events alone. Reads and writes are unchecked.
        [Category("Security")]
        [DefaultValue(typeof(bool), "True")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events | SupportedDynamicTypes.Geometry)]
        public bool Enabled
        {
            get
            {
                return (bool) this.GetIndexedValue("Enabled", typeof(bool));
            }
            set
            {
                this.baseHmiObject["Enabled"] = value;
            }
        }

        // Read through GetNearestColor under its own key.
        [Category("UTAH_Appearance")]
        [DefaultValue(typeof(Color), "Lime")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(false)]
        public Color FillPatternColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("FillPatternColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }

        // RefreshProperties.Repaint asks the property grid to redraw its rows after a change. The
        // value itself is a plain unchecked boolean.
        [Category("UTAH_Layout")]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Animation | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Geometry)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool FitToLargest
        {
            get
            {
                return (bool) this.GetIndexedValue("FitToLargest", typeof(bool));
            }
            set
            {
                this.baseHmiObject["FitToLargest"] = value;
            }
        }

        // Named by AnimationAppearanceFlashing on the class. Only FlashingType.None passes
        // Flashing_IsValid, so any other stored value leads to the default lookup in the getter.
        [Category("Flashing")]
        [DefaultValue(typeof(FlashingType), "None")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, RangeAttribute(new object[] { FlashingType.None }), SupportedDynamicTypes(SupportedDynamicTypes.Events | SupportedDynamicTypes.Geometry)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        public FlashingType Flashing
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propertyResult = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
                // Same fallback sequence as BackFillStyle. A stored value other than None returns
                // the default only when GetDefaultValue reports something other than Set.
                FlashingType d = (FlashingType) this.GetIndexedValue("Flashing", typeof(FlashingType));
                if (!this.Flashing_IsValid(d))
                {
                    object obj2 = base.GetDefaultValue("Flashing", out propertyResult);
                    if (propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Set)
                    {
                        d = (FlashingType) obj2;
                    }
                }
                return d;
            }
            set
            {
                this.baseHmiObject["Flashing"] = value;
            }
        }

        // Browsable, unlike most colors here, and read through GetNearestColor.
        [Category("AppearancePlus")]
        [DefaultValue(typeof(Color), "Black")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Browsable(true)]
        public Color FocusColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("FocusColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["FocusColor"] = value;
            }
        }

        // The class-level FontPropertyName attribute and the TextObjectProperties on TextOff and
        // TextOn refer to this property by the name Font.
        [Category("UTAH_Text")]
        [DefaultValue(typeof(Font), "Tahoma,16px")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(UITypeEditor))]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), PropertyChangedEvent, SupportedDynamicTypes]
        [TypeConverter(typeof(UIFontTypeConverter))]
        [FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
        public Font Font
        {
            get
            {
                // The as cast turns a non-Font stored value into null before it reaches
                // GetNearestFont, so the unboxing exceptions of the value-type getters cannot
                // occur here.
                return base.GetNearestFont(this.GetIndexedValue("Font", typeof(Font)) as Font);
            }
            set
            {
                this.baseHmiObject["Font"] = value;
            }
        }

        // FontBold, FontItalic, FontName, FontSize and FontUnderline each read their own key and
        // have no setter. This class does not compute them from Font.
        [Category("UTAH_Text")]
        [PropertyChangedEvent, DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool FontBold
        {
            get
            {
                return (bool) this.GetIndexedValue("FontBold", typeof(bool));
            }
        }

        // Read-only flag under its own key.
        [DefaultValue(typeof(bool), "False"), PropertyChangedEvent, Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Events), Category("UTAH_Text")]
        [Browsable(false)]
        public bool FontItalic
        {
            get
            {
                return (bool) this.GetIndexedValue("FontItalic", typeof(bool));
            }
        }

        // Read with as, so a stored value that is not a string returns null.
        [Category("UTAH_Text")]
        [DefaultValue(typeof(string), "Arial")]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public string FontName
        {
            get
            {
                return (this.GetIndexedValue("FontName", typeof(string)) as string);
            }
        }

        // Read-only. The unboxing cast expects an int.
        [Category("UTAH_Text")]
        [PropertyChangedEvent, DefaultValue(typeof(int), "12"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public int FontSize
        {
            get
            {
                return (int) this.GetIndexedValue("FontSize", typeof(int));
            }
        }

        // Read-only flag, like FontBold.
        [Category("UTAH_Text")]
        [PropertyChangedEvent, Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor)), DefaultValue(typeof(bool), "False"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public bool FontUnderline
        {
            get
            {
                return (bool) this.GetIndexedValue("FontUnderline", typeof(bool));
            }
        }

        // Named by AnimationAppearanceForeColor and as Pipette_TextColor on the class. It is read
        // through GetNearestColor.
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, DefaultValue(typeof(Color), "Black"), Category("UTAH_Appearance"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        public Color ForeColor
        {
            get
            {
                return base.GetNearestColor((Color) this.GetIndexedValue("ForeColor", typeof(Color)));
            }
            set
            {
                this.baseHmiObject["ForeColor"] = value;
            }
        }


        // RangeAttribute 0 to 0x1388, that is 0 to 5000, the same bounds as Height_IsValid. The
        // accessors do not enforce it.
        [Browsable(true)]
        [Category("UTAH_Layout")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "30")]
        [PropertyChangedEvent, RangeAttribute(MaxValue=0x1388, MinValue=0), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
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

        // MaxTextLength 320 is metadata only. The setter writes any string, of any length or null,
        // and the getter returns null when the stored value is not a string.
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events), Category("UTAH_Misc")]
        [Description("Help text")]
        [DefaultValue(typeof(string), ""), TextObjectProperties(WordWrap=true), TextCategory(CategoryName="InfoHelpTC_Screen01")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [MaxTextLength(MaxTextLength=320)]
        [Browsable(true)]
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

        // UnsortedEnumDisplay sits beside a plain unchecked enum read and write.
        [Category("UTAH_Text")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, UnsortedEnumDisplay, DefaultValue(typeof(HorizontalAlignment), "Center"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return (HorizontalAlignment) this.GetIndexedValue("HorizontalAlignment", typeof(HorizontalAlignment));
            }
            set
            {
                this.baseHmiObject["HorizontalAlignment"] = value;
            }
        }

        // No attributes and no setter. The value comes only from the store.
        public bool IsSizeable
        {
            get
            {
                return (bool) this.GetIndexedValue("IsSizeable", typeof(bool));
            }
        }

        // Range 0 to 31, the same as Layer_IsValid. The editor and type converter are named by
        // assembly-qualified strings, not typeof, so the compiler does not check that they exist.
        [Browsable(true)]
        [Category("UTAH_Misc")]
        [DefaultValue(typeof(int), "1"), SupportedDynamicTypes()]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor)), PropertyChangedEvent, RangeAttribute(MaxValue=0x1f, MinValue=0)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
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

        // Range -32767 to 0x7fff (32767), so -32768 is outside it. Left_IsValid checks the same
        // bounds, but these accessors do not call it.
        [DefaultValue(typeof(int), "0"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, RangeAttribute(MaxValue=0x7fff, MinValue=-32767), Category("UTAH_Layout"), SupportedDynamicTypes(SupportedDynamicTypes.Events | SupportedDynamicTypes.Geometry)]
        [Browsable(true)]
        public int Left
        {
            get
            {
                return (int) this.GetIndexedValue("Left", typeof(int));
            }
            set
            {
                this.baseHmiObject["Left"] = value;
            }
        }

        // RangeAttribute and LineEndShapeStyle_IsValid both allow only None and Round.
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(UITypeEditor)), SupportedDynamicTypes(SupportedDynamicTypes.Animation | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Geometry), RangeAttribute(new object[] { LineEndShapeStyle.None, LineEndShapeStyle.Round }), PropertyChangedEvent, Category("UTAH_Appearance")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        [DefaultValue(typeof(LineEndShapeStyle), "Round")]
        public LineEndShapeStyle LineEndShapeStyle
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propertyResult = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
                // The local is named @enum because enum is a C# keyword. It follows the same
                // validate and fallback sequence as BackFillStyle.
                LineEndShapeStyle @enum = (LineEndShapeStyle) this.GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle));
                if (!this.LineEndShapeStyle_IsValid(@enum))
                {
                    object obj2 = base.GetDefaultValue("LineEndShapeStyle", out propertyResult);
                    // The default replaces the stored value only on a non-Set result.
                    if (propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Set)
                    {
                        @enum = (LineEndShapeStyle) obj2;
                    }
                }
                return @enum;
            }
            set
            {
                this.baseHmiObject["LineEndShapeStyle"] = value;
            }
        }

        // A Point read and written under its own key. This class does not derive it from Left and
        // Top.
        [Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.Events), PropertyChangedEvent]
        public Point Location
        {
            get
            {
                return (Point) this.GetIndexedValue("Location", typeof(Point));
            }
            set
            {
                this.baseHmiObject["Location"] = value;
            }
        }

        // RangeAttribute lists seven ButtonType values, the same set that Mode_IsValid accepts.
        // RefreshProperties.All asks the grid to requery every property after a change.
        [PropertyChangedEvent, DefaultValue(typeof(ButtonType), "TextCheckBack"), RangeAttribute(new object[] { ButtonType.Text, ButtonType.Symbol, ButtonType.TextCheckBack, ButtonType.SymbolCheckBox, ButtonType.BitCheckBox, ButtonType.TagText, ButtonType.TagSymbol }), RefreshProperties(RefreshProperties.All), SupportedDynamicTypes(SupportedDynamicTypes.Events), Category("General"), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public ButtonType Mode
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults propertyResult = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
                // Same validate and fallback sequence as BackFillStyle. A stored ButtonType
                // outside the seven accepted values returns the default only on a non-Set result.
                ButtonType d = (ButtonType) this.GetIndexedValue("Mode", typeof(ButtonType));
                if (!this.Mode_IsValid(d))
                {
                    object obj2 = base.GetDefaultValue("Mode", out propertyResult);
                    if (propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.Set)
                    {
                        d = (ButtonType) obj2;
                    }
                }
                return d;
            }
            set
            {
                this.baseHmiObject["Mode"] = value;
            }
        }

        [Category("UTAH_Misc")]
        [Browsable(true)]
        [SupportedDynamicTypes, PropertyChangedEvent]
        [CharacterRestriction()]
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
        public  string Name
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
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

        // Handle to an object chosen through the picker editor. It is read with as, so a stored
        // value of the wrong type returns null.
        [Category("General")]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Browsable(true)]
        [ApplicableTypes(".TextAndGraphicLists.HmiGraphicList", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "Visible=1 AND Active=1", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.StandardCheck), RefreshProperties(RefreshProperties.All), SupportedDynamicTypes]
        public HmiObjectHandle PictureList
        {
            get
            {
                return (this.GetIndexedValue("PictureList", typeof(HmiObjectHandle)) as HmiObjectHandle);
            }
            set
            {
                this.baseHmiObject["PictureList"] = value;
            }
        }

        // Read with as Image, so a missing or non-Image value returns null. The setter stores the
        // given Image reference.
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(UITypeEditor))]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
        [ScriptPropertyTypeForScreenItems("char*", ""), PropertyChangedEvent, SupportedDynamicTypes]
        [TypeConverter(typeof(UIImageTypeConverter))]
        public Image PictureOff
        {
            get
            {
                return (this.GetIndexedValue("PictureOff", typeof(Image)) as Image);
            }
            set
            {
                this.baseHmiObject["PictureOff"] = value;
            }
        }

        // Counterpart of PictureOff under its own key, handled the same way.
        [ScriptPropertyTypeForScreenItems("char*", ""), PropertyChangedEvent, HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage"), Category("General"), SupportedDynamicTypes]
        [TypeConverter(typeof(UIImageTypeConverter))]
        [Browsable(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(UITypeEditor))]
        public Image PictureOn
        {
            get
            {
                return (this.GetIndexedValue("PictureOn", typeof(Image)) as Image);
            }
            set
            {
                this.baseHmiObject["PictureOn"] = value;
            }
        }

        // Typed object, so the getter returns whatever GetIndexedValue yields, null included, with
        // no cast that could throw.
        [Category("General"), PropertyChangedEvent, Direction(PropertyDirections.Read, ""), AvailableDataType, SupportedDynamicTypes(SupportedDynamicTypes.Animation)]
        public object ProcessValue
        {
            get
            {
                return this.GetIndexedValue("ProcessValue", typeof(object));
            }
            set
            {
                this.baseHmiObject["ProcessValue"] = value;
            }
        }

        // Range 0 to 100, the same as RelativeFillLevel_IsValid. The accessors do not check it.
        [Category("UTAH_Appearance")]
        [PropertyChangedEvent, DefaultValue(typeof(int), "0"), RangeAttribute(MaxValue=100, MinValue=0), Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int RelativeFillLevel
        {
            get
            {
                return (int) this.GetIndexedValue("RelativeFillLevel", typeof(int));
            }
            set
            {
                this.baseHmiObject["RelativeFillLevel"] = value;
            }
        }

        // Both RangeAttribute and ShowFillLevel_IsValid accept only false. The getter does not
        // call the validator.
        [Category("UTAH_Appearance"), PropertyChangedEvent, DefaultValue(typeof(bool), "false"), RangeAttribute(new object[] { false }), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ShowFillLevel
        {
            get
            {
                return (bool) this.GetIndexedValue("ShowFillLevel", typeof(bool));
            }
            set
            {
                this.baseHmiObject["ShowFillLevel"] = value;
            }
        }

        // The DefaultValue of 60,30 matches the Width default of 60 and the Height default of 30.
        // This class stores Size under its own key and does not keep it in step with those two.
        [PropertyChangedEvent, Browsable(false), DefaultValue(typeof(Size), "60,30"), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        public Size Size
        {
            get
            {
                return (Size) this.GetIndexedValue("Size", typeof(Size));
            }
            set
            {
                this.baseHmiObject["Size"] = value;
            }
        }

        // Range -1 to 32767, so -1 is allowed. TabIndex_IsValid checks the same bounds.
        [PropertyChangedEvent, Browsable(false), DefaultValue(typeof(int), "1"), RangeAttribute(MaxValue=0x7fff, MinValue=-1), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        public int TabIndex
        {
            get
            {
                return (int) this.GetIndexedValue("TabIndex", typeof(int));
            }
            set
            {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        // Picker-selected handle with the same as-cast read as PictureList.
        [Category("General")]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Browsable(true)]
        [ApplicableTypes(".TextAndGraphicLists.HmiTextList", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "Visible=1 AND Active=1", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.StandardCheck), RefreshProperties(RefreshProperties.All)]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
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

        // Text stored under the TextOff key. It is read with as, so a non-string value returns
        // null.
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), Category("General"), PropertyChangedEvent, DefaultValue(typeof(string), "Text"), TextObjectProperties(FontPropertyName="Font"), TextCategory(CategoryName="ScreenTC_Screen01")]
        [SupportedDynamicTypes]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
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

        // On-state counterpart of TextOff with the same attributes, apart from the explicit
        // Browsable(true).
        [DefaultValue(typeof(string), "Text"), TextCategory(CategoryName="ScreenTC_Screen01"), PropertyChangedEvent, TextObjectProperties(FontPropertyName="Font"), SupportedDynamicTypes, HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText"), Browsable(true), Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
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

        // An unchecked enum read and write, like CornerStyle.
        [Category("UTAH_Text")]
        [PropertyChangedEvent, DefaultValue(typeof(TextOrientation), "Horizontal"), SupportedDynamicTypes(SupportedDynamicTypes.Animation | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Geometry)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public TextOrientation TextOrientation
        {
            get
            {
                return (TextOrientation) this.GetIndexedValue("TextOrientation", typeof(TextOrientation));
            }
            set
            {
                this.baseHmiObject["TextOrientation"] = value;
            }
        }

        // Read with as, so a non-string value returns null. It is hidden from the grid.
        [Browsable(false)]
        [DefaultValue(typeof(string), ""), PropertyChangedEvent, Category("UTAH_Misc"), TextCategory(CategoryName="InfoHelpTC_Screen02"), SupportedDynamicTypes(SupportedDynamicTypes.Events), HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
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

        // Range -32767 to 32767, matching Left and Top_IsValid. It is unchecked in these
        // accessors.
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, DefaultValue(typeof(int), "0"), RangeAttribute(MaxValue=0x7fff, MinValue=-32767), Category("UTAH_Layout"), SupportedDynamicTypes(SupportedDynamicTypes.Events | SupportedDynamicTypes.Geometry)]
        [Browsable(true)]
        public int Top
        {
            get
            {
                return (int) this.GetIndexedValue("Top", typeof(int));
            }
            set
            {
                this.baseHmiObject["Top"] = value;
            }
        }

        // An unchecked enum read and write, like HorizontalAlignment.
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(UITypeEditor)), PropertyChangedEvent, DefaultValue(typeof(VerticalAlignment), "Middle"), UnsortedEnumDisplay, SupportedDynamicTypes(SupportedDynamicTypes.Events), Category("UTAH_Text")]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return (VerticalAlignment) this.GetIndexedValue("VerticalAlignment", typeof(VerticalAlignment));
            }
            set
            {
                this.baseHmiObject["VerticalAlignment"] = value;
            }
        }

        // The editor is named by string here. The value is a plain unchecked boolean under the
        // Visible key.
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor)), PropertyChangedEvent, DefaultValue(typeof(bool), "true"), Browsable(false), SupportedDynamicTypes(SupportedDynamicTypes.Events | SupportedDynamicTypes.Geometry), Category("UTAH_Misc")]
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

        // Range 0 to 5000 (0x1388), matching Height and Width_IsValid. It is not enforced here.
        [Category("UTAH_Layout"), DefaultValue(typeof(int), "60"), Browsable(true), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor)), PropertyChangedEvent, RangeAttribute(MaxValue=0x1388, MinValue=0), SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        public int Width
        {
            get
            {
                return (int) this.GetIndexedValue("Width", typeof(int));
            }
            set
            {
                this.baseHmiObject["Width"] = value;
            }
        }

        // RefreshProperties.Repaint redraws the grid rows after a change. The value is a plain
        // boolean.
        [DefaultValue(typeof(bool), "True"), PropertyChangedEvent, Category("AppearancePlus"), RefreshProperties(RefreshProperties.Repaint), SupportedDynamicTypes(SupportedDynamicTypes.Events), Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        public bool WindowsStyle
        {
            get
            {
                return (bool) this.GetIndexedValue("WindowsStyle", typeof(bool));
            }
            set
            {
                this.baseHmiObject["WindowsStyle"] = value;
            }
        }

        // A hidden boolean under its own key, with no validation.
        [Category("UTAH_Layout")]
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [PropertyChangedEvent, SupportedDynamicTypes(SupportedDynamicTypes.Events)]
        [Browsable(false)]
        public bool AdaptBorder
        {
            get
            {
                return (bool) this.GetIndexedValue("AdaptBorder", typeof(bool));
            }
            set
            {
                this.baseHmiObject["AdaptBorder"] = value;
            }
        }

        // Both RangeAttribute and AdjustBorder3DWithStyle_IsValid accept only true. Like
        // DrawStylishButton, it has no PropertyChangedEvent or Category.
        [DefaultValue(typeof(bool), "true"), RangeAttribute(new object[] { true })]
        [Browsable(false)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool AdjustBorder3DWithStyle
        {
            get
            {
                return (bool) this.GetIndexedValue("AdjustBorder3DWithStyle", typeof(bool));
            }
            set
            {
                this.baseHmiObject["AdjustBorder3DWithStyle"] = value;
            }
        }

        // The _IsValid methods are public and pure. Within this class, only the five enum getters
        // call theirs. This one returns true only for true.
        public bool AdjustBorder3DWithStyle_IsValid(bool currentValue)
        {
            if (!currentValue)
            {
                return false;
            }
            return true;
        }

        // Used by the BackFillStyle getter. It is true only for FillStyle.Solid or
        // FillStyle.Transparent; any other value, including an undefined numeric one, gives false.
        public bool BackFillStyle_IsValid(FillStyle currentValue)
        {
            if ((currentValue != FillStyle.Solid) && (currentValue != FillStyle.Transparent))
            {
                return false;
            }
            return true;
        }

        // Inclusive bounds 0 and 0x1f: 0 and 31 pass, while -1 and 32 fail.
        public bool BitNumber_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 0x1f))
            {
                return false;
            }
            return true;
        }

        // Inclusive bounds 1 and 30: 0 fails here, although BorderWidth3D_IsValid accepts it. 31
        // fails in both.
        public bool BorderWidth_IsValid(int currentValue)
        {
            if ((currentValue < 1) || (currentValue > 30))
            {
                return false;
            }
            return true;
        }

        // Inclusive bounds 0 and 30.
        public bool BorderWidth3D_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 30))
            {
                return false;
            }
            return true;
        }

        // Inverse of the DrawStylishButton check: only true passes.
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            if (!currentValue)
            {
                return false;
            }
            return true;
        }

        // Inverted test, so true is the rejected case and only false passes.
        public bool DrawStylishButton_IsValid(bool currentValue)
        {
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        // Used by the EdgeStyle getter. It accepts LineStyle.Double and LineStyle.Solid only.
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            if ((currentValue != LineStyle.Double) && (currentValue != LineStyle.Solid))
            {
                return false;
            }
            return true;
        }

        // Used by the Flashing getter. Only FlashingType.None passes, so every other member
        // returns false.
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            if (currentValue != FlashingType.None)
            {
                return false;
            }
            return true;
        }

        // Inclusive bounds 0 and 0x1388: 5000 passes and 5001 fails.
        public bool Height_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 0x1388))
            {
                return false;
            }
            return true;
        }

        // Same 0 to 31 bounds as BitNumber_IsValid.
        public bool Layer_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 0x1f))
            {
                return false;
            }
            return true;
        }

        // The lower bound is -32767, not -32768, so -32768 fails while 32767 passes.
        public bool Left_IsValid(int currentValue)
        {
            if ((currentValue < -32767) || (currentValue > 0x7fff))
            {
                return false;
            }
            return true;
        }

        // Used by the LineEndShapeStyle getter. None and Round share one return true, and every
        // other value leaves the switch and returns false.
        public bool LineEndShapeStyle_IsValid(LineEndShapeStyle currentValue)
        {
            switch (currentValue)
            {
                case LineEndShapeStyle.None:
                case LineEndShapeStyle.Round:
                    return true;
            }
            return false;
        }

        // Used by the Mode getter. The seven stacked cases share one return true, and any other
        // ButtonType, including a number cast to it, reaches return false. A new mode must be
        // added both here and in Mode's RangeAttribute.
        public bool Mode_IsValid(ButtonType currentValue)
        {
            switch (currentValue)
            {
                case ButtonType.Text:
                case ButtonType.TextCheckBack:
                case ButtonType.Symbol:
                case ButtonType.SymbolCheckBox:
                case ButtonType.BitCheckBox:
                case ButtonType.TagText:
                case ButtonType.TagSymbol:
                    return true;
            }
            return false;
        }

        // Inclusive bounds 0 and 100: 100 passes and 101 fails.
        public bool RelativeFillLevel_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 100))
            {
                return false;
            }
            return true;
        }

        // Like DrawStylishButton_IsValid, only false passes.
        public bool ShowFillLevel_IsValid(bool currentValue)
        {
            if (currentValue)
            {
                return false;
            }
            return true;
        }

        // Lower bound -1: -1 passes, -2 fails, and the upper bound is 32767.
        public bool TabIndex_IsValid(int currentValue)
        {
            if ((currentValue < -1) || (currentValue > 0x7fff))
            {
                return false;
            }
            return true;
        }

        // Same -32767 to 32767 bounds as Left_IsValid.
        public bool Top_IsValid(int currentValue)
        {
            if ((currentValue < -32767) || (currentValue > 0x7fff))
            {
                return false;
            }
            return true;
        }

        // Same 0 to 5000 bounds as Height_IsValid.
        public bool Width_IsValid(int currentValue)
        {
            if ((currentValue < 0) || (currentValue > 0x1388))
            {
                return false;
            }
            return true;
        }
    }
}
