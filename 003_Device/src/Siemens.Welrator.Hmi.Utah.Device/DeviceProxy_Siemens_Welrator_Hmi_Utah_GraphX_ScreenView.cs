namespace Siemens.Welrator.Hmi.Utah.Device
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.Resources;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.GraphX;
  using Siemens.Welrator.Hmi.Utah.GraphX.DataBinding;
  using Siemens.Welrator.Hmi.Utah.Common.Localize;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
  using Siemens.Welrator.Hmi.Utah.Common.ConvertLibrary;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeConverterLibrary;
  using Siemens.Welrator.Hmi.Utah.GraphX.Design;

  /// <summary>
  /// Class is the proxy for handling properties and events for ScreenView hmi object. 
  /// </summary>
  [DesignerCategory("None")]
  [TypeConverter(typeof(LocalizableTypeConverter))]
  [ToolboxItemFilter("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemView", ToolboxItemFilterType.Allow)]
  [Designer(typeof(ScreenViewRootDesigner), typeof(IRootDesigner))]
  [ColorPropertyNames(Pipette_BackColor = "BackColor")]
  [ScriptEventGroup("SCREEN.SMART")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen
  {
    /// <summary>
    /// This member holds the handle of the underlying  ScreenView device object.
    ///</summary>
    private IPropertyAccess baseHmiObject;

    /// <summary>
    /// Constructor to set the ScreenView of type ScreenView 
    /// to the proxy of type DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView
    /// </summary>
    /// <param name="BaseHmiObject">ScreenView</param>
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView(IPropertyAccess BaseHmiObject)
      : base((HmiScreen)BaseHmiObject)
    {
      // The same object reaches the base as HmiScreen and is kept here as IPropertyAccess, because
      // every setter below writes through its string indexer. If the object is not an HmiScreen,
      // the cast in the base call throws InvalidCastException before this line runs.
      this.baseHmiObject = BaseHmiObject;
    }

    /// <summary>
    /// Gets or sets the underlying ScreenView object.
    /// </summary>
    [ReadOnly(true)]
    public override IHmiObject BaseHmiObject
    {
      get
      {
        return base.BaseHmiObject;
      }
      set
      {
        // The base is set first so that the base getter and this field refer to the same object.
        // The setters write through the field, while the getters read through base members.
        base.BaseHmiObject = value;
        // The "as" cast leaves the field null when the new value does not implement
        // IPropertyAccess. The base still takes the value in that case.
        this.baseHmiObject = value as IPropertyAccess;
      }

    }

    /// <summary>
    /// Function to create a DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView
    /// With Base device object as hmiObject
    /// </summary>
    /// <param name="hmiObject">The device object for which the proxy to be created. Here it is the UTAH device object ScreenView</param>
    /// <returns>DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView</returns>
    public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
    {
      // Each call builds a new proxy instead of re-pointing this one. The direct cast throws
      // InvalidCastException for an object without IPropertyAccess, and the constructor also
      // requires an HmiScreen.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_ScreenView((IPropertyAccess)hmiObject);
    }

    /// <summary>
    /// This method resolves and returns the type of the underlying device object.
    /// 
    /// </summary>
    /// <returns>Type of underlying device object.</returns>
    public static new Type GetTargetType()
    {
      // Registration happens on the first call only. The flag is static, so one registration
      // serves every instance of this proxy.
      if (IsNotRegistered)
      {
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.ScreenView", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
        // The flag is cleared only after RegisterType returns. If registration throws, the flag
        // stays set and the next call tries again.
        IsNotRegistered = false;
      }

      // This key must match the first argument of the registration above, so change both together.
      // Because the method is declared "new", a call through the base type name runs the base's
      // GetTargetType instead.
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.ScreenView");
    }

    /// <summary>
    /// Get maximum number of HmiArrayIndexer allowed.
    ///
    /// </summary>
    /// <value>Returns the allowed number of HmiArrayIndexers</value>
    public static int MaxNrOfArrayIndexerPerScreen
    {
      get
      {
        // These limits are fixed constants and are not read from the underlying object, so a
        // change here applies to every screen proxy.
        return 100;
      }
    }

    /// <summary>
    /// Get maximum number of Item's allowed.
    ///
    /// </summary>
    /// <value>Returns the allowed number of Items</value>
    public static int MaxNrOfItemsPerScreen
    {
      get
      {
        return 200;
      }
    }

    /// <summary>
    /// Get maximum number of HmiMultiplexTag allowed.
    ///
    /// </summary>
    /// <value>Returns the allowed number of HmiMultiplexTags</value>
    public static int MaxNrOfMultiplexTagsPerScreen
    {
      get
      {
        return 50;
      }
    }

    /// <summary>
    /// Get maximum number of HmiTag allowed.
    ///
    /// </summary>
    /// <value>Returns the allowed number of HmiTags</value>
    public static int MaxNrOfTagsPerScreen
    {
      get
      {
        return 50;
      }
    }

    /// <summary>
    /// Indicating whether underlying Device supports Active-X controls.
    ///
    /// </summary>
    /// <value>Returns true if device supports Active-X control, otherwise false.</value>
    public static bool SupportActiveXControls
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Indicates the index of the layer on which objects are configured or moved. .
    /// </summary>	
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Browsable(true)]
    [Category("Layers")]
    [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue(0)]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Range(MinValue = 0, MaxValue = 31)]
    public int ActiveLayer
    {
      get
      {
        // Value-type getters unbox with a direct cast. If GetIndexedValue returns null or a value
        // of another type, the getter throws instead of returning a default.
        return (int)this.GetIndexedValue("ActiveLayer", typeof(int));
      }
      set
      {
        // The indexer key must stay equal to the name the getter reads. If they differ, the setter
        // writes one slot and the getter reads another.
        this.baseHmiObject["ActiveLayer"] = value;
      }
    }

    /// <summary>
    /// Returns true, if the value lies within the allowed range. Otherwise returns false.
    /// </summary>
    /// <param name="currentValue">ActiveLayer</param>
    /// <returns>Returns true, if the value is valid otherwise false.</returns>
    public bool ActiveLayer_IsValid(int currentValue)
    {
      // This check mirrors the Range attribute on ActiveLayer (0 to 31, so 32 layers), and both
      // must change together. For example, 0 and 31 pass, while -1 and 32 fail. The setter does
      // not call this check and stores any int.
      bool retValue = currentValue >= 0 && currentValue <= 31;
      return retValue;
    }



    /// <summary>
    /// Holds reference to the HmiAuthorization handle of the ScreenView object.
    /// </summary>	
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Category("Authorization")]
    [Browsable(false)]
    [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
    public HmiObjectHandle Authorization
    {
      get
      {
        // Reference-type getters use "as", so a stored value of another type comes back as null
        // rather than throwing.
        return this.GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject["Authorization"] = value;
      }
    }



    /// <summary>
    /// Indicates the background color of the ScreenView.
    /// </summary>	
    [DefaultValue(typeof(System.Drawing.Color), "0xF0F0F0")]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Category("General")]
    [Browsable(true)]
    [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    public new Color BackColor
    {
      get
      {
        // The read passes through GetNearestColor, but the setter stores the color exactly as
        // given.
        return base.GetNearestColor((Color)this.GetIndexedValue("BackColor", typeof(Color)));
      }
      set
      {
        this.baseHmiObject["BackColor"] = value;
      }
    }



    /// <summary>
    /// Indicates the fill color of the background area.
    /// </summary>	
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Category("UTAH_Appearance")]
    [Browsable(false)]
    [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    public Color BackFillColor
    {
      get
      {
        // As with BackColor, only the read passes through GetNearestColor.
        return base.GetNearestColor((Color)this.GetIndexedValue("BackFillColor", typeof(Color)));
      }
      set
      {
        this.baseHmiObject["BackFillColor"] = value;
      }
    }



    /// <summary>
    /// Indicates the fill pattern in the background area.
    /// </summary>	
    [DefaultValue(typeof(FillStyle), "Solid")]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Category("UTAH_Appearance")]
    [Browsable(false)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Editor(typeof(UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public FillStyle BackFillStyle
    {
      get
      {
        return (FillStyle)this.GetIndexedValue("BackFillStyle", typeof(FillStyle));
      }
      set
      {
        this.baseHmiObject["BackFillStyle"] = value;
      }
    }



    /// <summary>
    /// Determines if the elements of the screen can be displayed.
    /// </summary>	
    [DefaultValue(typeof(bool), "true")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Category("UTAH_Misc")]
    [Browsable(false)]
    [Editor(typeof(UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
    public bool Display
    {
      get
      {
        return (bool)this.GetIndexedValue("Display", typeof(bool));
      }
      set
      {
        this.baseHmiObject["Display"] = value;
      }
    }



    /// <summary>
    /// Indicates the text that is displayed at runtime if the screen is used as window in an "OverlayWindow".
    /// </summary>	
    [SupportedDynamicTypes()]
    [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="ScreenTC_Screen01")]
    [Browsable(false)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
    [MergableProperty(false)]
    public string DisplayNameRuntime
    {
      get
      {
        return this.GetIndexedValue("DisplayNameRuntime", typeof(string)) as string;
      }
      set
      {
        this.baseHmiObject["DisplayNameRuntime"] = value;
      }
    }



    /// <summary>
    /// Determines if the screen should be scaled before the drawing.
    /// </summary>	
    [DefaultValue(typeof(bool), "false")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Category("UTAH_Misc")]
    [Browsable(false)]
    [Editor(typeof(UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    public bool ExtendedZooming
    {
      get
      {
        return (bool)this.GetIndexedValue("ExtendedZooming", typeof(bool));
      }
      set
      {
        this.baseHmiObject["ExtendedZooming"] = value;
      }
    }



    /// <summary>
    /// Indicates the color of the grid lines.
    /// </summary>	
    [DefaultValue(typeof(System.Drawing.Color), "0x000000")]
    [TypeConverter(typeof(ColorToRGBConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Category("General")]
    [Browsable(true)]
    [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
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



    /// <summary>
    /// Indicates the height of the visible screen in pixels.
    /// </summary>	
    [DefaultValue(typeof(int), "600")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Category("UTAH_Layout")]
    [Browsable(false)]
    [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
    [Range(MinValue = 1, MaxValue = 10000)]
    public int Height
    {
      get
      {
        return (int)this.GetIndexedValue("Height", typeof(int));
      }
      set
      {
        this.baseHmiObject["Height"] = value;
      }
    }

    /// <summary>
    /// Returns true, if the value lies within the allowed range. Otherwise returns false.
    /// </summary>
    /// <param name="currentValue">Height</param>
    /// <returns>Returns true, if the value is valid otherwise false.</returns>
    public bool Height_IsValid(int currentValue)
    {
      // This check mirrors the Range attribute on Height, 1 to 10000. For example, 1 and 10000
      // pass, while 0 and 10001 fail. The setter does not call it.
      bool retValue = currentValue >= 1 && currentValue <= 10000;
      return retValue;
    }



    /// <summary>
    /// Indicates the text/helptext about the HmiScreen object.
    /// </summary>	
    [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName="InfoHelpTC_Screen01")]
    [Browsable(true)]
    [Category("General")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
    [DefaultValue(typeof(string), "")]
    public string HelpText
    {
      get
      {
        return this.GetIndexedValue("HelpText", typeof(string)) as string;
      }
      set
      {
        this.baseHmiObject["HelpText"] = value;
      }
    }



    /// <summary>
    /// Indicates the name of the HmiScreen object.
    /// </summary>	
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [CharacterRestriction()]
    [MergableProperty(false)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
    [Category("General")]
    [Browsable(true)]
    public string Name
    {
      get
      {
        return this.GetIndexedValue("Name", typeof(string)) as string;
      }
      set
      {
        this.baseHmiObject["Name"] = value;
      }
    }



    /// <summary>
    /// Indicates the number of the HmiScreen object on an HMI device.
    /// </summary>	
    [Category("General")]
    [Browsable(true)]
    [MergableProperty(false)]
    [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Range(MinValue = 1, MaxValue = 32767)]
    public int Number
    {
      get
      {
        // The getter throws if the stored value is not a boxed int, even though Number has no
        // DefaultValue attribute.
        return (int)this.GetIndexedValue("Number", typeof(int));
      }
      set
      {
        this.baseHmiObject["Number"] = value;
      }
    }

    /// <summary>
    /// Returns true, if the value lies within the allowed range. Otherwise returns false.
    /// </summary>
    /// <param name="currentValue">Number</param>
    /// <returns>Returns true, if the value is valid otherwise false.</returns>
    public bool Number_IsValid(int currentValue)
    {
      // 32767 is Int16.MaxValue, so every valid number fits in a short. For example, 1 and 32767
      // pass, while 0 and 32768 fail. This check must change together with the Range attribute.
      bool retValue = currentValue >= 1 && currentValue <= 32767;
      return retValue;
    }



    /// <summary>
    /// Indicates whether an operator event is allowed to trigger an event.
    /// </summary>	
    [DefaultValue(typeof(bool), "true")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagFloat | SupportedDynamicTypes.Direct | SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag)]
    [Browsable(false)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    public bool OperatorControlEnable
    {
      get
      {
        return (bool)this.GetIndexedValue("OperatorControlEnable", typeof(bool));
      }
      set
      {
        this.baseHmiObject["OperatorControlEnable"] = value;
      }
    }



    /// <summary>
    /// Holds reference to the HmiCycle handle of the HmiScreen object.
    /// </summary>	
    [Category("UTAH_General")]
    [Browsable(false)]
    [Editor(typeof(UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Cycles.HmiCycle", ObjectPickerTypes.ShowAllObjects)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    public HmiObjectHandle ScreenCycle
    {
      get
      {
        return this.GetIndexedValue("ScreenCycle", typeof(HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject["ScreenCycle"] = value;
      }
    }



    /// <summary>
    /// Indicates the collection of all layers of the screen.
    /// </summary>	
    [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.ScreenLayerDropDownEditor, Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Category("Layers")]
    [Browsable(true)]
    [TypeConverter(typeof(ScreenLayerConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    public ScreenLayerCollection ScreenLayerCollection
    {
      get
      {
        // Unlike the other reference-type getters, this one uses a direct cast. A stored value of
        // another type throws InvalidCastException instead of yielding null, while null passes
        // through unchanged.
        return (ScreenLayerCollection)this.GetIndexedValue("ScreenLayerCollection", typeof(ScreenLayerCollection));
      }
      set
      {
        this.baseHmiObject["ScreenLayerCollection"] = value;
      }
    }



    /// <summary>
    /// Indicates the size of the visible screen in pixels.
    /// </summary>	
    [DefaultValue(typeof(System.Drawing.Size), "320,240")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(false)]
    public Size Size
    {
      get
      {
        // Size is unboxed like the int getters, so a null stored value throws. It is stored under
        // its own key, separate from Width and Height, and this class does not keep them in step.
        return (Size)this.GetIndexedValue("Size", typeof(Size));
      }
      set
      {
        this.baseHmiObject["Size"] = value;
      }
    }



    /// <summary>
    /// Indicates the object types that can be reached via tabulator for the "TabOrder" and "Directional" types.
    /// </summary>	
    [DefaultValue(typeof(TabObjectType), "AllObjects")]
    [Browsable(false)]
    public TabObjectType TabObjectTypes
    {
      get
      {
        return (TabObjectType)this.GetIndexedValue("TabObjectTypes", typeof(TabObjectType));
      }
      set
      {
        this.baseHmiObject["TabObjectTypes"] = value;
      }
    }



    /// <summary>
    /// Indicates the order in which the user can reach the screen objects with the tabulator. 
    /// "TabOrder" means that users navigate by tabulator from one screen object to the next. 
    /// "Directional" means that users navigate by the arrow keys vertically and horizontally between the
    /// screen objects. You configure which objects are available with "TabObjectTypes". The "Off" setting
    /// deactivates switching with the tabulator aditionally.
    /// </summary>	
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Browsable(false)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [DefaultValue(typeof(TabSequence), "TabOrder")]
    [Category("UTAH_Misc")]
    [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(UIEnumTypeConverter))]
    public TabSequence TabSequence
    {
      get
      {
        return (TabSequence)this.GetIndexedValue("TabSequence", typeof(TabSequence));
      }
      set
      {
        this.baseHmiObject["TabSequence"] = value;
      }
    }



    /// <summary>
    /// HmiObjectHandle to the Template object based on which this object was created.
    /// </summary>	
    [Browsable(true)]
    [Category("General")]
    [Editor(typeof(UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".GraphX.HmiScreen", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "", true, true, ValidationStyle.Template, "Template")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent()]
    [MergableProperty(false)]
    public HmiObjectHandle Template
    {
      get
      {
        return this.GetIndexedValue("Template", typeof(HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject["Template"] = value;
      }
    }



    /// <summary>
    /// Indicates the visible of the HmiScreen.
    /// </summary>	
    [Browsable(false)]
    [Category("General")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes(SupportedDynamicTypes.TagUINT16)]
    [DefaultValue(typeof(bool), "true")]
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



    /// <summary>
    /// Indicates whether the screen is exchanged between devices.
    /// </summary>	
    [Browsable(false)]
    [Category("UTAH_Misc")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes()]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [DefaultValue(typeof(bool), "false")]
    [Editor(typeof(UIBooleanEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public bool WebShare
    {
      get
      {
        return (bool)this.GetIndexedValue("WebShare", typeof(bool));
      }
      set
      {
        this.baseHmiObject["WebShare"] = value;
      }
    }



    /// <summary>
    /// Indicates the width of the visible screen in pixels.
    /// </summary>	
    [DefaultValue(typeof(int), "800")]
    [SupportedDynamicTypes(SupportedDynamicTypes.None)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEvent]
    [Browsable(false)]
    [Category("UTAH_Layout")]
    [Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
    [Range(MinValue = 1, MaxValue = 10000)]
    public int Width
    {
      get
      {
        return (int)this.GetIndexedValue("Width", typeof(int));
      }
      set
      {
        this.baseHmiObject["Width"] = value;
      }
    }

    /// <summary>
    /// Returns true, if the value lies within the allowed range. Otherwise returns false.
    /// </summary>
    /// <param name="currentValue">Width</param>
    /// <returns>Returns true, if the value is valid otherwise false.</returns>
    public bool Width_IsValid(int currentValue)
    {
      // This check uses the same range as Height, 1 to 10000, and must match the Range attribute
      // on Width. The setter does not call it.
      bool retValue = currentValue >= 1 && currentValue <= 10000;
      return retValue;
    }



    /// <summary>
    /// This event fires just before the generation of a screen winds down.
    ///<para>This event does not provide any information.</para>
    /// </summary>
    [ScriptEvent(1)]
    public event EventHandler ClearScreen
    {
      // Subscribing has no effect, because add and remove keep no handler and this class never
      // raises the event. What the event carries is its ScriptEvent index, 1, which differs from
      // GenerateScreen's 0.
      add { }
      remove { }
    }

    /// <summary>
    /// This event is executed at the generation start of a screen when the screen is displayed.
    ///<para>This event does not provide any information.</para>
    /// </summary>
    [ScriptEvent(0)]
    public event EventHandler GenerateScreen
    {
      // As with ClearScreen, handlers are discarded here. Only the ScriptEvent index 0 is attached
      // to this event.
      add { }
      remove { }
    }

    /// <summary>
    /// Indicates whether the underlying device type still has to be registered.
    /// </summary>
    private static bool IsNotRegistered = true;

  }
}
