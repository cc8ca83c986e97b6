namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;
    using Siemens.Welrator.Hwcn;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Utils;
    using Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization;
    using Siemens.Welrator.Hmi.Utah.Common.Base.StandardAttributes;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.Element;
    using Siemens.Welrator.Hmi.Utah.Common.Element.ObjectLookup;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Apl.ScreenInformation;
    using Siemens.Welrator.Hmi.Utah.Apl.ComputerData;
    using System.ComponentModel.Design;
    
    #region DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeEntry
    /// <summary>
    /// Device Implementation of HmiRecipeEntry
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [NonReusableAttribute()]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeEntry : DeviceProxy
    {
        private Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry baseHmiObject;

        /// <summary>
        /// C'tor of DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeEntry
        /// </summary>
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeEntry(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry BaseHmiObject) : 
                base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// BaseHmiObject
        /// </summary>
        public override IHmiObject BaseHmiObject 
        {
            get 
            { 
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry);
            }
        }

        /// <summary>
        /// CreateProxy
        /// </summary>
        /// <param name="hmiObject">hmiObject</param>
        /// <returns>CreateProxy</returns>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeEntry((Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry)hmiObject);
        }

        private static bool IsNotRegistered = true;
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>type</returns>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry", "Siemens.Welrator.Hmi.Recipe.Managers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeEntry");
        }

        /// <summary>
        /// Get the Hashtable of event resolvers to support drag&amp;drop within the element sheet for HmiRecipeEntry
        /// </summary>
        public static Hashtable ES2RT_Event
        { 
            get 
            { 
                return null; 
            } 
        }

        /// <summary>
        /// Gets the ES2RT generator assembly for HmiRecipeEntry
        /// </summary>
        public static string ES2RT_GeneratorAssembly
        {
            get
            {
                return s_ES2RT_GeneratorAssembly;
            }
        }

        private static string s_ES2RT_GeneratorAssembly = "Smart1_3";

        /// <summary>
        /// The maximum length of the display name
        /// </summary>
        public static int MaxLenOfDisplayName
        { 
            get 
            {
                return 40;
            } 
        }

        /// <summary>
        /// The maximum number of entries per recipe
        /// </summary>
        public static long MaxNrOfInstancesPerRecipe
        { 
            get 
            {
                return 8000;
            } 
        }

        /// <summary>
        /// Whether a recipe tag can be used elsewhere
        /// </summary>
        public static bool RecipeTagCanBeUsedElsewhere
        { 
            get 
            {
                return false;
            } 
        }

        /// <summary>
        /// Address
        /// </summary>
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Recipe.UIRecipeConstValueEditor, Siemens.Welrator.Hmi.Recipe.Managers.Scan.dll", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.String), "")]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("Address")]
        public System.String Address
        {
            get
            {
                return baseHmiObject.Address;
            }
        }

        /// <summary>
        /// DecimalPlaces
        /// </summary>
        [RangeAttribute(MinValue = 0, MaxValue = 16)]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI.d" +
            "ll", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("Decimal Places for the view")]
        [TypeConverter(typeof(IntegerTypeConverter))]
        public System.Int32 DecimalPlaces
        {
            get
            {
                return baseHmiObject.DecimalPlaces;
            }
            set
            {
                baseHmiObject.DecimalPlaces = value;
            }
        }
        /// <summary>
        /// Defines the valid values as a function of the current property value
        /// </summary>
        /// <param name="currentValue">current value of the given property</param>
        /// <returns>true if valid, otherwise false</returns>
        public Boolean DecimalPlaces_IsValid(Int32 currentValue)
        {
            return ((( currentValue >= 0)  
                && ( currentValue <= 16) ));
        }

        /// <summary>
        /// DefaultValue
        /// </summary>
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Recipe.UIRecipeConstValueEditor, Siemens.Welrator.Hmi.Recipe.Managers.Scan.dll", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Recipe.RecipeEntryValueTypeConverter, Siemens.Welrator.Hmi.Recipe.Manager" +
            "s.Scan.dll")]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.String), "")]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("DefaultValue")]
        public System.String DefaultValue
        {
            get
            {
                return baseHmiObject.DefaultValue;
            }
            set
            {
                baseHmiObject.DefaultValue = value;
            }
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        [PropertyAdapterAttribute("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Si"+
            "matic.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Sca"+
            "n", "", true)]
        [TextCategoryAttribute(CategoryName = "OtherTC_Recipe01")]
        [System.ComponentModel.MergableProperty(false)]
        [System.ComponentModel.CategoryAttribute("(General)")]
        [System.ComponentModel.DescriptionAttribute("DisplayName")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DisplayName
        {
            get
            {
                return baseHmiObject.DisplayName;
            }
            set
            {
                baseHmiObject.DisplayName = value;
            }
        }

        /// <summary>
        /// ElementId
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public System.Int32 ElementId
        {
            get
            {
                return baseHmiObject.ElementId;
            }
            set
            {
                baseHmiObject.ElementId = value;
            }
        }

        /// <summary>
        /// InfoText
        /// </summary>
        [PropertyAdapterAttribute("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [TextCategoryAttribute(CategoryName = "InfoHelpTC_Recipe")]
        [ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Si"+
            "matic.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Sca"+
            "n", "", true)]
        [TextObjectPropertiesAttribute(WordWrap = true)]
        [System.ComponentModel.CategoryAttribute("InfoText")]
        [System.ComponentModel.DescriptionAttribute("InfoText")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle InfoText
        {
            get
            {
                return baseHmiObject.InfoText;
            }
            set
            {
                baseHmiObject.InfoText = value;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <returns>Name</returns>
        [CharacterRestrictionAttribute((System.UInt32)128, "", new char[] {
                '\''}, "", false)]    
        public System.String Name
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name;
            }
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name = value;
            }
        }

        /// <summary>
        /// RecipeIndex
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public System.Int32 RecipeIndex
        {
            get
            {
                return baseHmiObject.RecipeIndex;
            }
            set
            {
                baseHmiObject.RecipeIndex = value;
            }
        }

        /// <summary>
        /// Tag
        /// </summary>
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Commo"+
            "n.UI", "", "UseMultiplexing=0", true, true, ValidationStyle.TagDependencies)]
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi" +
            ".Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Commo" +
            "n")]
        [System.ComponentModel.MergableProperty(false)]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("Tag")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Tag
        {
            get
            {
                return baseHmiObject.Tag;
            }
            set
            {
                baseHmiObject.Tag = value;
            }
        }

        /// <summary>
        /// TagDataType
        /// </summary>
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Recipe.UIRecipeConstValueEditor, Siemens.Welrator.Hmi.Recipe.Managers.Scan.dll", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.String), "")]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("TagDataType")]
        public System.String TagDataType
        {
            get
            {
                return baseHmiObject.TagDataType;
            }
        }

        /// <summary>
        /// TextList
        /// </summary>
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [ApplicableTypes(".TextAndGraphicLists.HmiTextList", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Si"+
            "matic.Hmi.Common.UI", "", "Visible=1 AND Active=1", true, true, ValidationStyle.TagDependencies)]
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi" +
            ".Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Commo" +
            "n")]
        [System.ComponentModel.CategoryAttribute("BaseValues")]
        [System.ComponentModel.DescriptionAttribute("TextList")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TextList
        {
            get
            {
                return baseHmiObject.TextList;
            }
            set
            {
                baseHmiObject.TextList = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Device Implementation of ReportView
    /// </summary>
    [System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.Report.ReportViewRootDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Report_ReportView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
    {
        IPropertyAccess baseHmiObject;

        /// <summary>
        /// C'tor of DeviceProxy_Siemens_Welrator_Hmi_Utah_Report_ReportView
        /// </summary>
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Report_ReportView(IPropertyAccess BaseHmiObject) : 
                base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// BaseHmiObject
        /// </summary>
        public override IHmiObject BaseHmiObject 
        {
            get 
            { 
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                baseHmiObject = (value as IPropertyAccess);
            }
        }

        /// <summary>
        /// CreateProxy
        /// </summary>
        /// <param name="hmiObject">hmiObject</param>
        /// <returns>CreateProxy</returns>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Report_ReportView((IPropertyAccess)hmiObject);
        }

        private static bool IsNotRegistered = true;
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>type</returns>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Report.ReportView", "Siemens.Welrator.Hmi.Report.Snapin.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Report.ReportView");
        }

        /// <summary>
        /// ActiveLayer
        /// </summary>
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [SupportedDynamicTypesAttribute()]
        [PropertyChangedEventAttribute()]
        [System.ComponentModel.EditorAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.Int32), "0")]
        [System.ComponentModel.CategoryAttribute("Layers")]
        public System.Int32 ActiveLayer
        {
            get
            {
                return (Int32)this.GetIndexedValue("ActiveLayer", typeof(Int32));
            }
            set
            {
                this.baseHmiObject["ActiveLayer"] = value;
            }
        }

        /// <summary>
        /// BackColor
        /// </summary>
        [System.ComponentModel.EditorAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "0xFFFFFF")]
        [System.ComponentModel.CategoryAttribute("General")]
        public new System.Drawing.Color BackColor
        {
            get
            {
                return this.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
            }
            set
            {
                this.baseHmiObject["BackColor"] = value;
            }
        }

        /// <summary>
        /// ScreenLayerCollection
        /// </summary>
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.DataBinding.ScreenLayerConverter))]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.ComponentModel.CategoryAttribute("Layers")]
        public Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection ScreenLayerCollection
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection)this.GetIndexedValue("ScreenLayerCollection", typeof(Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerCollection));
            }
            set
            {
                this.baseHmiObject["ScreenLayerCollection"] = value;
            }
        }

        /// <summary>
        /// SectionIndex
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.Int32), "0")]
        public System.Int32 SectionIndex
        {
            get
            {
                return (Int32)this.GetIndexedValue("SectionIndex", typeof(Int32));
            }
        }

        /// <summary>
        /// SectionType
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.Report.ReportSectionType), "Undefined")]
        public Siemens.Welrator.Hmi.Utah.Report.ReportSectionType SectionType
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.Report.ReportSectionType)this.GetIndexedValue("SectionType", typeof(Siemens.Welrator.Hmi.Utah.Report.ReportSectionType));
            }
        }

    }
    #region DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTAuthorization
    /// <summary>
    /// Device Implementation of HmiRTAuthorization
    /// </summary>
    
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [NoReplace()]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTAuthorization : DeviceProxy
    {
        private Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization baseHmiObject;

        /// <summary>
        /// C'tor of DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTAuthorization
        /// </summary>
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTAuthorization(Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization BaseHmiObject) : 
                base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// BaseHmiObject
        /// </summary>
        public override IHmiObject BaseHmiObject 
        {
            get 
            { 
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization);
            }
        }

        /// <summary>
        /// CreateProxy
        /// </summary>
        /// <param name="hmiObject">hmiObject</param>
        /// <returns>CreateProxy</returns>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTAuthorization((Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization)hmiObject);
        }

        private static bool IsNotRegistered = true;
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>type</returns>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization", "Siemens.Welrator.Hmi.RTSecurity.Managers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTAuthorization");
        }

        /// <summary>
        /// Indicates whether custom objects can be created
        /// </summary>
        public static bool CanCreateCustomObjects
        { 
            get 
            {
                return true;
            } 
        }

        /// <summary>
        /// Get the Hashtable of event resolvers to support drag&amp;drop within the element sheet for HmiRTAuthorization
        /// </summary>
        public static Hashtable ES2RT_Event
        { 
            get 
            { 
                return null; 
            } 
        }

        /// <summary>
        /// Gets the ES2RT generator assembly for HmiRTAuthorization
        /// </summary>
        public static string ES2RT_GeneratorAssembly
        {
            get
            {
                return s_ES2RT_GeneratorAssembly;
            }
        }

        private static string s_ES2RT_GeneratorAssembly = "Smart1_3";

        /// <summary>
        /// Get the Hashtable of non event resolvers for HmiRTAuthorization
        /// </summary>
        public static Hashtable ES2RT_NoEvent
        { 
            get 
            { 
                return null; 
            } 
        }

        /// <summary>
        /// The maximum number of objects of this type that can be created
        /// </summary>
        public static Int32 MaxNumberOfInstances
        {
            get 
            {
                return 32;
            } 
        }

        /// <summary>
        /// Contains the list of reserved Authorization that can not be created.
        /// </summary>
        public static string[] ReservedAuthorizationNames
        { 
            get 
            {
                return s_ReservedAuthorizationNames;
            } 
        }

        static private string[] s_ReservedAuthorizationNames = new string[] {
            "dat@monitor",
            "activate remote"};

        /// <summary>
        /// Name
        /// </summary>
        [System.ComponentModel.CategoryAttribute("General")]
        [CharacterRestrictionAttribute(DeadCharacters = new char[] {
                '\''}, RegularExpression = @"^[\S]+[\S\s]{0,}$")]        
        public System.String Name
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name;
            }
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name = value;
            }
        }

        /// <summary>
        /// Number
        /// </summary>
        [RangeAttribute(MinValue = 1, MaxValue = 32)]
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.U" +
            "I", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [System.ComponentModel.CategoryAttribute("General")]
        public System.Int32 Number
        {
            get
            {
                return baseHmiObject.Number;
            }
            set
            {
                baseHmiObject.Number = value;
            }
        }
        /// <summary>
        /// Defines the valid values as a function of the current property value
        /// </summary>
        /// <param name="currentValue">current value of the given property</param>
        /// <returns>true if valid, otherwise false</returns>
        public Boolean Number_IsValid(Int32 currentValue)
        {
            return ((( currentValue >= 1)  
                && ( currentValue <= 32) ));
        }

        /// <summary>
        /// ShortName
        /// </summary>
        [TextCategoryAttribute(CategoryName = "OtherTC_RTSecurity")]
        [PropertyAdapterAttribute("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Si"+
            "matic.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization."+
            "Managers.Scan", "", true)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("General")]
        [System.ComponentModel.DescriptionAttribute("ShortName of the authorization object.")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ShortName
        {
            get
            {
                return baseHmiObject.ShortName;
            }
            set
            {
                baseHmiObject.ShortName = value;
            }
        }
    }
    #endregion

    #region DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTGroup
    /// <summary>
    /// Device Implementation of HmiRTGroup
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTGroup : DeviceProxy
    {
        private Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup baseHmiObject;

        /// <summary>
        /// C'tor of DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTGroup
        /// </summary>
        /// <param name="BaseHmiObject">BaseHmiObject</param>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTGroup(Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup BaseHmiObject) : 
                base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// BaseHmiObject
        /// </summary>
        public override IHmiObject BaseHmiObject 
        {
            get 
            { 
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                baseHmiObject = (value as Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup);
            }
        }

        /// <summary>
        /// CreateProxy
        /// </summary>
        /// <param name="hmiObject">hmiObject</param>
        /// <returns>CreateProxy</returns>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTGroup((Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup)hmiObject);
        }

        private static bool IsNotRegistered = true;
        /// <summary>
        /// GetTargetType
        /// </summary>
        /// <returns>type</returns>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup", "Siemens.Welrator.Hmi.RTSecurity.Managers.Scan");
                IsNotRegistered = false;
            }
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTGroup");
        }

        /// <summary>
        /// Indicates whether custom objects can be created
        /// </summary>
        public static bool CanCreateCustomObjects
        { 
            get 
            {
                return true;
            } 
        }

        /// <summary>
        /// Get the Hashtable of event resolvers to support drag&amp;drop within the element sheet for HmiRTGroup
        /// </summary>
        public static Hashtable ES2RT_Event
        { 
            get 
            { 
                return null; 
            } 
        }

        /// <summary>
        /// Gets the ES2RT generator assembly for HmiRTGroup
        /// </summary>
        public static string ES2RT_GeneratorAssembly
        {
            get
            {
                return s_ES2RT_GeneratorAssembly;
            }
        }

        private static string s_ES2RT_GeneratorAssembly = "Smart1_3";

        /// <summary>
        /// Get the Hashtable of non event resolvers to support drag&amp;drop within the element sheet for HmiRTGroup
        /// </summary>
        public static Hashtable ES2RT_NoEvent
        { 
            get 
            { 
                return null; 
            } 
        }

        /// <summary>
        /// The maximum number of object of this type that can be created
        /// </summary>
        public static Int32 MaxNumberOfInstances
        {
            get 
            {
                return 50;
            } 
        }

        /// <summary>
        /// Contains the list of reserved groups that can not be created.
        /// </summary>
        public static string[] ReservedGroupNames
        { 
            get 
            {
                return s_ReservedGroupNames;
            } 
        }

        static private string[] s_ReservedGroupNames = new string[] {
            "administrators group"};

        /// <summary>
        /// Authorizations
        /// </summary>
        [System.ComponentModel.CategoryAttribute("General")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection Authorizations
        {
            get
            {
                return baseHmiObject.Authorizations;
            }
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        [TextCategoryAttribute(CategoryName = "OtherTC_RTSecurity")]
        [PropertyAdapterAttribute("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor,Siemens.Sim"+
            "atic.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization."+
            "Managers.Scan", "", true)]
        [System.ComponentModel.DefaultValueAttribute("")]
        [System.ComponentModel.CategoryAttribute("General")]
        [System.ComponentModel.DescriptionAttribute("Displayname of the group object.")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DisplayName
        {
            get
            {
                return baseHmiObject.DisplayName;
            }
            set
            {
                baseHmiObject.DisplayName = value;
            }
        }

        /// <summary>
        /// HasAllAuthorizations
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute((Boolean)false)]
        public System.Boolean HasAllAuthorizations  
        {
            get
            {
                return baseHmiObject.HasAllAuthorizations ;
            }
            set
            {
                baseHmiObject.HasAllAuthorizations  = value;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <returns>Name</returns>
        [CharacterRestrictionAttribute(MaxTextLength = 40, CaseSensitive_Chars = false, DeadCharacters = new char[] {
                '\''}, RegularExpression = @"^[\S]+[\S\s]{0,}$")]
        [System.ComponentModel.CategoryAttribute("General")]
        public System.String Name
        {
            get
            {
                return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name;
            }
            set
            {
                ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)(baseHmiObject)).Name = value;
            }
        }

        /// <summary>
        /// Number
        /// </summary>
        [RangeAttribute(MinValue = 1, MaxValue = 100)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.ComponentModel.CategoryAttribute("General")]
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.U" +
            "I", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(IntegerTypeConverter))]
        public System.Int32 Number
        {
            get
            {
                return baseHmiObject.Number;
            }
            set
            {
                baseHmiObject.Number = value;
            }
        }
        /// <summary>
        /// Defines the valid values as a function of the current property value
        /// </summary>
        /// <param name="currentValue">current value of the given property</param>
        /// <returns>true if valid, otherwise false</returns>
        public Boolean Number_IsValid(Int32 currentValue)
        {
            return ((( currentValue >= 1)  
                && ( currentValue <= 100) ));
        }

        /// <summary>
        /// PasswordAging
        /// </summary>
        [System.ComponentModel.EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.H"+
            "mi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.CategoryAttribute("General")]
        [System.ComponentModel.DescriptionAttribute("PasswordAging of the group object")]
        public System.Boolean PasswordAging
        {
            get
            {
                return baseHmiObject.PasswordAging;
            }
            set
            {
                baseHmiObject.PasswordAging = value;
            }
        }

        /// <summary>
        /// Users
        /// </summary>
        [System.ComponentModel.CategoryAttribute("General")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection Users
        {
            get
            {
                return baseHmiObject.Users;
            }
        }
    }
    #endregion
}
