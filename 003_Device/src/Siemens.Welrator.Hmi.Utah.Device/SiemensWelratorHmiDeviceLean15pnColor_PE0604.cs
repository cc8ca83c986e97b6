/*
 * Wraps underlying HMI objects in designer-facing proxy classes whose properties read and write
 * values by name. Each getter asks the inherited GetIndexedValue for a named value of a given type
 * and casts the result. Each setter writes straight into the wrapped object's string indexer
 * through a typed IPropertyAccess reference. That reference is set in the constructor and
 * refreshed whenever BaseHmiObject is reassigned. CreateProxy builds a new proxy of the same class
 * around another object. GetTargetType registers a type name with a resolver on its first call for
 * that class, then resolves the name on every call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;

    [TypeConverter(typeof(LocalizableTypeConverter))]
    [Designer(typeof(GlobalElementsViewRootDesigner), typeof(IRootDesigner))]
    [ToolboxItemFilter("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView", ToolboxItemFilterType.Allow)]
    [ScriptEventGroup("SCREEN")]
    [DesignerCategory("None")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GlobalElementsView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen {
        /// <summary>
        /// Typed view of the wrapped object that every property setter indexes into. It must stay
        /// in step with base.BaseHmiObject, which the constructor and the BaseHmiObject setter both
        /// handle.
        /// </summary>
        private IPropertyAccess baseHmiObject;

        /// <summary>
        /// The explicit cast to HmiScreen throws InvalidCastException for any object that is not an
        /// HmiScreen, so this proxy only wraps screen objects.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GlobalElementsView(IPropertyAccess BaseHmiObject) : base((HmiScreen)BaseHmiObject) {
            this.baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject {
            get {
                return base.BaseHmiObject;
            }
            set {
                // The base object is updated first and the typed copy second, so that both fields
                // refer to the same object. Because of the as-cast, a value that lacks
                // IPropertyAccess leaves the copy null, and the property setters then have no
                // object to write to.
                base.BaseHmiObject = value;
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) {
            // The cast to IPropertyAccess throws InvalidCastException if hmiObject does not
            // implement it, and the constructor's cast to HmiScreen applies after that.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GlobalElementsView((IPropertyAccess)hmiObject);
        }

        [DefaultValue(typeof(Color), "0xC0C0C0")]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Category("General")]
        [Browsable(true)]
        public Color BackColor {
            get {
                // The stored color passes through the base class's GetNearestColor before it is
                // returned. The setter stores the value it was given without mapping it, so the
                // value read back is the mapped one.
                return base.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color)));
            }
            set {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        [SupportedDynamicTypes]
        [PropertyChangedEvent]
        [Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Category("General")]
        [DefaultValue(typeof(Color), "0x000000")]
        [Browsable(true)]
        public Color GridColor {
            get {
                // Same read path as BackColor: the stored value is mapped by GetNearestColor on
                // every read and stored unmapped on write.
                return base.GetNearestColor((Color)this.GetIndexedValue("GridColor", typeof(Color)));
            }
            set {
                this.baseHmiObject["GridColor"] = value;
            }
        }

        [DefaultValue(typeof(Size), "320,240")]
        [SupportedDynamicTypes]
        [Browsable(false)]
        public Size Size {
            get {
                // Unboxing to Size throws if GetIndexedValue returns null, so the wrapped object
                // must supply a Size for this key.
                return (Size)this.GetIndexedValue("Size", typeof(Size));
            }
            set {
                this.baseHmiObject["Size"] = value;
            }
        }

        /// <summary>
        /// Static flag shared by all instances of this class. It starts true and flips to false
        /// after the first registration, so the registration runs only once per class.
        /// </summary>
        private static bool IsNotRegistered = true;

        public static System.Type GetTargetType() {
            if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GlobalElementsView.IsNotRegistered) {
                // Registration maps the type name to the assembly name
                // "Siemens.Welrator.Hmi.GraphX.GraphXScreen". It must run before Resolve so that
                // the resolver knows where to find the type.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.GlobalElementsView", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_GlobalElementsView.IsNotRegistered = false;
            }
            // Runs on every call, including later calls that skip registration.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.GlobalElementsView");
        }
    }

    [TypeConverter(typeof(GroupVisiblePropertiesConverter))]
    [Designer(typeof(ScreenItemViewGroupDesigner))]
    [DesignerCategory("None")]
    [NonReusable]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Group : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        private IPropertyAccess baseHmiObject;

        /// <summary>
        /// The cast to HmiScreenItem throws InvalidCastException for objects that are not screen
        /// items, so a group proxy only wraps screen items.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Group(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject) {
            this.baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject {
            get {
                return base.BaseHmiObject;
            }
            set {
                // Keeps the typed copy in step with the base object. If value lacks
                // IPropertyAccess, the as-cast leaves the copy null.
                base.BaseHmiObject = value;
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Group((IPropertyAccess)hmiObject);
        }

        [DefaultValue(typeof(int), "30")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [PropertyChangedEvent]
        [Category("UTAH_Layout")]
        [Browsable(true)]
        public int Height {
            get {
                return (int)this.GetIndexedValue("Height", typeof(int));
            }
            set {
                this.baseHmiObject["Height"] = value;
            }
        }

        /// <summary>
        /// Applies the same inclusive bounds as the RangeAttribute above. For example, 0 and 5000
        /// pass while -1 and 5001 fail. The setter does not call this check, so callers must call
        /// it themselves before assigning.
        /// </summary>
        public bool Height_IsValid(int currentValue) {
            return ((0 <= currentValue) 
                        && (5000 >= currentValue));
        }

        [Category("UTAH_Misc")]
        [CharacterRestriction]
        [SupportedDynamicTypes]
        [PropertyChangedEvent]
        [Browsable(true)]
        public string Name {
            get {
                // The as-cast returns null instead of throwing when the stored value is missing or
                // is not a string.
                return this.GetIndexedValue("Name", typeof(string)) as string;
            }
            set {
                this.baseHmiObject["Name"] = value;
            }
        }

        [DefaultValue(typeof(Size), "60,30")]
        public Size Size {
            get {
                // The Size key is read and written separately from the Height and Width keys, so
                // this proxy keeps no link between them.
                return (Size)this.GetIndexedValue("Size", typeof(Size));
            }
            set {
                this.baseHmiObject["Size"] = value;
            }
        }

        [DefaultValue(typeof(int), "60")]
        [RangeAttribute(MinValue = 0, MaxValue = 5000)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [PropertyChangedEvent]
        [Category("UTAH_Layout")]
        [Browsable(true)]
        public int Width {
            get {
                return (int)this.GetIndexedValue("Width", typeof(int));
            }
            set {
                this.baseHmiObject["Width"] = value;
            }
        }

        /// <summary>
        /// Inclusive 0 to 5000, matching the RangeAttribute. For example, 5000 is valid and 5001 is
        /// not.
        /// </summary>
        public bool Width_IsValid(int currentValue) {
            return ((0 <= currentValue) 
                        && (5000 >= currentValue));
        }

        /// <summary>
        /// Static pass-through to ScreenItemView.AllTagTypesAllowed. It reads no state from any
        /// instance.
        /// </summary>
        public static bool AllTagTypesAllowed {
            get {
                return ScreenItemView.AllTagTypesAllowed;
            }
        }

        /// <summary>
        /// Read-only here because there is no setter. The as-cast yields null when the stored value
        /// is not an AccessibleObject.
        /// </summary>
        public AccessibleObject AccessibilityObject {
            get {
                return this.GetIndexedValue("AccessibilityObject", typeof(AccessibleObject)) as AccessibleObject;
            }
        }

        [Browsable(false)]
        public Rectangle Bounds {
            get {
                return (Rectangle)this.GetIndexedValue("Bounds", typeof(Rectangle));
            }
            set {
                this.baseHmiObject["Bounds"] = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(typeof(bool), "true")]
        [SupportedDynamicTypes]
        public bool CanBeGrouped {
            // Read-only here because there is no setter, so the proxy cannot change this value.
            get {
                return (bool)this.GetIndexedValue("CanBeGrouped", typeof(bool));
            }
        }

        [DefaultValue(typeof(int), "0")]
        [RangeAttribute(MinValue = 0, MaxValue = 31)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        [Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
        [SupportedDynamicTypes]
        [PropertyChangedEvent]
        [Category("UTAH_Misc")]
        [Browsable(true)]
        public int Layer {
            get {
                return (int)this.GetIndexedValue("Layer", typeof(int));
            }
            set {
                this.baseHmiObject["Layer"] = value;
            }
        }

        /// <summary>
        /// Layer is limited to 0 through 31 inclusive. For example, 31 passes and 32 fails.
        /// </summary>
        public bool Layer_IsValid(int currentValue) {
            return ((0 <= currentValue) 
                        && (31 >= currentValue));
        }

        public bool LayoutDesignMode {
            get {
                return (bool)this.GetIndexedValue("LayoutDesignMode", typeof(bool));
            }
            set {
                this.baseHmiObject["LayoutDesignMode"] = value;
            }
        }

        [DefaultValue(typeof(int), "0")]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [PropertyChangedEvent]
        [Category("UTAH_Layout")]
        public int Left {
            get {
                return (int)this.GetIndexedValue("Left", typeof(int));
            }
            set {
                this.baseHmiObject["Left"] = value;
            }
        }

        /// <summary>
        /// The range is symmetric, so -32768 fails even though it would fit in a 16-bit signed
        /// value. For example, -32767 passes and -32768 fails.
        /// </summary>
        public bool Left_IsValid(int currentValue) {
            return ((-32767 <= currentValue) 
                        && (32767 >= currentValue));
        }

        public Point Location {
            get {
                return (Point)this.GetIndexedValue("Location", typeof(Point));
            }
            set {
                // Location is written under its own key, separate from the Left and Top keys.
                this.baseHmiObject["Location"] = value;
            }
        }

        [DefaultValue(typeof(int), "-1")]
        [RangeAttribute(MinValue = -1, MaxValue = 32767)]
        [SupportedDynamicTypes(SupportedDynamicTypes.None)]
        [PropertyChangedEvent]
        [Browsable(false)]
        public int TabIndex {
            get {
                return (int)this.GetIndexedValue("TabIndex", typeof(int));
            }
            set {
                this.baseHmiObject["TabIndex"] = value;
            }
        }

        /// <summary>
        /// The lower bound is -1 rather than 0, which matches the default of -1. For example, -1
        /// passes and -2 fails.
        /// </summary>
        public bool TabIndex_IsValid(int currentValue) {
            return ((-1 <= currentValue) 
                        && (32767 >= currentValue));
        }

        [DefaultValue(typeof(string), "")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [TextCategory(CategoryName="InfoHelpTC_Screen02")]
        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [PropertyChangedEvent]
        [Category("UTAH_Misc")]
        [Browsable(false)]
        public string ToolTipText {
            get {
                // Returns null when no string is stored under this key.
                return this.GetIndexedValue("ToolTipText", typeof(string)) as string;
            }
            set {
                this.baseHmiObject["ToolTipText"] = value;
            }
        }

        [DefaultValue(typeof(int), "0")]
        [RangeAttribute(MinValue = -32767, MaxValue = 32767)]
        [Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [PropertyChangedEvent]
        [Category("UTAH_Layout")]
        public int Top {
            get {
                return (int)this.GetIndexedValue("Top", typeof(int));
            }
            set {
                this.baseHmiObject["Top"] = value;
            }
        }

        /// <summary>
        /// Same symmetric bounds as Left: -32767 through 32767 inclusive.
        /// </summary>
        public bool Top_IsValid(int currentValue) {
            return ((-32767 <= currentValue) 
                        && (32767 >= currentValue));
        }

        [SupportedDynamicTypes((SupportedDynamicTypes)(SupportedDynamicTypes.Number | SupportedDynamicTypes.FromGlobal))]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [DefaultValue(typeof(bool), "true")]
        [PropertyChangedEvent]
        [Category("UTAH_Misc")]
        [Browsable(false)]
        public bool Visible {
            get {
                // Unboxing to bool throws if the wrapped object returns null for this key.
                return (bool)this.GetIndexedValue("Visible", typeof(bool));
            }
            set {
                this.baseHmiObject["Visible"] = value;
            }
        }

        [Browsable(false)]
        public IList HmiGroupItems {
            get {
                // Read-only here because there is no setter. The as-cast gives null if the stored
                // value is not an IList.
                return this.GetIndexedValue("HmiGroupItems", typeof(IList)) as IList;
            }
        }

        /// <summary>
        /// Separate from the other classes' flags, because each proxy class registers its own type
        /// name.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Same register-once-then-resolve sequence as in the screen proxy, here for the group type
        /// name.
        /// </summary>
        public static System.Type GetTargetType() {
            if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Group.IsNotRegistered) {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Group", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Group.IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Group");
        }
    }

    /// <summary>
    /// Adds no properties of its own. It only wires up construction, the typed reference and type
    /// registration on top of the screen proxy base.
    /// </summary>
    [DesignerCategory("None")]
    [Designer(typeof(ScreenViewRootDesigner), typeof(IRootDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen {
        private IPropertyAccess baseHmiObject;

        /// <summary>
        /// The cast to HmiScreen throws InvalidCastException for objects that are not screens.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen(IPropertyAccess BaseHmiObject) : base((HmiScreen)BaseHmiObject) {
            this.baseHmiObject = BaseHmiObject;
        }

        public override IHmiObject BaseHmiObject {
            get {
                return base.BaseHmiObject;
            }
            set {
                // The base object is set first, then the typed copy. The copy becomes null if
                // value lacks IPropertyAccess.
                base.BaseHmiObject = value;
                this.baseHmiObject = value as IPropertyAccess;
            }
        }

        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) {
            // Throws InvalidCastException if hmiObject does not implement IPropertyAccess.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen((IPropertyAccess)hmiObject);
        }

        private static bool IsNotRegistered = true;

        public static System.Type GetTargetType() {
            // The first call registers the preview type name with the resolver. Later calls skip
            // this step and only resolve.
            if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen.IsNotRegistered) {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.PreviewScreen", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_PreviewScreen.IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.PreviewScreen");
        }
    }
}
