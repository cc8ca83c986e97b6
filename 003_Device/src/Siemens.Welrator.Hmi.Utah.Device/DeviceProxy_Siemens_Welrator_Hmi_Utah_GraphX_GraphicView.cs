/*
 * Exposes a graphic-view screen item to property grids and other designer tooling as a typed
 * proxy. Each persistent property getter reads its value by name through the base proxy's
 * GetIndexedValue. Each setter writes under the same name straight into the wrapped object's
 * string indexer, held in baseHmiObject. Each property carrying a RangeAttribute has a matching
 * _IsValid method that repeats the same range in code, but only the five enum getters
 * (AdaptPicture, AutoSizing, CornerStyle, EdgeStyle, Flashing) use theirs, swapping a failing
 * stored value for the base default. The static GetTargetType registers the wrapped type's name
 * with TypeResolver while a static flag says it is still unregistered, then resolves that name on
 * every call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    //  Requires reference to Siemens.Welrator.Hmi.GraphX.GraphXDevices.DeviceBase.
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Globalization;

    #region Auto-Generated type attribute support
    /// <summary> Device proxy for the graphic view.</summary>
    [DesignerCategory("None")] 
    [ColorPropertyNames(
        Pipette_BackColor = "BackColor",
        Pipette_BorderColor = "BorderColor",
        Pipette_BorderBackColor = "BorderBackColor",
        Pipette_BorderStyle = "EdgeStyle",
        Pipette_BorderWidth = "BorderWidth")]
    [PropertiesInfoForReports(
        new string[] {
            "Visible",
            "BackFlashingColorOff",
            "BackFlashingColorOn",
            "BackFlashingRate",
            "BackFlashingEnabled",
            "BorderFlashingColorOff",
            "BorderFlashingColorOn",
            "BorderFlashingRate",
            "BorderFlashingEnabled",
            "BorderStyle3D",
            "DrawInsideFrame",
            "DrawAlwaysInsideFrame",
            "Flashing",
            "LineEndShapeStyle",
            "ToolTipText",
            "TransparentColor",
            "UseTransparentColor",
            "Authorization",
            "Enabled",
            "CornerStyle",
            "TabIndex",
            "ShowFillLevel",
            "RelativeFillLevel"},
        new Type[] {
            typeof(bool),
            typeof(Color),
            typeof(Color),
            typeof(FlashingRate),
            typeof(bool),
            typeof(Color),
            typeof(Color),
            typeof(FlashingRate),
            typeof(bool),
            typeof(bool),
            typeof(bool),
            typeof(bool),
            typeof(FlashingType),
            typeof(LineEndShapeStyle),
            typeof(string),
            typeof(Color),
            typeof(bool),
            typeof(string),
            typeof(bool),
            typeof(CornerStyle),
            typeof(int),
            typeof(bool),
            typeof(int)},
        new string[] {
            "true",
            "",
            "",
            "",
            "",
            "",
            "Red",
            "",
            "",
            "false",
            "true",
            "true",
            "None",
            "Round",
            "",
            "Fuchsia",
            "false",
            "",
            "false",
            "Round",
            "0",
            "false",
            "0"})]
    [AnimationAppearanceBackColorAttribute(
        "BackColor")]
    [AnimationAppearanceForeColorAttribute(
        "BorderColor")]
    [AnimationAppearanceFlashingAttribute(
        "Flashing")]
    [TypeConverter(typeof(InvisiblePropertyConverter))]
    [Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewGraphicViewDesigner))]
    #endregion
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        // Second reference to the wrapped object, typed as IPropertyAccess so the setters can use
        // its string indexer. The constructor and the BaseHmiObject setter keep it in step with
        // the base class's copy, so any new path that swaps the wrapped object must update it too.
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;

        /// <summary> Constructor </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)BaseHmiObject)
        {
            // The same argument has already gone to the base constructor cast to HmiScreenItem, so
            // an object of another type throws InvalidCastException before this line runs. A null
            // argument passes both casts.
            baseHmiObject = BaseHmiObject;
        }

        /// <summary> Type of object that this proxy can wrap. This should be a IPropertyAccess.</summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject { get { return base.BaseHmiObject; } set { base.BaseHmiObject = value; baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess; } }
        /// <summary>
        /// Allow for polymorphic creation of other proxies.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // Builds a new proxy of this same type around another object. The explicit cast
            // requires IPropertyAccess, and the constructor then requires HmiScreenItem; failing
            // either throws InvalidCastException.
            return new Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GraphicView((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject);
        }

        /// <summary> Gets the target HmiObject type that this DeviceProxy represents. </summary> 
        public static System.Type GetTargetType()
        {
            // Register the type on first request so that the resolver can find it.
            if (IsNotRegistered)
            {
                // The second string is the same name the Layer editor and converter strings below
                // use after the comma as their assembly part.
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.GraphicView", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                // The flag is static, so once one call has registered the name, later calls from
                // any instance go straight to Resolve.
                IsNotRegistered = false;
            }
            // Resolve runs on every call, whether registration happened just now or earlier; the
            // resolved type is not cached in this class.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.GraphicView");
        }

        /// <summary>
        /// A method for determining if tags of TagType.All should be shown.
        /// </summary>
        public static bool AllTagTypesAllowed { get { return false; } }

        #region persistent properties
        #region AdaptPicture
        // Only StretchPicture and AdaptSize are allowed. The RangeAttribute lists them for the
        // editor and AdaptPicture_IsValid repeats the same two values, so both must be changed
        // together.
        [RangeAttribute(new object[] { AdaptType.StretchPicture, AdaptType.AdaptSize })]
        [DefaultValue(typeof(AdaptType), "StretchPicture")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public AdaptType AdaptPicture
        {
            get
            {
                // Unboxing the read result to AdaptType means a null result throws
                // NullReferenceException here instead of producing a default.
                AdaptType current = (AdaptType)this.GetIndexedValue("AdaptPicture", typeof(AdaptType));
                // A stored value outside the two allowed members is not returned as is; the setter
                // below never checks the range, so this is the only place it is enforced.
                if (!AdaptPicture_IsValid(current))
                {
                    PropertyResults result = default(PropertyResults);
                    // GetDefaultValue reports through result whether a default exists for this
                    // name; the returned object is only used when result is not NotFound.
                    object fallback = base.GetDefaultValue("AdaptPicture", out result);
                    if (result != PropertyResults.NotFound)
                    {
                        // Example: a stored out-of-range value with a found default of
                        // StretchPicture makes the getter return StretchPicture. If the lookup
                        // reports NotFound, the out-of-range value is returned unchanged.
                        current = (AdaptType)fallback;
                    }
                }
                return current;
            }
            // Writes straight to the wrapped object by name without calling AdaptPicture_IsValid,
            // so an invalid value can be stored and only the getter masks it.
            set { baseHmiObject["AdaptPicture"] = value; }
        }

        /// <summary> Checks whether the value is allowed for AdaptPicture. </summary>
        public bool AdaptPicture_IsValid(AdaptType currentValue)
        {
            return currentValue == AdaptType.StretchPicture || currentValue == AdaptType.AdaptSize;
        }
        #endregion AdaptPicture
        #region AutoSizing
        // Hidden from the grid and limited to a single allowed member, so the getter below asks
        // for the base default for every other stored value.
        [System.ComponentModel.Category("UTAH_Layout")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [RangeAttribute(new object[] { AutoSizingType.StretchPicture })]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [DefaultValue(typeof(AutoSizingType), "StretchPicture")]
        public AutoSizingType AutoSizing
        {
            get
            {
                AutoSizingType current = (AutoSizingType)this.GetIndexedValue("AutoSizing", typeof(AutoSizingType));
                // Same read, check and fallback steps as AdaptPicture; here any value other than
                // StretchPicture triggers the default lookup.
                if (!AutoSizing_IsValid(current))
                {
                    PropertyResults result = default(PropertyResults);
                    object fallback = base.GetDefaultValue("AutoSizing", out result);
                    if (result != PropertyResults.NotFound)
                    {
                        current = (AutoSizingType)fallback;
                    }
                }
                return current;
            }
            set { baseHmiObject["AutoSizing"] = value; }
        }

        /// <summary> Checks whether the value is allowed for AutoSizing. </summary>
        public bool AutoSizing_IsValid(AutoSizingType currentValue)
        {
            // One allowed member, so this is a plain equality test.
            return currentValue == AutoSizingType.StretchPicture;
        }
        #endregion AutoSizing
        #region BackColor
        // The class-level ColorPropertyNames and AnimationAppearanceBackColor attributes refer to
        // this property by the string BackColor, so a rename has to be mirrored there.
        [DefaultValue(typeof(Color), "White")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [PropertyChangedEventAttribute]
        public Color BackColor
        {
            // Returns what base GetNearestColor makes of the stored color rather than the raw
            // stored value. The unboxing cast throws on a null stored value before GetNearestColor
            // is reached.
            get { return base.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color))); }
            set { baseHmiObject["BackColor"] = value; }
        }
        #endregion BackColor
        #region BorderColor
        // Read and written like BackColor. The class's pipette mapping and
        // AnimationAppearanceForeColor attribute both name this property by string.
        [DefaultValue(typeof(Color), "Black")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        public Color BorderColor
        {
            get { return base.GetNearestColor((Color)this.GetIndexedValue("BorderColor", typeof(Color))); }
            set { baseHmiObject["BorderColor"] = value; }
        }
        #endregion BorderColor
        #region BorderStyle
        // Read-only and hidden: without a setter, the value can only change on the wrapped object.
        // The class's pipette border-style mapping targets EdgeStyle, not this property.
        [Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(int), "0")]
        public int BorderStyle
        {
            get { return (int)this.GetIndexedValue("BorderStyle", typeof(int)); }
        }
        #endregion BorderStyle
        #region BorderStyle3D
        // The range allows only false, and BorderStyle3D_IsValid returns the negation, so true is
        // the only rejected value. The getter does not call that check and returns whatever is
        // stored.
        [PropertyChangedEventAttribute]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [RangeAttribute(new object[] { false })]
        [DefaultValue(typeof(bool), "false")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        public bool BorderStyle3D
        {
            get { return (bool)this.GetIndexedValue("BorderStyle3D", typeof(bool)); }
            set { baseHmiObject["BorderStyle3D"] = value; }
        }

        /// <summary> Checks whether the value is allowed for BorderStyle3D. </summary>
        public bool BorderStyle3D_IsValid(bool currentValue)
        {
            return !currentValue;
        }
        #endregion BorderStyle3D
        #region BorderWidth
        // Valid widths run from 1 to 30 inclusive: 0 and 31 fail BorderWidth_IsValid, while 1 and
        // 30 pass. Neither getter nor setter calls the check. The class's pipette border-width
        // mapping names this property.
        [RangeAttribute(MinValue = 1, MaxValue = 30)]
        [DefaultValue(typeof(int), "1")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [PropertyChangedEventAttribute]
        public int BorderWidth
        {
            get { return (int)this.GetIndexedValue("BorderWidth", typeof(int)); }
            set { baseHmiObject["BorderWidth"] = value; }
        }

        /// <summary> Checks whether the value is allowed for BorderWidth. </summary>
        public bool BorderWidth_IsValid(int currentValue)
        {
            return currentValue >= 1 && currentValue <= 30;
        }
        #endregion BorderWidth
        #region Bounds
        // Bounds, Location, Size, Left, Top, Width and Height are read and written under separate
        // names, and this class does nothing to keep them consistent with each other.
        [Browsable(false)]
        public Rectangle Bounds
        {
            get { return (Rectangle)this.GetIndexedValue("Bounds", typeof(Rectangle)); }
            set { baseHmiObject["Bounds"] = value; }
        }
        #endregion Bounds
        #region CanBeDeleted
        // Read-only and without attributes, so the grid treats it as browsable by default; the
        // value comes entirely from the wrapped object.
        public bool CanBeDeleted
        {
            get { return (bool)this.GetIndexedValue("CanBeDeleted", typeof(bool)); }
        }
        #endregion CanBeDeleted
        #region CanBeGrouped
        // Read-only here, so the default of true only describes the expected value; nothing in
        // this proxy can write it.
        [Browsable(false)]
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypesAttribute]
        public bool CanBeGrouped
        {
            get { return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool)); }
        }
        #endregion CanBeGrouped
        #region CornerStyle
        // Only Pointed is valid, although tag, animation and script dynamics are declared as
        // supported. The getter swaps any other stored value for the base default when one is
        // found.
        [PropertyChangedEventAttribute]
        [DefaultValue(typeof(CornerStyle), "Pointed")]
        [RangeAttribute(new object[] { CornerStyle.Pointed })]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
        [Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        public CornerStyle CornerStyle
        {
            get
            {
                CornerStyle current = (CornerStyle)this.GetIndexedValue("CornerStyle", typeof(CornerStyle));
                // Example: a stored Round fails CornerStyle_IsValid, so the getter returns the
                // base default, or Round itself if GetDefaultValue reports NotFound.
                if (!CornerStyle_IsValid(current))
                {
                    PropertyResults result = default(PropertyResults);
                    object fallback = base.GetDefaultValue("CornerStyle", out result);
                    if (result != PropertyResults.NotFound)
                    {
                        current = (CornerStyle)fallback;
                    }
                }
                return current;
            }
            set { baseHmiObject["CornerStyle"] = value; }
        }

        /// <summary> Checks whether the value is allowed for CornerStyle. </summary>
        public bool CornerStyle_IsValid(CornerStyle currentValue)
        {
            return currentValue == CornerStyle.Pointed;
        }
        #endregion CornerStyle
        #region DrawAlwaysInsideFrame
        // The range holds only true, and DrawAlwaysInsideFrame_IsValid returns its argument, so
        // false is the only rejected value. The getter returns the stored value without checking.
        [DefaultValue(typeof(bool), "true")]
        [RangeAttribute(new object[] { true })]
        [Browsable(false)]
        public bool DrawAlwaysInsideFrame
        {
            get { return (bool)this.GetIndexedValue("DrawAlwaysInsideFrame", typeof(bool)); }
            set { baseHmiObject["DrawAlwaysInsideFrame"] = value; }
        }

        /// <summary> Checks whether the value is allowed for DrawAlwaysInsideFrame. </summary>
        public bool DrawAlwaysInsideFrame_IsValid(bool currentValue)
        {
            return currentValue;
        }
        #endregion DrawAlwaysInsideFrame
        #region DrawInsideFrame
        // Same rule as DrawAlwaysInsideFrame: only true passes DrawInsideFrame_IsValid, and
        // neither accessor calls it.
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RangeAttribute(new object[] { true })]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [DefaultValue(typeof(bool), "True")]
        public bool DrawInsideFrame
        {
            get { return (bool)this.GetIndexedValue("DrawInsideFrame", typeof(bool)); }
            set { baseHmiObject["DrawInsideFrame"] = value; }
        }

        /// <summary> Checks whether the value is allowed for DrawInsideFrame. </summary>
        public bool DrawInsideFrame_IsValid(bool currentValue)
        {
            return currentValue;
        }
        #endregion DrawInsideFrame
        #region EdgeStyle
        // Only None and Solid are valid line styles. The class's pipette border-style mapping
        // targets this name. RefreshProperties.Repaint makes the property grid redraw after a
        // change.
        [RangeAttribute(new object[] { LineStyle.None, LineStyle.Solid })]
        [DefaultValue(typeof(LineStyle), "None")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public LineStyle EdgeStyle
        {
            get
            {
                LineStyle current = (LineStyle)this.GetIndexedValue("EdgeStyle", typeof(LineStyle));
                // Any other stored LineStyle is replaced by the base default when GetDefaultValue
                // finds one, otherwise it is returned unchanged.
                if (!EdgeStyle_IsValid(current))
                {
                    PropertyResults result = default(PropertyResults);
                    object fallback = base.GetDefaultValue("EdgeStyle", out result);
                    if (result != PropertyResults.NotFound)
                    {
                        current = (LineStyle)fallback;
                    }
                }
                return current;
            }
            set { baseHmiObject["EdgeStyle"] = value; }
        }

        /// <summary> Checks whether the value is allowed for EdgeStyle. </summary>
        public bool EdgeStyle_IsValid(LineStyle currentValue)
        {
            return currentValue == LineStyle.None || currentValue == LineStyle.Solid;
        }
        #endregion EdgeStyle
        #region FitToLargest
        // Plain boolean with no range or check method, so both values are accepted and returned as
        // stored.
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "false")]
        public bool FitToLargest
        {
            get { return (bool)this.GetIndexedValue("FitToLargest", typeof(bool)); }
            set { baseHmiObject["FitToLargest"] = value; }
        }
        #endregion FitToLargest
        #region Flashing
        // Only None is valid, and Script is the only dynamic type declared. The class-level
        // AnimationAppearanceFlashing attribute refers to this property by name.
        [RangeAttribute(new object[] { FlashingType.None })]
        [DefaultValue(typeof(FlashingType), "None")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Script)]
        [Browsable(false)]
        [System.ComponentModel.Category("Flashing")]
        [Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public FlashingType Flashing
        {
            get
            {
                FlashingType current = (FlashingType)this.GetIndexedValue("Flashing", typeof(FlashingType));
                // A stored value other than None goes through the same default lookup as
                // AdaptPicture.
                if (!Flashing_IsValid(current))
                {
                    PropertyResults result = default(PropertyResults);
                    object fallback = base.GetDefaultValue("Flashing", out result);
                    if (result != PropertyResults.NotFound)
                    {
                        current = (FlashingType)fallback;
                    }
                }
                return current;
            }
            set { baseHmiObject["Flashing"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Flashing. </summary>
        public bool Flashing_IsValid(FlashingType currentValue)
        {
            return currentValue == FlashingType.None;
        }
        #endregion Flashing
        #region Height
        // Height runs from 0 to 5000 inclusive, so zero passes Height_IsValid and 5001 fails. The
        // default of 30 matches the height part of the Size default 60,30.
        [DefaultValue(typeof(int), "30")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        public int Height
        {
            get { return (int)this.GetIndexedValue("Height", typeof(int)); }
            set { baseHmiObject["Height"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Height. </summary>
        public bool Height_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 5000;
        }
        #endregion Height
        #region IsSizeable
        public bool IsSizeable
        {
            get { return (bool)this.GetIndexedValue("IsSizeable", typeof(bool)); }
        }
        #endregion IsSizeable
        #region Layer
        // Layer numbers run from 0 through 31, giving 32 layers. The editor and converter are
        // given as assembly-qualified strings, so they are looked up by name instead of by typeof.
        [DefaultValue(typeof(int), "1")]
        [RangeAttribute(MinValue = 0, MaxValue = 31)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute]
        [Browsable(true)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        public int Layer
        {
            get { return (int)this.GetIndexedValue("Layer", typeof(int)); }
            set { baseHmiObject["Layer"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Layer. </summary>
        public bool Layer_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 31;
        }
        #endregion Layer
        #region Left
        // The range is symmetric, from -32767 to 32767, so -32768 fails Left_IsValid even though
        // it fits in a signed 16-bit value. Script is the only dynamic type declared.
        [DefaultValue(typeof(int), "0")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Script)]
        [Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Left
        {
            get { return (int)this.GetIndexedValue("Left", typeof(int)); }
            set { baseHmiObject["Left"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Left. </summary>
        public bool Left_IsValid(int currentValue)
        {
            return currentValue >= -32767 && currentValue <= 32767;
        }
        #endregion Left
        #region LineEndShapeStyle
        // No range or check method exists, so every LineEndShapeStyle value is returned exactly as
        // stored.
        [PropertyChangedEventAttribute]
        [DefaultValue(typeof(LineEndShapeStyle), "Round")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [Editor(typeof(UIEnumEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Tag | SupportedDynamicTypes.Animation | SupportedDynamicTypes.Script)]
        public LineEndShapeStyle LineEndShapeStyle
        {
            get { return (LineEndShapeStyle)this.GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle)); }
            set { baseHmiObject["LineEndShapeStyle"] = value; }
        }
        #endregion LineEndShapeStyle
        #region Location
        // Hidden and without a default. It is read and written as a Point on its own, separate
        // from Left and Top in this class.
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        public Point Location
        {
            get { return (Point)this.GetIndexedValue("Location", typeof(Point)); }
            set { baseHmiObject["Location"] = value; }
        }
        #endregion Location
        #region Name
        // The as cast below yields null for a missing or non-string value instead of throwing,
        // unlike the unboxing casts on the value-type properties.
        [System.ComponentModel.Category("UTAH_Misc")]
        [Browsable(true)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute]
        [CharacterRestrictionAttribute]
        public string Name
        {
            get { return this.GetIndexedValue("Name", typeof(string)) as string; }
            set { baseHmiObject["Name"] = value; }
        }
        #endregion Name
        #region Picture
        // Read with as, so a value that is not an Image comes back null. HandleAsAttribute pairs
        // the property with an image handle type, and the editor is named by an assembly-qualified
        // string.
        [SupportedDynamicTypesAttribute]
        [PropertyChangedEventAttribute]
        [HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiImage")]
        [System.ComponentModel.Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Globalization.UIImageBrowserEditor, Siemens.Welrator.Hmi.Globalization.SnapIns.Scan", typeof(UITypeEditor))]
        [TypeConverter(typeof(UIImageTypeConverter))]
        public System.Drawing.Image Picture
        {
            get { return this.GetIndexedValue("Picture", typeof(System.Drawing.Image)) as System.Drawing.Image; }
            set { baseHmiObject["Picture"] = value; }
        }
        #endregion Picture
        #region ShowFillLevel
        // Only false is valid. RefreshProperties.All, unlike Repaint on neighbouring properties,
        // makes the grid re-query every property after a change.
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RangeAttribute(new object[] { false })]
        [PropertyChangedEventAttribute]
        [DefaultValue(typeof(bool), "false")]
        [RefreshProperties(RefreshProperties.All)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        public bool ShowFillLevel
        {
            get { return (bool)this.GetIndexedValue("ShowFillLevel", typeof(bool)); }
            set { baseHmiObject["ShowFillLevel"] = value; }
        }

        /// <summary> Checks whether the value is allowed for ShowFillLevel. </summary>
        public bool ShowFillLevel_IsValid(bool currentValue)
        {
            return !currentValue;
        }
        #endregion ShowFillLevel
        #region Size
        // The default of 60,30 lines up with the Width default of 60 and the Height default of 30,
        // but nothing here derives Size from those two.
        [Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [DefaultValue(typeof(Size), "60,30")]
        [PropertyChangedEventAttribute]
        public Size Size
        {
            get { return (Size)this.GetIndexedValue("Size", typeof(Size)); }
            set { baseHmiObject["Size"] = value; }
        }
        #endregion Size
        #region Top
        // Same symmetric range as Left: -32767 to 32767 inclusive. Script is the only dynamic type
        // declared.
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [PropertyChangedEventAttribute]
        [DefaultValue(typeof(int), "0")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Script)]
        [Browsable(true)]
        public int Top
        {
            get { return (int)this.GetIndexedValue("Top", typeof(int)); }
            set { baseHmiObject["Top"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Top. </summary>
        public bool Top_IsValid(int currentValue)
        {
            return currentValue >= -32767 && currentValue <= 32767;
        }
        #endregion Top
        #region UseTransparentColor
        // Only false is valid: UseTransparentColor_IsValid rejects true alone, and neither
        // accessor calls it.
        [DefaultValue(typeof(bool), "false")]
        [Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RangeAttribute(new object[] { false })]
        public bool UseTransparentColor
        {
            get { return (bool)this.GetIndexedValue("UseTransparentColor", typeof(bool)); }
            set { baseHmiObject["UseTransparentColor"] = value; }
        }

        /// <summary> Checks whether the value is allowed for UseTransparentColor. </summary>
        public bool UseTransparentColor_IsValid(bool currentValue)
        {
            return !currentValue;
        }
        #endregion UseTransparentColor
        #region Visible
        // The editor is named by an assembly-qualified string rather than typeof, unlike its
        // neighbours. Script is the only dynamic type declared.
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "true")]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.Script)]
        [Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        public bool Visible
        {
            get { return (bool)this.GetIndexedValue("Visible", typeof(bool)); }
            set { baseHmiObject["Visible"] = value; }
        }
        #endregion Visible
        #region Width
        // Width runs from 0 to 5000 inclusive. Its default of 60 matches the width part of the
        // Size default.
        [Browsable(true)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [DefaultValue(typeof(int), "60")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [PropertyChangedEventAttribute]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Width
        {
            get { return (int)this.GetIndexedValue("Width", typeof(int)); }
            set { baseHmiObject["Width"] = value; }
        }

        /// <summary> Checks whether the value is allowed for Width. </summary>
        public bool Width_IsValid(int currentValue)
        {
            return currentValue >= 0 && currentValue <= 5000;
        }
        #endregion Width
        #endregion persistent properties

        // Starts as true when the type is loaded. It is shared by all proxies of this class, and
        // GetTargetType clears it after registering the type name.
        private static bool IsNotRegistered = true;
    }
}
