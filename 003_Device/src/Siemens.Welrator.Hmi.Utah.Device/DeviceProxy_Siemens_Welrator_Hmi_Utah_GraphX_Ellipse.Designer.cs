using RangeAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute;
namespace Siemens.Welrator.Hmi.Utah.Device {
    using System;
    using System.Drawing;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Licensing;
    using Siemens.Welrator.Hmi.Utah.Event;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    
    
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashingAttribute(new string[] {
            "Flashing"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertiesInfoForReports(new string[] {
            "Visible",
            "BorderFlashingEnabled",
            "BorderFlashingRate",
            "BorderFlashingColorOn",
            "BorderFlashingColorOff",
            "BorderFlashingEnabled",
            "DrawInsideFrame",
            "Flashing",
            "FlashingColorOff",
            "FlashingColorOn",
            "FlashingRate",
            "FlashingEnabled",
            "LineEndShapeStyle",
            "ToolTipText",
            "ShowFillLevel",
            "RelativeFillLevel",
            "Enabled",
            "Authorization",
            "CornerStyle",
            "TabIndex"}, new System.Type[] {
            typeof(bool),
            typeof(bool),
            typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate),
            typeof(System.Drawing.Color),
            typeof(System.Drawing.Color),
            typeof(bool),
            typeof(bool),
            typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType),
            typeof(System.Drawing.Color),
            typeof(System.Drawing.Color),
            typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate),
            typeof(bool),
            typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle),
            typeof(string),
            typeof(bool),
            typeof(int),
            typeof(bool),
            typeof(string),
            typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle),
            typeof(int)}, new string[] {
            "true",
            "false",
            "",
            "",
            "",
            "false",
            "true",
            "None",
            "",
            "",
            "",
            "",
            "Round",
            "",
            "false",
            "0",
            "false",
            "",
            "Round",
            "0"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColorAttribute(new string[] {
            "BorderColor"})]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNamesAttribute(Pipette_BackColor="BackColor", Pipette_BorderBackColor="BorderBackColor", Pipette_BorderColor="BorderColor", Pipette_BorderStyle="EdgeStyle", Pipette_BorderWidth="BorderWidth")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColorAttribute(new string[] {
            "BackColor"})]
    [System.ComponentModel.DesignerCategory("None")]
    [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.GraphX.InvisiblePropertyConverter))]
    [System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.GraphX.Design.ScreenItemViewDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Ellipse : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem {
        
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;
        
        private static bool IsNotRegistered = true;
        
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Ellipse(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : 
                base(((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)(BaseHmiObject))) {
            this.baseHmiObject = BaseHmiObject;
        }
        
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject {
            get {
                return base.BaseHmiObject;
            }
            set {
                base.BaseHmiObject = value;
                this.baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess);
            }
        }
        
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Ellipse(((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)(hmiObject)));
        }
        
        public new static System.Type GetTargetType() {
            if (IsNotRegistered) {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Ellipse", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Ellipse");
        }
        
        public new static bool AllTagTypesAllowed {
            get {
                return false;
            }
        }
        
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, " +
            "Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        [System.ComponentModel.Browsable(false)]
        public new Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization {
            get {
                return (this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
            }
            set {
                this.baseHmiObject["Authorization"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public new System.Drawing.Color BackColor {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("BackColor", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["BackColor"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(65536)),
            ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(0))})]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public new Siemens.Welrator.Hmi.Utah.GraphX.FillStyle BackFillStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.FillStyle res = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(this.GetIndexedValue("BackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result;
                if ((this.BackFillStyle_IsValid(res) == false)) {
                    object defVal = this.GetDefaultValue("BackFillStyle", out result);
                    if ((result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidValue)) {
                        res = ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(defVal));
                    }
                }
                return res;
            }
            set {
                this.baseHmiObject["BackFillStyle"] = value;
            }
        }
        
        public bool BackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue) {
            if (((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(65536)))
                        && (currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)(0))))) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Color BorderBackColor {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["BorderBackColor"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public new System.Drawing.Color BorderColor {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("BorderColor", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["BorderColor"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Aqua")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Color BorderFlashingColorOff {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["BorderFlashingColorOff"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Red")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Color BorderFlashingColorOn {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["BorderFlashingColorOn"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.Browsable(false)]
        public new bool BorderFlashingEnabled {
            get {
                return ((bool)(this.GetIndexedValue("BorderFlashingEnabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["BorderFlashingEnabled"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate), "Medium")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.Browsable(false)]
        public new Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate BorderFlashingRate {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate)(this.GetIndexedValue("BorderFlashingRate", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingRate))));
            }
            set {
                this.baseHmiObject["BorderFlashingRate"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        public new int BorderStyle {
            get {
                return ((int)(this.GetIndexedValue("BorderStyle", typeof(int))));
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RangeAttribute(MinValue=1, MaxValue=30)]
        public new int BorderWidth {
            get {
                return ((int)(this.GetIndexedValue("BorderWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["BorderWidth"] = value;
            }
        }
        
        public bool BorderWidth_IsValid(int currentValue) {
            if ((currentValue < 1)) {
                return false;
            }
            if ((currentValue > 30)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Rectangle Bounds {
            get {
                return ((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
            }
            set {
                this.baseHmiObject["Bounds"] = value;
            }
        }
        
        public new bool CanBeDeleted {
            get {
                return ((bool)(this.GetIndexedValue("CanBeDeleted", typeof(bool))));
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
        [System.ComponentModel.Browsable(false)]
        public new bool CanBeGrouped {
            get {
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle), "Round")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox)))]
        [System.ComponentModel.Browsable(false)]
        public new Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle CornerStyle {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle)(this.GetIndexedValue("CornerStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CornerStyle))));
            }
            set {
                this.baseHmiObject["CornerStyle"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(new object[] {
            true})]
        public new bool DrawInsideFrame {
            get {
                return ((bool)(this.GetIndexedValue("DrawInsideFrame", typeof(bool))));
            }
            set {
                this.baseHmiObject["DrawInsideFrame"] = value;
            }
        }
        
        public bool DrawInsideFrame_IsValid(bool currentValue) {
            if ((currentValue == false)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(0)),
            ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(1))})]
        public new Siemens.Welrator.Hmi.Utah.GraphX.LineStyle EdgeStyle {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.LineStyle res = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(this.GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result;
                if ((this.EdgeStyle_IsValid(res) == false)) {
                    object defVal = this.GetDefaultValue("EdgeStyle", out result);
                    if ((result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidValue)) {
                        res = ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(defVal));
                    }
                }
                return res;
            }
            set {
                this.baseHmiObject["EdgeStyle"] = value;
            }
        }
        
        public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue) {
            if (((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(0)))
                        && (currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)(1))))) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "True")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("Security")]
        [System.ComponentModel.Browsable(false)]
        public new bool Enabled {
            get {
                return ((bool)(this.GetIndexedValue("Enabled", typeof(bool))));
            }
            set {
                this.baseHmiObject["Enabled"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Lime")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Color FillPatternColor {
            get {
                return this.GetNearestColor((System.Drawing.Color)(this.GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color))));
            }
            set {
                this.baseHmiObject["FillPatternColor"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox))]
        [System.ComponentModel.Category("Flashing")]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(new object[] {
            ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(0))})]
        public new Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing {
            get {
                Siemens.Welrator.Hmi.Utah.GraphX.FlashingType res = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result;
                if ((this.Flashing_IsValid(res) == false)) {
                    object defVal = this.GetDefaultValue("Flashing", out result);
                    if ((result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.InvalidValue)) {
                        res = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(defVal));
                    }
                }
                return res;
            }
            set {
                this.baseHmiObject["Flashing"] = value;
            }
        }
        
        public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue) {
            if ((currentValue != ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(0)))) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "30")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        public new int Height {
            get {
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set {
                this.baseHmiObject["Height"] = value;
            }
        }
        
        public bool Height_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5000)) {
                return false;
            }
            return true;
        }
        
        public new bool IsTarnsparent {
            get {
                return ((bool)(this.GetIndexedValue("IsTarnsparent", typeof(bool))));
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter," +
            "Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi" +
            ".GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=0, MaxValue=31)]
        public new int Layer {
            get {
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set {
                this.baseHmiObject["Layer"] = value;
            }
        }
        
        public bool Layer_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 31)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        public new int Left {
            get {
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set {
                this.baseHmiObject["Left"] = value;
            }
        }
        
        public bool Left_IsValid(int currentValue) {
            if ((currentValue < -32767)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle), "Round")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox)))]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        public new Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle LineEndShapeStyle {
            get {
                return ((Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle)(this.GetIndexedValue("LineEndShapeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineEndShapeStyle))));
            }
            set {
                this.baseHmiObject["LineEndShapeStyle"] = value;
            }
        }
        
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox)))]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Point Location {
            get {
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set {
                this.baseHmiObject["Location"] = value;
            }
        }
        
        [CharacterRestriction()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Browsable(true)]
        public new string Name {
            get {
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["Name"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "25")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=0, MaxValue=2500)]
        public int RadiusHeight {
            get {
                return ((int)(this.GetIndexedValue("RadiusHeight", typeof(int))));
            }
            set {
                this.baseHmiObject["RadiusHeight"] = value;
            }
        }
        
        public bool RadiusHeight_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 2500)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "25")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=0, MaxValue=2500)]
        public int RadiusWidth {
            get {
                return ((int)(this.GetIndexedValue("RadiusWidth", typeof(int))));
            }
            set {
                this.baseHmiObject["RadiusWidth"] = value;
            }
        }
        
        public bool RadiusWidth_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 2500)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(MinValue=0, MaxValue=100)]
        public new int RelativeFillLevel {
            get {
                return ((int)(this.GetIndexedValue("RelativeFillLevel", typeof(int))));
            }
            set {
                this.baseHmiObject["RelativeFillLevel"] = value;
            }
        }
        
        public bool RelativeFillLevel_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 100)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(new object[] {
            false})]
        public new bool ShowFillLevel {
            get {
                return ((bool)(this.GetIndexedValue("ShowFillLevel", typeof(bool))));
            }
            set {
                this.baseHmiObject["ShowFillLevel"] = value;
            }
        }
        
        public bool ShowFillLevel_IsValid(bool currentValue) {
            if ((currentValue == true)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "60,30")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox)))]
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Size Size {
            get {
                return ((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set {
                this.baseHmiObject["Size"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "-1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Browsable(false)]
        [RangeAttribute(MinValue=-1, MaxValue=32767)]
        public new int TabIndex {
            get {
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set {
                this.baseHmiObject["TabIndex"] = value;
            }
        }
        
        public bool TabIndex_IsValid(int currentValue) {
            if ((currentValue < -1)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(string), "")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="InfoHelpTC_Screen02")]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Browsable(false)]
        public new string ToolTipText {
            get {
                return (this.GetIndexedValue("ToolTipText", typeof(string)) as string);
            }
            set {
                this.baseHmiObject["ToolTipText"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox))]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.Browsable(true)]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        public new int Top {
            get {
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set {
                this.baseHmiObject["Top"] = value;
            }
        }
        
        public bool Top_IsValid(int currentValue) {
            if ((currentValue < -32767)) {
                return false;
            }
            if ((currentValue > 32767)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [RangeAttribute(new object[] {
            false})]
        [System.ComponentModel.Browsable(false)]
        public new bool UseGDI {
            get {
                return ((bool)(this.GetIndexedValue("UseGDI", typeof(bool))));
            }
            set {
                this.baseHmiObject["UseGDI"] = value;
            }
        }
        
        public bool UseGDI_IsValid(bool currentValue) {
            if ((currentValue == true)) {
                return false;
            }
            return true;
        }
        
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor," +
            "Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes((Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | 
            Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Lightbox))]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Browsable(false)]
        public new bool Visible {
            get {
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set {
                this.baseHmiObject["Visible"] = value;
            }
        }
        
        [System.ComponentModel.DefaultValue(typeof(int), "60")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.None)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [RangeAttribute(MinValue=0, MaxValue=5000)]
        public new int Width {
            get {
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set {
                this.baseHmiObject["Width"] = value;
            }
        }
        
        public bool Width_IsValid(int currentValue) {
            if ((currentValue < 0)) {
                return false;
            }
            if ((currentValue > 5000)) {
                return false;
            }
            return true;
        }
    }
}
