/*
 * Presents a screen template object to the designer as a proxy whose properties are read through
 * the base class's GetIndexedValue and written straight into the wrapped object's string indexer.
 * The same object is held twice: the base receives it cast to HmiScreen, and a private field keeps
 * it as IPropertyAccess for writes, with the BaseHmiObject setter keeping both in step. Static
 * members register the target type name with TypeResolver once and report per-screen limits, some
 * fixed here and some taken from GraphX.Template. Attributes on each property choose its editor,
 * converter, default and grid category.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Events;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.DataBinding;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;
using Siemens.Welrator.Hmi.Utah.GraphX.ItemComplexTypes;
using Siemens.Welrator.Hmi.Utah.GraphX.ItemComplexTypes.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	[ToolboxItemFilter("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView", ToolboxItemFilterType.Allow)]
	[Designer(typeof(ScreenViewRootDesigner), typeof(IRootDesigner))]
	[TypeConverter(typeof(LocalizableTypeConverter))]
	[DesignerCategory("None")]
	[ScriptEventGroup("SCREEN")]
	[ColorPropertyNames(Pipette_BackColor = "BackColor")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Template : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
	{
		/// <summary>
		/// Same object as the base proxy's BaseHmiObject, typed for indexer writes; every property
		/// setter writes through it.
		/// </summary>
		private IPropertyAccess baseHmiObject;


		/// <summary>
		/// The cast to HmiScreen runs before the field is set, so an object that is not an
		/// HmiScreen throws InvalidCastException and no proxy is built.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Template(IPropertyAccess BaseHmiObject) : base((HmiScreen)BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				base.BaseHmiObject = value;
				// The as cast leaves the field null when the new object lacks IPropertyAccess
				// while the base still holds it, so the property setters then fail on the null
				// field.
				this.baseHmiObject = value as IPropertyAccess;
			}
		}

		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Template((IPropertyAccess)hmiObject);
		}

		public static Type GetTargetType()
		{
			// The flag is static, so registration runs only on the first call in the application
			// domain and later calls just resolve the registered name.
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Template.IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Template", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Template.IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Template");
		}

		public static int MaxNrOfArrayIndexerPerScreen
		{
			get
			{
				// Fixed limits (100 indexers, 50 multiplex tags) live here, while the item and tag
				// limits defer to GraphX.Template.
				return 100;
			}
		}

		public static int MaxNrOfItemsPerScreen
		{
			get
			{
				return GraphX.Template.MaxNrOfItemsPerScreen;
			}
		}

		public static int MaxNrOfMultiplexTagsPerScreen
		{
			get
			{
				return 50;
			}
		}

		public static int MaxNrOfTagsPerScreen
		{
			get
			{
				return GraphX.Template.MaxNrOfTagsPerScreen;
			}
		}

		public static bool SupportActiveXControls
		{
			get
			{
				return GraphX.Template.SupportActiveXControls;
			}
		}

		[Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
		[RangeAttribute(MinValue=0, MaxValue=31)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(int), "0")]
		[Category("Layers")]
		[SupportedDynamicTypes]
		[Browsable(true)]
		public int ActiveLayer
		{
			get
			{
				// If the returned object is not a boxed int, the unboxing cast throws
				// InvalidCastException.
				return (int)this.GetIndexedValue("ActiveLayer", typeof(int));
			}
			set
			{
				this.baseHmiObject["ActiveLayer"] = value;
			}
		}

		/// <summary>
		/// Accepts 0 to 31 inclusive, the same range as the Range attribute: 0 and 31 pass, -1 and
		/// 32 fail. The ActiveLayer setter does not call this check itself.
		/// </summary>
		public bool ActiveLayer_IsValid(int currentValue)
		{
			return currentValue >= 0 && !(currentValue > 31);
		}

		[DefaultValue(typeof(Color), "0xF0F0F0")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Category("General")]
		[SupportedDynamicTypes]
		[Browsable(true)]
		public Color BackColor
		{
			get
			{
				// The stored colour is passed through the base class's GetNearestColor rather than
				// returned as stored; GridColor does the same.
				return base.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color)));
			}
			set
			{
				this.baseHmiObject["BackColor"] = value;
			}
		}

		[DefaultValue(typeof(Color), "0x000000")]
		[Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[Category("General")]
		[SupportedDynamicTypes]
		[Browsable(true)]
		public Color GridColor
		{
			get
			{
				return base.GetNearestColor((Color)this.GetIndexedValue("GridColor", typeof(Color)));
			}
			set
			{
				this.baseHmiObject["GridColor"] = value;
			}
		}

		[Category("General")]
		[CharacterRestriction]
		[MergableProperty(false)]
		[SupportedDynamicTypes]
		[Browsable(true)]
		public string Name
		{
			get
			{
				// The as cast gives null instead of throwing when the stored value is missing or
				// not a string.
				return this.GetIndexedValue("Name", typeof(string)) as string;
			}
			set
			{
				this.baseHmiObject["Name"] = value;
			}
		}

		[SupportedDynamicTypes]
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerDropDownEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(UITypeEditor))]
		[PropertyChangedEvent]
		[TypeConverter(typeof(ScreenLayerConverter))]
		[Category("Layers")]
		[Browsable(true)]
		public ScreenLayerCollection ScreenLayerCollection
		{
			get
			{
				return (ScreenLayerCollection)this.GetIndexedValue("ScreenLayerCollection", typeof(ScreenLayerCollection));
			}
			set
			{
				this.baseHmiObject["ScreenLayerCollection"] = value;
			}
		}

		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
		[DefaultValue(typeof(bool), "true")]
		[Category("General")]
		[Browsable(true)]
		public bool SetTabOrderInFront
		{
			get
			{
				return (bool)this.GetIndexedValue("SetTabOrderInFront", typeof(bool));
			}
			set
			{
				this.baseHmiObject["SetTabOrderInFront"] = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid, defaulting to 320 by 240.
		/// </summary>
		[DefaultValue(typeof(Size), "320,240")]
		[SupportedDynamicTypes]
		[Browsable(false)]
		public Size Size
		{
			get
			{
				return (Size)this.GetIndexedValue("Size", typeof(Size));
			}
			set
			{
				this.baseHmiObject["Size"] = value;
			}
		}

		[Browsable(false)]
		[DefaultValue(typeof(bool), "true")]
		[Category("General")]
		[SupportedDynamicTypes(SupportedDynamicTypes.AlwaysAllow)]
		public bool Visible
		{
			get
			{
				return (bool)this.GetIndexedValue("Visible", typeof(bool));
			}
			set
			{
				this.baseHmiObject["Visible"] = value;
			}
		}

		private static bool IsNotRegistered = true;
	}
}
