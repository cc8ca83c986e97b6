/*
 * Sets length, line and character rules for text categories through attributes on classes that are
 * empty or nearly empty, and wraps editor objects in proxy classes: a screen, a screen-module
 * editor view, a recipe and a recipe data record. Each proxy keeps the wrapped object in a typed
 * private field that the constructor and the BaseHmiObject setter keep in step with the base
 * reference. The screen, recipe and recipe-data proxies pass instance properties straight to that
 * object. The editor-view proxy reads through GetIndexedValue and writes through the wrapped
 * object's string indexer. GetTargetType registers a type name once per class and then resolves
 * that name on every call.
 */
using RangeAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute;
using System;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	

	/// <summary>
	/// The restriction attribute is this class's only content: texts of this category may be up to
	/// 320 in length and may span several lines.
	/// </summary>
	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = true)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_OtherTC_TextList
	{

	}

	/// <summary>
	/// Texts of this category must be 1 to 50 in length, stay on one line and use the two combined
	/// character sets, and the attribute names a word list file. The pattern requires a letter
	/// first and then only letters, digits or underscores, so "Batch_1" passes while "1Batch" and
	/// "Batch-1" fail.
	/// </summary>
	[HmiTextCharacterRestriction(AllowedCharacterSets = CharacterSets.CsCharacterSet|CharacterSets.TagCharacterSet, DeadWords_Filename = "AdvancedRecipeReservedWords.csv", RegularExpression = "^[a-zA-Z]{1}[a-zA-Z_0-9]*$", MinTextLength = 1, MaxTextLength = 50, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_OtherTC_UserArchive
	{

	}

	/// <summary>
	/// Besides its single-line limit of 320, this category carries static formatting values that
	/// are fixed at empty or false.
	/// </summary>
	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC
	{
		/// <summary>
		/// Both backing strings start empty and nothing in this class assigns them, so FieldInfos
		/// and FontStyles always return an empty string.
		/// </summary>
		private static System.String s_FieldInfos = "";
		private static System.String s_FontStyles = "";

		public static System.String FieldInfos { get { return s_FieldInfos; } }
		public static System.String FontStyles { get { return s_FontStyles; } }

		public static bool IsFormatted { get { return false; } }

		public static bool IsCapitalLetters { get { return false; } }

	}

	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = true)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_ForeignControl
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = true)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen01
	{

	}

	/// <summary>
	/// The screen categories differ only in their limits. This one allows 64 on one line, 04 allows
	/// 2048 and 08 allows only 20.
	/// </summary>
	[HmiTextCharacterRestriction(MaxTextLength = 64, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen02
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 255, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen03
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 2048, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen04
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen05
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen06
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 128, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen07
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 20, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen08
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 260, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen09
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 0, IsMultiline = false)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_Screen10
	{

	}

	[HmiTextCharacterRestriction(MaxTextLength = 320, IsMultiline = true)]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Globalization_ScreenTC_TextFieldText
	{

	}

	/// <summary>
	/// DefaultMember("Item") names Item as the default member for reflection-based callers of this
	/// proxy.
	/// </summary>
	[DefaultMember("Item")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen : DeviceProxyIPropertyTable
	{
		/// <summary>
		/// This is a private static latch for GetTargetType, so each proxy class has its own copy.
		/// Registering the screen type therefore does not register the derived editor-view type, or
		/// the reverse.
		/// </summary>
		private static System.Boolean IsNotRegistered = true;

		private static System.String s_DisableItemsOnDevice = "";
		private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";

		/// <summary>
		/// This typed view of the wrapped screen must match base.BaseHmiObject, which is why both
		/// the constructor and the BaseHmiObject setter assign it.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen baseHmiObject;
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen(Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen BaseHmiObject): base(BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override Common.Base.IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}

			// Because of the as cast, a value that is not an HmiScreen is still stored in the base
			// but leaves this field null. After that, every forwarding property below throws
			// NullReferenceException.
			set
			{
				base.BaseHmiObject = value;
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen;
			}
		}

		/// <summary>
		/// Builds a new proxy of the same kind around another object. The direct cast throws
		/// InvalidCastException when the object is not an HmiScreen, unlike the setter above, which
		/// accepts it.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(Common.Base.IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)hmiObject);
		}

		/// <summary>
		/// On the first call it registers the type name with its paired second name and clears the
		/// latch, so later calls skip registration. Resolve runs on every call, and its result is
		/// returned as is.
		/// </summary>
		public static System.Type GetTargetType()
		{
			if(IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
				IsNotRegistered = false;
			}

			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen");
		}


		public static System.String DisableItemsOnDevice { get { return s_DisableItemsOnDevice; } }

		/// <summary>
		/// This always returns null, so callers must check for null before using the table.
		/// </summary>
		public static System.Collections.Hashtable ES2RT_Event { get { return null; } }

		public static System.String ES2RT_GeneratorAssembly { get { return s_ES2RT_GeneratorAssembly; } }

		/// <summary>
		/// These handle and list properties are hidden from property grids by Browsable(false), and
		/// each is a read-only pass-through to the wrapped screen.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetFirstItem { get { return this.baseHmiObject.ES2RTGetFirstItem; } }

		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		public System.Collections.ArrayList ES2RTGetFirstItems { get { return this.baseHmiObject.ES2RTGetFirstItems; } }

		[System.Obsolete]
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		public System.Collections.ArrayList ES2RTLayerBlob { get { return this.baseHmiObject.ES2RTLayerBlob; } }

		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.ArrayList ES2RTSoftkeys { get { return this.baseHmiObject.ES2RTSoftkeys; } }

		public System.Boolean HasOverview { get { return this.baseHmiObject.HasOverview; } }

		/// <summary>
		/// The setter writes straight to the wrapped screen, with no check at this level.
		/// </summary>
		public System.String HmiSubType { get { return this.baseHmiObject.HmiSubType;} set {this.baseHmiObject.HmiSubType = value;}}

		public System.Collections.ICollection Names { get { return this.baseHmiObject.Names; } }

		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer { get { return this.baseHmiObject.RDPContainer; } }

		/// <summary>
		/// DefaultValue lets a property grid treat true as the unchanged state for reset and
		/// display. The actual value still comes from the wrapped screen.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(typeof(System.Boolean),"true")]
		public System.Boolean UpdateScreen { get { return this.baseHmiObject.UpdateScreen;} set {this.baseHmiObject.UpdateScreen = value;}}

	}

	/// <summary>
	/// Proxy for the screen-module editor view. Because it inherits the screen proxy, the wrapped
	/// object must be both an HmiScreen and an IPropertyAccess. The Designer attribute links the
	/// named root designer to this type.
	/// </summary>
	[System.ComponentModel.Designer(typeof(Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorRootDesigner),typeof(System.ComponentModel.Design.IRootDesigner))]
	[System.ComponentModel.DesignerCategory("None")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
	{
		/// <summary>
		/// This latch is separate from the base class's and guards only the editor-view type name.
		/// </summary>
		private static System.Boolean IsNotRegistered = true;

		/// <summary>
		/// This private field is not the base class's field of the same name. It holds the same
		/// object seen through IPropertyAccess, and the setters below use its string indexer.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;
		/// <summary>
		/// The cast in the base call throws InvalidCastException before this body runs when the
		/// object is not an HmiScreen, so an IPropertyAccess alone is not enough.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject): base((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen)BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override Common.Base.IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}

			// base.BaseHmiObject reaches the screen proxy's setter, which updates the base
			// reference and its HmiScreen field, and then this class updates its own field. A
			// value that is not an IPropertyAccess leaves this field null, and the property
			// setters below then throw.
			set
			{
				base.BaseHmiObject = value;
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
			}
		}

		/// <summary>
		/// This casts to IPropertyAccess, and the constructor then casts to HmiScreen, so the
		/// object must satisfy both casts or InvalidCastException is thrown.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(Common.Base.IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Modules_ScreenModules_Design_ScreenModuleEditorView((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			if(IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView", "Siemens.Welrator.Hmi.ScreenModules.Snapins.Scan");
				IsNotRegistered = false;
			}

			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design.ScreenModuleEditorView");
		}


		/// <summary>
		/// Each getter passes a property name and an expected type to GetIndexedValue, and each
		/// setter writes through the indexer under the same name string, so a rename must change
		/// both strings. The unboxing casts throw if GetIndexedValue returns null, while the string
		/// getters below use as and return null instead.
		/// </summary>
		public System.Drawing.Point CurrentCreatePosition { get { return (System.Drawing.Point)(this.GetIndexedValue("CurrentCreatePosition", typeof(System.Drawing.Point))); }}

		/// <summary>
		/// RefreshProperties.All makes a property grid re-query all properties after this one
		/// changes.
		/// </summary>
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.Category("UTAH_Layout")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
		public System.Boolean FitToLargest { get { return (System.Boolean)(this.GetIndexedValue("FitToLargest", typeof(System.Boolean))); } set { this.baseHmiObject["FitToLargest"] = value; } }

		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Int32 HeightScreen { get { return (System.Int32)(this.GetIndexedValue("HeightScreen", typeof(System.Int32))); } set { this.baseHmiObject["HeightScreen"] = value; } }

		public System.Boolean IgnoreLayerVisibility { get { return (System.Boolean)(this.GetIndexedValue("IgnoreLayerVisibility", typeof(System.Boolean))); } set { this.baseHmiObject["IgnoreLayerVisibility"] = value; } }

		/// <summary>
		/// There is no setter, so this flag can only be read through the proxy.
		/// </summary>
		public System.Boolean InHardRefresh { get { return (System.Boolean)(this.GetIndexedValue("InHardRefresh", typeof(System.Boolean))); } }

		public System.Drawing.Size Size { get { return (System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))); } set { this.baseHmiObject["Size"] = value; } }
		
		/// <summary>
		/// SmtDeviceFamily is read-only and SmtName can be written. Both return null instead of
		/// throwing when the looked-up value is not a string.
		/// </summary>
		[System.ComponentModel.Category("UTAH_Misc")]
		public System.String SmtDeviceFamily { get { return this.GetIndexedValue("SmtDeviceFamily", typeof(System.String)) as System.String; }}

		[System.ComponentModel.Category("UTAH_Misc")]
		public System.String SmtName { get { return this.GetIndexedValue("SmtName", typeof(System.String)) as System.String; } set { this.baseHmiObject["SmtName"] = value; } }
		
		[System.ComponentModel.Category("UTAH_Layout")]
		public System.Int32 WidthScreen { get { return (System.Int32)(this.GetIndexedValue("WidthScreen", typeof(System.Int32))); } set { this.baseHmiObject["WidthScreen"] = value; } }

		public new event System.EventHandler AfterHardRefresh
		{
			add
			{
			}
			remove
			{
			}
		}



	}

	/// <summary>
	/// Proxy for a recipe. It derives from DeviceProxy instead of the property-table base and uses
	/// LocalizableTypeConverter as its type converter.
	/// </summary>
	[DefaultMember("Item")]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipe : DeviceProxy
	{
		/// <summary>
		/// This latch guards registration of the recipe type name only.
		/// </summary>
		private static System.Boolean IsNotRegistered = true;

		private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";
		/// <summary>
		/// A one-element array holding an empty string. PathValue returns this same instance each
		/// time, so a caller that writes into it changes what every later reader sees.
		/// </summary>
		private static System.String[] s_PathValue = new System.String[]{""};

		/// <summary>
		/// This typed view is kept in step with the base reference by the constructor and the
		/// BaseHmiObject setter.
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe baseHmiObject;
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipe(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe BaseHmiObject): base(BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override Common.Base.IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}

			// As in the other proxies, a value that is not an HmiRecipe leaves the typed field
			// null, and the forwarding properties then throw NullReferenceException.
			set
			{
				base.BaseHmiObject = value;
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe;
			}
		}

		public override IHmiDeviceProxy CreateProxy(Common.Base.IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipe((Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			if(IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe", "Siemens.Welrator.Hmi.Recipe.Managers.Scan");
				IsNotRegistered = false;
			}

			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe");
		}


		public static System.Collections.Hashtable ES2RT_Event { get { return null; } }

		public static System.String ES2RT_GeneratorAssembly { get { return s_ES2RT_GeneratorAssembly; } }

		/// <summary>
		/// These static limits are read from the recipe type's static members and cast to the
		/// Int32, Int64 or String types declared here.
		/// </summary>
		public static System.Int32 MaxLenOfDisplayName { get { return (System.Int32)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe.MaxLenOfDisplayName); } }

		public static System.Int64 MaxNrOfInstances { get { return (System.Int64)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe.MaxNrOfInstances); } }

		public static System.Int32 MaxRecipeNumber { get { return (System.Int32)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe.MaxRecipeNumber); } }

		public static System.String[] PathValue { get { return s_PathValue; } }

		public static System.String StoreMethod { get { return (System.String)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipe.StoreMethod); } }

		/// <summary>
		/// The attributes tie Connection to connection-type objects through an object picker, with
		/// a validation style that combines library and workspace existence. The handle itself is
		/// stored on the wrapped recipe.
		/// </summary>
		[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Communication.HmiConnection", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "", "Visible=1", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ExistingInLibraries | Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ExistingInWorkspace , "", Siemens.Welrator.Hmi.Utah.Common.Base.ObjectPickerInfo.Any)]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Transfer")]
		[System.ComponentModel.Description("Synchronisation with")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Connection { get { return this.baseHmiObject.Connection; } set {this.baseHmiObject.Connection = value;}}

		public System.Int32 DataLen { get { return this.baseHmiObject.DataLen;} set {this.baseHmiObject.DataLen = value;}}

		/// <summary>
		/// DisplayName is a text handle whose adapter and editor attributes route it through text
		/// handling. Its text category, OtherTC_Recipe02, differs from the OtherTC_Recipe01 used by
		/// the recipe-data DisplayName.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "OtherTC_Recipe02")]
		[System.ComponentModel.MergableProperty(false)]
		[System.ComponentModel.Category("(General)")]
		[System.ComponentModel.Description("DisplayName")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DisplayName { get { return this.baseHmiObject.DisplayName; } set {this.baseHmiObject.DisplayName = value;}}

		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection Elements { get { return this.baseHmiObject.Elements; } }

		public System.Int32 EntryChangedCount { get { return this.baseHmiObject.EntryChangedCount; } }

		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "InfoHelpTC_Recipe")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextObjectProperties(WordWrap = true)]
		[System.ComponentModel.Category("InfoText")]
		[System.ComponentModel.Description("InfoText")] public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle InfoText { get { return this.baseHmiObject.InfoText; } set {this.baseHmiObject.InfoText = value;}}

		/// <summary>
		/// Name reaches the wrapped recipe through a cast to HmiObject, which throws
		/// InvalidCastException if the recipe does not derive from it. The character array here
		/// lists ten characters, while the recipe-data Name lists only the single quote.
		/// </summary>
		[CharacterRestriction(128, "", new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|','\'' }, "", false)]
		public System.String Name { get {return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)baseHmiObject).Name;} set {((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)baseHmiObject).Name = value;}}

		/// <summary>
		/// The Range attribute and Number_IsValid both encode 1 to 999 and must change together.
		/// DefaultValue 1 sits at the lower end of that range.
		/// </summary>
		[Range(MinValue=1, MaxValue=999)]
		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.MergableProperty(false)]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI.dll", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("Number")]
		public System.Int32 Number { get { return this.baseHmiObject.Number;} set {this.baseHmiObject.Number = value;}}

		/// <summary>
		/// The bounds are inclusive: 1 and 999 are valid, and 0 and 1000 are not. The Number setter
		/// above forwards the value without calling this method.
		/// </summary>
		public System.Boolean Number_IsValid(System.Int32 currentValue) { return (currentValue >= 1) && (currentValue <= 999); }

		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection Records { get { return this.baseHmiObject.Records; } }

		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("Transfer")]
		[System.ComponentModel.Description("Syncronisation")]
		public System.Boolean SyncTransfer { get { return this.baseHmiObject.SyncTransfer;} set {this.baseHmiObject.SyncTransfer = value;}}

		public System.Collections.Hashtable UsedTags { get { return this.baseHmiObject.UsedTags; } }

		[System.ComponentModel.Category("(General)")]
		[System.ComponentModel.Description("Version")] public System.String Version { get { return this.baseHmiObject.Version;} set {this.baseHmiObject.Version = value;}}

	}

	/// <summary>
	/// Proxy for one recipe data record. It follows the recipe proxy's pattern but also carries
	/// NonReusable, and here DataLen is static instead of a per-instance property.
	/// </summary>
	[Siemens.Welrator.Hmi.Utah.Common.Base.NonReusable]
	[DefaultMember("Item")]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeData : DeviceProxy
	{
		/// <summary>
		/// This latch is separate from the recipe proxy's even though both register against the
		/// same second name.
		/// </summary>
		private static System.Boolean IsNotRegistered = true;

		private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";

		private Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData baseHmiObject;
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeData(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData BaseHmiObject): base(BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override Common.Base.IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}

			set
			{
				base.BaseHmiObject = value;
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData;
			}
		}

		public override IHmiDeviceProxy CreateProxy(Common.Base.IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Recipe_HmiRecipeData((Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			if(IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData", "Siemens.Welrator.Hmi.Recipe.Managers.Scan");
				IsNotRegistered = false;
			}

			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData");
		}


		/// <summary>
		/// Read from a static member of the data type itself, whereas the recipe proxy's DataLen
		/// reads and writes the wrapped recipe instance.
		/// </summary>
		public static System.Int32 DataLen { get { return (System.Int32)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData.DataLen); } }

		public static System.Collections.Hashtable ES2RT_Event { get { return null; } }

		public static System.String ES2RT_GeneratorAssembly { get { return s_ES2RT_GeneratorAssembly; } }

		public static System.Int32 MaxLenOfDisplayName { get { return (System.Int32)(Siemens.Welrator.Hmi.Utah.Recipe.HmiRecipeData.MaxLenOfDisplayName); } }

		[System.ComponentModel.MergableProperty(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Globalization.HmiText", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", "", true)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "OtherTC_Recipe01")]
		[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
		[System.ComponentModel.Category("(General)")]
		[System.ComponentModel.Description("DisplayName")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DisplayName { get { return this.baseHmiObject.DisplayName; } set {this.baseHmiObject.DisplayName = value;}}

		public System.String Entries { get { return this.baseHmiObject.Entries; } }

		/// <summary>
		/// The whole table is read or replaced, and the setter hands the new table straight to the
		/// wrapped record.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned]
		[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Recipe.RecipeDataValueTypeConverter, Siemens.Welrator.Hmi.Recipe.Managers.Scan.dll")]
		public System.Collections.Hashtable EntryHashtable { get { return this.baseHmiObject.EntryHashtable;} set {this.baseHmiObject.EntryHashtable = value;}}

		/// <summary>
		/// Same HmiObject cast requirement as the recipe Name, with a character array that holds
		/// only the single quote.
		/// </summary>
		[CharacterRestriction(128, "", new char[] { '\'' }, "", false)]
		public System.String Name { get {return ((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)baseHmiObject).Name;} set {((Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject)baseHmiObject).Name = value;}}

		/// <summary>
		/// This range of 1 to 65535 must match Number_IsValid below, or the spin editor and the
		/// check will disagree.
		/// </summary>
		[Range(MinValue=1, MaxValue=65535)]
		[System.ComponentModel.MergableProperty(false)]
		[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
		[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI.dll", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Category("General")]
		[System.ComponentModel.Description("Number")]
		public System.Int32 Number { get { return this.baseHmiObject.Number;} set {this.baseHmiObject.Number = value;}}

		/// <summary>
		/// The bounds are inclusive: 65535 is accepted, and 0 and 65536 are rejected.
		/// </summary>
		public System.Boolean Number_IsValid(System.Int32 currentValue) { return (currentValue >= 1) && (currentValue <= 65535); }
	}
}
