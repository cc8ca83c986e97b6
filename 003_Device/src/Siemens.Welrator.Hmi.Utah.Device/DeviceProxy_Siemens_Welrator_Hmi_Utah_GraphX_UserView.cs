/*
 * Exposes one screen item as a typed, attribute-described property set for editors and property
 * grids, with every value stored as a named entry in an underlying indexed property object. Each
 * property getter reads through the inherited GetIndexedValue helper under the property's own
 * name, and each setter writes straight into the IPropertyAccess indexer under that same name. The
 * attributes carry editor, converter, default, range and mapping metadata, and the matching
 * _IsValid methods repeat the numeric or fixed-value ranges as code. Only the Flashing and
 * ViewType getters call their validators, falling back to a stored default when the value is out
 * of range. Static members give the target type name, resolved lazily, and fixed answers about
 * tags and animations.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Modeling.MetaAttribute;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;
using UITypeEditorInPlace = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// Links the pipette background-colour slot to BackColor and the text-colour slot to
    /// TableHeaderForeColor, so both names must stay equal to real property names below.
    /// </summary>
    [DesignerAttribute(typeof(ScreenItemViewUserViewDesigner))]
    [ColorPropertyNames(Pipette_BackColor = "BackColor", Pipette_TextColor = "TableHeaderForeColor" )]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        /// <summary>
        /// Second reference to the same wrapped object, kept as IPropertyAccess so the setters can
        /// use its string indexer; the base class holds it as an HmiScreenItem and IHmiObject.
        /// </summary>
        private IPropertyAccess baseHmiObject = null;

        /// <summary>
        /// The argument must be both an HmiScreenItem and an IPropertyAccess: the base call casts
        /// it to HmiScreenItem, which throws InvalidCastException for any other non-null type.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView(IPropertyAccess BaseHmiObject)
            : base((HmiScreenItem)BaseHmiObject)
        {
            // Stored after the base constructor has run, so the typed field and the base's object
            // start out as the same instance.
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Replacing the wrapped object must refresh both references; a setter that updated only
        /// the base would leave the property setters writing to the old object.
        /// </summary>
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject; ;
            }
            set
            {
                base.BaseHmiObject = value;
                // The as cast sets the field to null when the new object lacks IPropertyAccess, so
                // every later property setter would then dereference null; getters still go
                // through the base.
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        /// <summary>
        /// Factory used on a template instance to wrap another object; the explicit cast throws
        /// InvalidCastException if hmiObject does not implement IPropertyAccess.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_UserView((IPropertyAccess)hmiObject);
        }

        /// <summary>
        /// Shared across all instances and starts true, so registration runs at most once per flag
        /// reset, on the first GetTargetType call.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Returns the Type behind the screen item's full name, registering the name-to-assembly
        /// mapping first when needed so that the Resolve call can find it.
        /// </summary>
        static public Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                // Maps the type name to the assembly name given as the second argument; this must
                // precede Resolve on the first call.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.UserView", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                IsNotRegistered = false;
            }
            // Resolves by the same string registered above, so the two literals must stay
            // identical.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.UserView");
        }

        /// <summary>
        /// Fixed answer for every instance: the item does not allow all tag types.
        /// </summary>
        static public bool AllTagTypesAllowed { get { return false; } }

        /// <summary>
        /// Returns the same shared empty array on each call, meaning no property names are listed.
        /// </summary>
        static public string[] AnimationIgnore { get 
        {
            return s_AnimationIgnore;
        } }

        private static string[] s_AnimationIgnore = new string[0];

        /// <summary>
        /// Hidden from browsing yet still carries a default of Appearance3D and an enum combo
        /// editor; RefreshProperties.All asks the grid to re-read every property after a change.
        /// </summary>
        [CategoryAttribute("UTAH_Appearance")]
        [DefaultValueAttribute(typeof(UserViewAppearance), "Appearance3D")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [BrowsableAttribute(false)]
        [MapProperty("Appearance")]
        public UserViewAppearance Appearance
        {
            // Unboxing cast: the stored value must be a boxed UserViewAppearance, or the cast
            // throws.
            get { return (UserViewAppearance)this.GetIndexedValue("Appearance", typeof(UserViewAppearance)); } 
            set { baseHmiObject["Appearance"] = (object)value; } 
        }

        /// <summary>
        /// Handle to an authorization object, picked with an editor named by assembly-qualified
        /// string so no compile-time reference to that editor is needed; ApplicableTypes narrows
        /// the candidates.
        /// </summary>
        [CategoryAttribute("Security")]
        [TypeConverterAttribute(typeof(HmiObjectHandleTypeConverter))]
        [PropertyChangedEvent]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [SupportedDynamicTypes()]
        [ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [BrowsableAttribute(false)]
        public HmiObjectHandle Authorization
        {
            // The as cast yields null both when nothing is stored and when the stored value is
            // some other type.
            get { return this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle; } 
            set { baseHmiObject["Authorization"] = (object)value; } 
        }

        [CategoryAttribute("UTAH_Appearance")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "0xCCCCCC")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty()]
        public Color BackColor
        {
            // The stored colour is passed through the inherited GetNearestColor before being
            // returned, so a getter may hand back a different colour from the one last set.
            get { return this.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color))); } 
            set { baseHmiObject["BackColor"] = (object)value; } 
        }

        [BrowsableAttribute(false)]
        public Rectangle Bounds
        {
            // Hidden rectangle stored under its own key; this code does not derive it from Left,
            // Top, Width or Height, nor keep it in step with them.
            get { return (Rectangle)this.GetIndexedValue("Bounds", typeof(Rectangle)); } 
            set { baseHmiObject["Bounds"] = (object)value; } 
        }

        /// <summary>
        /// Read-only here: there is no setter, so the value can only come from the underlying
        /// object.
        /// </summary>
        public bool CanBeDeleted
        {
            get { return (bool)this.GetIndexedValue("CanBeDeleted", typeof(bool)); } 
        }

        /// <summary>
        /// RangeAttribute lists true as the single allowed value, and the default is also true.
        /// </summary>
        [BrowsableAttribute(false)]
        [RangeAttribute(new object[] {true})]
        [DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypes()]
        public bool CanBeGrouped
        {
            get { return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool)); } 
        }

        /// <summary>
        /// Mirrors the range above: false fails, true passes.
        /// </summary>
        public bool CanBeGrouped_IsValid(bool currentValue)
        {
            if (!(currentValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The grid edits this under CountVisibleItems, while MapProperty carries the name
        /// VisibleItems.
        /// </summary>
        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(short), "8")]
        [RangeAttribute(MinValue = 1, MaxValue = 100)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("VisibleItems")]
        public short CountVisibleItems
        {
            // The getter returns the stored short without consulting CountVisibleItems_IsValid, so
            // out-of-range values pass through unchanged.
            get { return (short)this.GetIndexedValue("CountVisibleItems", typeof(short)); } 
            set { baseHmiObject["CountVisibleItems"] = (object)value; } 
        }

        /// <summary>
        /// Inclusive range 1 to 100, matching RangeAttribute: 0 fails, 1 and 100 pass, 101 fails.
        /// </summary>
        public bool CountVisibleItems_IsValid(short currentValue)
        {
            if ((currentValue < (short)1))
            {
                return false;
            }
            if ((currentValue > (short)100))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Can be driven dynamically only by the PlcTagLocalUserVariable kind, unlike the layout
        /// sizes, which also accept the 8- and 16-bit variants.
        /// </summary>
        [CategoryAttribute("Security")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable)]
        [PropertyChangedEvent]
        public bool Enabled
        {
            get { return (bool)this.GetIndexedValue("Enabled", typeof(bool)); } 
            set { baseHmiObject["Enabled"] = (object)value; } 
        }

        /// <summary>
        /// Hidden, read-only byte array read back as is; the as cast gives null if the stored value
        /// is not a byte array.
        /// </summary>
        [BrowsableAttribute(false)]
        public byte[] Es2rtButtonPositions
        {
            get { return this.GetIndexedValue("Es2rtButtonPositions", typeof(byte[])) as byte[]; } 
        }

        [CategoryAttribute("UTAH_Layout")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("FitToSize")]
        public bool FitToSize
        {
            // Setting it triggers only a repaint, not a full property refresh as Appearance does.
            get { return (bool)this.GetIndexedValue("FitToSize", typeof(bool)); } 
            set { baseHmiObject["FitToSize"] = (object)value; } 
        }

        /// <summary>
        /// Range lists FlashingType.None as the single allowed value, and the getter below enforces
        /// that by substitution.
        /// </summary>
        [CategoryAttribute("Flashing")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        [DefaultValueAttribute(typeof(FlashingType), "None")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [BrowsableAttribute(false)]
        [RangeAttribute(new object[] {FlashingType.None})]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        public FlashingType Flashing
        {
            get { 
            // Reads the raw stored value first; it is returned unchanged whenever it passes
            // Flashing_IsValid.
            FlashingType __PropertyTempLocalVariable9 = (FlashingType)this.GetIndexedValue("Flashing", typeof(FlashingType));
            // Starts at status 0 so that the variable is definitely assigned before the out call
            // fills it in.
            PropertyResults __PropertyTempLocalVariable10 = ((PropertyResults)(0));
// Only an invalid value triggers the default lookup, so valid values never cost a GetDefaultValue
// call.
if ((!(this.Flashing_IsValid(__PropertyTempLocalVariable9)))) {
 // Asks the inherited GetDefaultValue for this property's default and a status code in the out
 // parameter.
 object __PropertyTempLocalVariable11 = this.GetDefaultValue("Flashing", out __PropertyTempLocalVariable10);
// The default replaces the value only when the status differs from 2; when it equals 2, the
// invalid stored value is returned as is.
if ((__PropertyTempLocalVariable10 != ((PropertyResults)(2)))) {
__PropertyTempLocalVariable9 = (FlashingType)__PropertyTempLocalVariable11;
}
}
return __PropertyTempLocalVariable9;
 } 
            set { baseHmiObject["Flashing"] = (object)value; } 
        }

        /// <summary>
        /// Accepts only the enum value whose underlying number is zero; any other value makes the
        /// getter fall back to the default.
        /// </summary>
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            if ((currentValue != 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Layout size from 0 to 5000, with default 192, matching the 192,192 default of Size.
        /// </summary>
        [CategoryAttribute("UTAH_Layout")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(int), "192")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable | SupportedDynamicTypes.PlcTagLocalUserVariable8Bits | SupportedDynamicTypes.PlcTagLocalUserVariable16Bits)]
        [BrowsableAttribute(true)]
        public int Height
        {
            get { return (int)this.GetIndexedValue("Height", typeof(int)); } 
            set { baseHmiObject["Height"] = (object)value; } 
        }

        /// <summary>
        /// Inclusive 0 to 5000: -1 fails, 0 and 5000 pass, 5001 fails.
        /// </summary>
        public bool Height_IsValid(int currentValue)
        {
            if ((currentValue < 0))
            {
                return false;
            }
            if ((currentValue > 5000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hidden flag stored and returned like any other value; nothing in this class reads it.
        /// </summary>
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [BrowsableAttribute(false)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("IsRunningUnderCE")]
        public bool IsRunningUnderCE
        {
            get { return (bool)this.GetIndexedValue("IsRunningUnderCE", typeof(bool)); } 
            set { baseHmiObject["IsRunningUnderCE"] = (object)value; } 
        }

        /// <summary>
        /// Editor and converter are given as type-name strings with assembly names, which tie this
        /// property to those names being resolvable when the grid loads them.
        /// </summary>
        [CategoryAttribute("UTAH_Misc")]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor," + "Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter," + "Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        [DefaultValueAttribute(typeof(int), "0")]
        [BrowsableAttribute(true)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        public int Layer
        {
            get { return (int)this.GetIndexedValue("Layer", typeof(int)); } 
            set { baseHmiObject["Layer"] = (object)value; } 
        }

        /// <summary>
        /// Range is symmetric, -32767 to 32767, so -32768 is out even though it fits a 16-bit
        /// signed value.
        /// </summary>
        [CategoryAttribute("UTAH_Layout")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable)]
        [BrowsableAttribute(true)]
        public int Left
        {
            get { return (int)this.GetIndexedValue("Left", typeof(int)); } 
            set { baseHmiObject["Left"] = (object)value; } 
        }

        /// <summary>
        /// Inclusive bounds: -32768 fails, -32767 and 32767 pass, 32768 fails.
        /// </summary>
        public bool Left_IsValid(int currentValue)
        {
            if ((currentValue < (-32767)))
            {
                return false;
            }
            if ((currentValue > 32767))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hidden spin-edited value with default 0 and no RangeAttribute or validator, so any int
        /// is stored as given.
        /// </summary>
        [BrowsableAttribute(false)]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(int), "0")]
        [MapProperty("ListAreaHeight")]
        public int ListAreaHeight
        {
            get { return (int)this.GetIndexedValue("ListAreaHeight", typeof(int)); } 
            set { baseHmiObject["ListAreaHeight"] = (object)value; } 
        }

        [DefaultValueAttribute(typeof(int), "0")]
        [BrowsableAttribute(false)]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [MapProperty("ListAreaWidth")]
        public int ListAreaWidth
        {
            get { return (int)this.GetIndexedValue("ListAreaWidth", typeof(int)); } 
            set { baseHmiObject["ListAreaWidth"] = (object)value; } 
        }

        /// <summary>
        /// Hidden Point stored under its own key, separate from the Left and Top entries in this
        /// class.
        /// </summary>
        [BrowsableAttribute(false)]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable | SupportedDynamicTypes.PlcTagLocalUserVariable8Bits | SupportedDynamicTypes.PlcTagLocalUserVariable16Bits)]
        [PropertyChangedEvent]
        public Point Location
        {
            get { return (Point)this.GetIndexedValue("Location", typeof(Point)); } 
            set { baseHmiObject["Location"] = (object)value; } 
        }

        [CategoryAttribute("UTAH_Misc")]
        [BrowsableAttribute(true)]
        [SupportedDynamicTypes()]
        [CharacterRestrictionAttribute()]
        [PropertyChangedEvent]
        public string Name
        {
            // The as cast returns null when no string is stored; CharacterRestrictionAttribute
            // marks which characters are allowed in names.
            get { return this.GetIndexedValue("Name", typeof(string)) as string; } 
            set { baseHmiObject["Name"] = (object)value; } 
        }

        [CategoryAttribute("UTAH_Appearance")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "Black")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("SelectionBackColor")]
        public Color SelectionBackColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("SelectionBackColor", typeof(Color))); } 
            set { baseHmiObject["SelectionBackColor"] = (object)value; } 
        }

        [CategoryAttribute("UTAH_Appearance")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "White")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("SelectionForeColor")]
        public Color SelectionForeColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("SelectionForeColor", typeof(Color))); } 
            set { baseHmiObject["SelectionForeColor"] = (object)value; } 
        }

        /// <summary>
        /// Range permits only false, matching the default, and the grid hides the property;
        /// MapProperty carries the name GridVisible.
        /// </summary>
        [CategoryAttribute("UTAH_Appearance")]
        [SupportedDynamicTypes()]
        [EditorAttribute(typeof(UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [MapProperty("GridVisible")]
        [DefaultValueAttribute(typeof(bool), "false")]
        [BrowsableAttribute(false)]
        [RangeAttribute(new object[] {false})]
        [PropertyChangedEvent]
        public bool ShowTableGridlines
        {
            // The getter does not call ShowTableGridlines_IsValid, so a stored true is returned as
            // true.
            get { return (bool)this.GetIndexedValue("ShowTableGridlines", typeof(bool)); } 
            set { baseHmiObject["ShowTableGridlines"] = (object)value; } 
        }

        /// <summary>
        /// Inverse of CanBeGrouped_IsValid: true fails, false passes.
        /// </summary>
        public bool ShowTableGridlines_IsValid(bool currentValue)
        {
            if ((currentValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hidden size whose default string "192,192" matches the 192 defaults of Width and Height.
        /// </summary>
        [DefaultValueAttribute(typeof(Size), "192,192")]
        [BrowsableAttribute(false)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable | SupportedDynamicTypes.PlcTagLocalUserVariable8Bits | SupportedDynamicTypes.PlcTagLocalUserVariable16Bits)]
        public Size Size
        {
            get { return (Size)this.GetIndexedValue("Size", typeof(Size)); } 
            set { baseHmiObject["Size"] = (object)value; } 
        }

        /// <summary>
        /// Lower bound -1 is one below zero, while the default is 1; SupportedDynamicTypes is given
        /// its default value explicitly.
        /// </summary>
        [DefaultValueAttribute(typeof(int), "1")]
        [BrowsableAttribute(false)]
        [RangeAttribute(MinValue = -1, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(default(SupportedDynamicTypes))]
        public int TabIndex
        {
            get { return (int)this.GetIndexedValue("TabIndex", typeof(int)); } 
            set { baseHmiObject["TabIndex"] = (object)value; } 
        }

        /// <summary>
        /// Inclusive -1 to 32767: -2 fails, -1 passes, 32768 fails.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue)
        {
            if ((currentValue < (-1)))
            {
                return false;
            }
            if ((currentValue > 32767))
            {
                return false;
            }
            return true;
        }

        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "White")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("TableBackColor")]
        public Color TableBackColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("TableBackColor", typeof(Color))); } 
            set { baseHmiObject["TableBackColor"] = (object)value; } 
        }

        /// <summary>
        /// Font edited under TableFont but mapped as Font; HandleAsAttribute has it handled as an
        /// HmiObjectHandle, and FontStyleRange limits the styles to bold, italic and underline.
        /// </summary>
        [EditorAttribute(typeof(FontEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(UIFontTypeConverter))]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [CategoryAttribute("General")]
        [DefaultValueAttribute(typeof(Font), "Tahoma,16px")]
        [FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("Font")]
        public Font TableFont
        {
            // The as cast gives null for a missing or non-Font value, and that result is passed to
            // GetNearestFont, whose handling of null this class does not define.
            get { return this.GetNearestFont(this.GetIndexedValue("TableFont", typeof(Font)) as Font); } 
            set { baseHmiObject["TableFont"] = (object)value; } 
        }

        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "Black")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("TableForeColor")]
        public Color TableForeColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("TableForeColor", typeof(Color))); } 
            set { baseHmiObject["TableForeColor"] = (object)value; } 
        }

        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "Black")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("TableHeaderBackColor")]
        public Color TableHeaderBackColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("TableHeaderBackColor", typeof(Color))); } 
            set { baseHmiObject["TableHeaderBackColor"] = (object)value; } 
        }

        /// <summary>
        /// Same setup as TableFont, mapped as HeaderFont instead; both default to Tahoma at 16 px.
        /// </summary>
        [CategoryAttribute("General")]
        [EditorAttribute(typeof(FontEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(UIFontTypeConverter))]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [DefaultValueAttribute(typeof(Font), "Tahoma,16px")]
        [FontStyleRange(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("HeaderFont")]
        public Font TableHeaderFont
        {
            get { return this.GetNearestFont(this.GetIndexedValue("TableHeaderFont", typeof(Font)) as Font); } 
            set { baseHmiObject["TableHeaderFont"] = (object)value; } 
        }

        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UIColorEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(Color), "White")]
        [TypeConverterAttribute(typeof(ColorToRGBConverter))]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("TableHeaderForeColor")]
        public Color TableHeaderForeColor
        {
            get { return this.GetNearestColor((Color)this.GetIndexedValue("TableHeaderForeColor", typeof(Color))); } 
            set { baseHmiObject["TableHeaderForeColor"] = (object)value; } 
        }

        /// <summary>
        /// Same bounds and dynamic support as Left, checked by Top_IsValid below.
        /// </summary>
        [CategoryAttribute("UTAH_Layout")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(int), "0")]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable)]
        [BrowsableAttribute(true)]
        public int Top
        {
            get { return (int)this.GetIndexedValue("Top", typeof(int)); } 
            set { baseHmiObject["Top"] = (object)value; } 
        }

        /// <summary>
        /// Same inclusive range as Left_IsValid: -32767 to 32767.
        /// </summary>
        public bool Top_IsValid(int currentValue)
        {
            if ((currentValue < (-32767)))
            {
                return false;
            }
            if ((currentValue > 32767))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Browsable with a default of true, mapped as VerticalScrollBar; RefreshProperties.All
        /// makes the grid re-query all properties when it changes.
        /// </summary>
        [CategoryAttribute("UTAH_Appearance")]
        [EditorAttribute(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(bool), "true")]
        [RefreshProperties(RefreshProperties.All)]
        [BrowsableAttribute(true)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("VerticalScrollBar")]
        public bool VerticalScrolling
        {
            get { return (bool)this.GetIndexedValue("VerticalScrolling", typeof(bool)); } 
            set { baseHmiObject["VerticalScrolling"] = (object)value; } 
        }

        /// <summary>
        /// Declared default fwViewTypeSimple lies outside the single allowed value
        /// fwViewTypeExtended, so a stored default always takes the getter's substitution path.
        /// </summary>
        [CategoryAttribute("General")]
        [EditorAttribute(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(UIEnumTypeConverter))]
        [DefaultValueAttribute(typeof(PasswordViewType), "fwViewTypeSimple")]
        [RefreshProperties(RefreshProperties.All)]
        [BrowsableAttribute(false)]
        [RangeAttribute(new object[] {PasswordViewType.fwViewTypeExtended})]
        [PropertyChangedEvent]
        [SupportedDynamicTypes()]
        [MapProperty("ViewType")]
        public PasswordViewType ViewType
        {
            get { 
            // Read once, returned as is when it equals fwViewTypeExtended.
            PasswordViewType __PropertyTempLocalVariable12 = (PasswordViewType)this.GetIndexedValue("ViewType", typeof(PasswordViewType));
            PropertyResults __PropertyTempLocalVariable13 = ((PropertyResults)(0));
// Example: a stored fwViewTypeSimple fails ViewType_IsValid, so GetDefaultValue("ViewType") is
// called next.
if ((!(this.ViewType_IsValid(__PropertyTempLocalVariable12)))) {
 object __PropertyTempLocalVariable14 = this.GetDefaultValue("ViewType", out __PropertyTempLocalVariable13);
// When the status is not 2, the returned object is unboxed as PasswordViewType and returned
// instead; when it is 2, the stored fwViewTypeSimple comes back unchanged.
if ((__PropertyTempLocalVariable13 != ((PropertyResults)(2)))) {
__PropertyTempLocalVariable12 = (PasswordViewType)__PropertyTempLocalVariable14;
}
}
return __PropertyTempLocalVariable12;
 } 
            set { baseHmiObject["ViewType"] = (object)value; } 
        }

        /// <summary>
        /// A single accepted value; every other member of PasswordViewType is rejected.
        /// </summary>
        public bool ViewType_IsValid(PasswordViewType currentValue)
        {
            if ((currentValue != PasswordViewType.fwViewTypeExtended))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hidden companion to ViewType, with its own default fwViewTypeComplex and no validation,
        /// so any stored value is returned as is.
        /// </summary>
        [BrowsableAttribute(false)]
        [DefaultValueAttribute(typeof(PasswordViewType), "fwViewTypeComplex")]
        [MapProperty("ViewTypeForSaveStream")]
        public PasswordViewType ViewTypeForSaveStream
        {
            get { return (PasswordViewType)this.GetIndexedValue("ViewTypeForSaveStream", typeof(PasswordViewType)); } 
            set { baseHmiObject["ViewTypeForSaveStream"] = (object)value; } 
        }

        /// <summary>
        /// The editor type name is built from string pieces, one of them empty, concatenated at
        /// compile time into a single assembly-qualified name.
        /// </summary>
        [CategoryAttribute("UTAH_Misc")]
        [BrowsableAttribute(false)]
        [EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor," + "" +
                "Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(bool), "true")]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable)]
        [PropertyChangedEvent]
        public bool Visible
        {
            get { return (bool)this.GetIndexedValue("Visible", typeof(bool)); } 
            set { baseHmiObject["Visible"] = (object)value; } 
        }

        [CategoryAttribute("UTAH_Layout")]
        [EditorAttribute(typeof(UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValueAttribute(typeof(int), "192")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEvent]
        [SupportedDynamicTypes(SupportedDynamicTypes.PlcTagLocalUserVariable | SupportedDynamicTypes.PlcTagLocalUserVariable8Bits | SupportedDynamicTypes.PlcTagLocalUserVariable16Bits)]
        [BrowsableAttribute(true)]
        public int Width
        {
            // Same pattern as Height: the raw int is returned without calling Width_IsValid.
            get { return (int)this.GetIndexedValue("Width", typeof(int)); } 
            set { baseHmiObject["Width"] = (object)value; } 
        }

        /// <summary>
        /// Inclusive 0 to 5000, the same bounds as Height_IsValid.
        /// </summary>
        public bool Width_IsValid(int currentValue)
        {
            if ((currentValue < 0))
            {
                return false;
            }
            if ((currentValue > 5000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The empty add and remove accessors store no handler, so subscribing here has no effect
        /// and nothing is ever raised; the ScriptEvent id names the event for script binding.
        /// </summary>
        [ScriptEvent(ScriptEventId.FWCv_Activate)]
        public event EventHandler Activate { add { } remove { } }

        /// <summary>
        /// Same empty-accessor pattern as Activate, tagged with the deactivate script event id.
        /// </summary>
        [ScriptEvent(ScriptEventId.FWCv_Deactivate)]
        public event EventHandler Deactivate { add { } remove { } }

    }

}
