/*
 * Exposes a wrapped HmiAreaPointer to designer tooling as a DeviceProxy. Each property getter and
 * setter forwards straight to the wrapped object, so the proxy keeps no property values of its
 * own. The typed field and the base class's BaseHmiObject must point at the same object, and both
 * the constructor and the overridden setter keep them in step. Attributes on each property tell
 * the property grid which editor, converter, range and visibility to use, and
 * AcquisitionTriggerMode_IsValid gives a matching value check. Static members describe the type as
 * a whole: GetTargetType registers and resolves the target type on its first call, and the static
 * constructor builds the fixed table of connection areas once.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base.Designer;
using Siemens.Welrator.Hmi.Utah.Common.Expression;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Welrator.Hmi.Utah.Communication;
using Siemens.Welrator.Hmi.Utah.Tag;
using System.Drawing.Design;
namespace Siemens.Welrator.Hmi.Utah.Device
{
  [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter,Siemens.Welrator.Hmi.Common")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer : DeviceProxy 
  {
		/// <summary>
		/// Typed reference to the same object as base.BaseHmiObject, so the forwarding properties
		/// can reach HmiAreaPointer members without casting; it becomes null if BaseHmiObject is
		/// later set to an object of another type.
		/// </summary>
		private HmiAreaPointer  baseHmiObject ;
                 
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer(HmiAreaPointer BaseHmiObject) : 
        base(BaseHmiObject) 
    {
      // The forwarding properties read this field rather than base.BaseHmiObject, so it must be
      // set here alongside the base constructor call.
      this.baseHmiObject = BaseHmiObject;
    }
                 
    [System.ComponentModel.Browsable(false)]
    public override IHmiObject BaseHmiObject
    {
      get  { return base.BaseHmiObject;}
      set  
      {
        base.BaseHmiObject = value;
        // The `as` cast stores null when value is not an HmiAreaPointer, so a later property
        // access on this proxy throws NullReferenceException rather than this setter failing.
        this.baseHmiObject = value as HmiAreaPointer;
      }
    }
                 
    /// <summary>
    /// Factory reached through the base type to wrap another object of the same kind; the direct
    /// cast throws InvalidCastException when hmiObject is not an HmiAreaPointer.
    /// </summary>
    public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) 
    {
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer((HmiAreaPointer)hmiObject);
    }

    /// <summary>
    /// Static, so shared by every instance; GetTargetType clears it after registering, which makes
    /// later calls skip registration.
    /// </summary>
    private static bool IsNotRegistered = true;

    /// <summary>
    /// Returns the runtime Type for the wrapped class by its full name through TypeResolver,
    /// registering that name against its assembly name on the first call only.
    /// </summary>
    public static Type GetTargetType()
    {
      if(IsNotRegistered)
      {
        // Registration comes before the Resolve call below, so even the first call resolves a name
        // that has already been registered.
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Communication.HmiAreaPointer","Siemens.Welrator.Hmi.Communication.Managers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Communication.HmiAreaPointer");
    }
            	/// <summary>
            	/// The picker offers cycle objects only, and the filter expression leaves out any
            	/// cycle whose InternalCycleName equals either of the two quoted values.
            	/// </summary>
            	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.CycleTypeConverter,Siemens.Welrator.Hmi.Cycles.Snapin.Scan")]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", 
typeof(System.Drawing.Design.UITypeEditor))]
	[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Cycles.HmiCycle", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.CycleTypeConverter, Siemens.Welrator.Hmi.Cycles.Snapin.Scan", "",  @"NOT (InternalCycleName = '$!123ScreenCycle456!$' OR InternalCycleName = '$!123TagCycle456!$')", true, true, ValidationStyle.ExistAndSelectable, "", ObjectPickerInfo.SelectOnly)]
	public HmiObjectHandle AcquisitionCycle
	{
    get
    {
      // Read live from the wrapped object on every call; the proxy caches nothing, so changes made
      // directly on the wrapped object show up here at once.
      return this.baseHmiObject.AcquisitionCycle;
    }
    set
    {
  this.baseHmiObject.AcquisitionCycle = value;
    }
  }
	/// <summary>
	/// The Range attribute lists the same two modes that AcquisitionTriggerMode_IsValid accepts.
	/// </summary>
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", 
typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter,Siemens.Welrator.Hmi.Common")]
		[Range(AcquisitionModes.Custom,AcquisitionModes.OnCyclic)]
	public AcquisitionModes AcquisitionTriggerMode
	{
    get
    {
      return this.baseHmiObject.AcquisitionTriggerMode;
    }
    set
    {
  this.baseHmiObject.AcquisitionTriggerMode = value;
    }
  }

  /// <summary>
  /// Accepts exactly Custom and OnCyclic and returns false for every other AcquisitionModes value,
  /// including an undefined number cast to the enum; the setter above assigns without calling this
  /// check.
  /// </summary>
  public bool AcquisitionTriggerMode_IsValid(AcquisitionModes currentValue)
  {
    if(currentValue != AcquisitionModes.Custom && currentValue != AcquisitionModes.OnCyclic)
    {
      return false;
    }
    return true;
  }


	public bool ActiveConnection
	{
    get
    {
      return this.baseHmiObject.ActiveConnection;
    }
    set
    {
  this.baseHmiObject.ActiveConnection = value;
    }
  }
	/// <summary>
	/// Address text is limited to 128 characters and is edited and converted by tag-specific editor
	/// and converter types named by assembly-qualified string.
	/// </summary>
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Tag.UIAddressEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", 
typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Tag.TypeSafeAddressConverter,Siemens.Welrator.Hmi.Tag.Managers.Scan")]
		[CharacterRestriction(MaxTextLength=128)]
	public String Address
	{
    get
    {
      return this.baseHmiObject.Address;
    }
    set
    {
  this.baseHmiObject.Address = value;
    }
  }
	/// <summary>
	/// Hidden from the property grid; DefaultValue lets the designer treat RuntimeSystem as the
	/// unchanged default value.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(AddressAccessModes.RuntimeSystem)]
	[NoCache]
	public AddressAccessModes AddressAccessMode
	{
    get
    {
      return this.baseHmiObject.AddressAccessMode;
    }
    set
    {
  this.baseHmiObject.AddressAccessMode = value;
    }
  }
	/// <summary>
	/// Read-only; returns whatever dictionary the wrapped object returns, with no setter on the
	/// proxy.
	/// </summary>
	[NotCloned]
	[NoCompare]
	public System.Collections.IDictionary AddressCategoriesAndValues
	{
    get
    {
      return this.baseHmiObject.AddressCategoriesAndValues;
    }
  }
	
	public AreaPointerType AreaPointerType
	{
    get
    {
      return this.baseHmiObject.AreaPointerType;
    }
    set
    {
  this.baseHmiObject.AreaPointerType = value;
    }
  }
	/// <summary>
	/// The connection picker offers only connection objects and uses DisplayOnly picker info, where
	/// the cycle picker above uses SelectOnly.
	/// </summary>
	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter,Siemens.Welrator.Hmi.Common")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Communication.HmiConnection", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "",  "", true, true, ValidationStyle.ExistAndSelectable, "", ObjectPickerInfo.DisplayOnly)]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", 
typeof(System.Drawing.Design.UITypeEditor))]
	public HmiObjectHandle Connection
	{
    get
    {
      return this.baseHmiObject.Connection;
    }
    set
    {
  this.baseHmiObject.Connection = value;
    }
  }
	/// <summary>
	/// The controller tag picker uses ValidationStyle.Exist, where the cycle and connection pickers
	/// use ExistAndSelectable.
	/// </summary>
	[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("Siemens.Automation.DomainModel.ControllerTagData",
                  "Siemens.Welrator.Hmi.Utah.Tag.UIObjectPickerEditorControllerTag, Siemens.Welrator.Hmi.Tag.Snapin.Scan",
                  "Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", "",
                  "", true, true, ValidationStyle.Exist, "", ObjectPickerInfo.DisplayOnly)]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Tag.UIObjectPickerEditorControllerTag, Siemens.Welrator.Hmi.Tag.Snapin.Scan", 
typeof(System.Drawing.Design.UITypeEditor))]
	[Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverterOptions(true, true)]
	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverter,Siemens.Welrator.Hmi.Tag.Managers.Scan")]
	public Siemens.Automation.DomainServices.IBLTag ControllerTag
	{
    get
    {
      return this.baseHmiObject.ControllerTag;
    }
    set
    {
  this.baseHmiObject.ControllerTag = value;
    }
  }
	/// <summary>
	/// This handle and ControllerTagES2RT below are read-only on the proxy; only the wrapped object
	/// can change them.
	/// </summary>
	public HmiObjectHandle ControllerTagConsistencyES2RT
	{
    get
    {
      return this.baseHmiObject.ControllerTagConsistencyES2RT;
    }
  }
	public HmiObjectHandle ControllerTagES2RT
	{
    get
    {
      return this.baseHmiObject.ControllerTagES2RT;
    }
  }
	[System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Tag.TagDataTypeConverter,Siemens.Welrator.Hmi.Tag.Managers.Scan")]
	public HmiObjectHandle DataType
	{
    get
    {
      return this.baseHmiObject.DataType;
    }
    set
    {
  this.baseHmiObject.DataType = value;
    }
  }
	public MultiLanguageString DisplayName
	{
    get
    {
      return this.baseHmiObject.DisplayName;
    }
  }
	/// <summary>
	/// Not stored by the proxy; every read asks the wrapped object again.
	/// </summary>
	[NoCache(true)]
	public bool IsValid
	{
    get
    {
      return this.baseHmiObject.IsValid;
    }
  }
	public int Length
	{
    get
    {
      return this.baseHmiObject.Length;
    }
    set
    {
  this.baseHmiObject.Length = value;
    }
  }
	/// <summary>
	/// Hidden from the property grid but still readable and writable from code.
	/// </summary>
	[System.ComponentModel.Browsable(false )]
	public int NameIndex
	{
    get
    {
      return this.baseHmiObject.NameIndex;
    }
    set
    {
  this.baseHmiObject.NameIndex = value;
    }
  }
  
        /// <summary>
        /// Per-type constant exposed read-only through ES2RT_GeneratorAssembly.
        /// </summary>
        private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";

        /// <summary>
        /// `new` hides the base class's static member of the same name, so code that accesses it
        /// through this class gets this class's field.
        /// </summary>
        public static new System.String ES2RT_GeneratorAssembly 
        {
          get {return DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer.s_ES2RT_GeneratorAssembly; }
        }
        /// <summary>
        /// Returns null on every call.
        /// </summary>
        public static new System.Collections.Hashtable ES2RT_Event
        {
          get {
            return null;
          }
        }
  /// <summary>
  /// Assigned only by the static constructor; there is no setter.
  /// </summary>
  private static Connection_Area[] s_Areas;
  /// <summary>
  /// Returns the same array instance on every call, so a change one caller makes to an element is
  /// visible to every other caller.
  /// </summary>
  public static new Connection_Area[] Areas 
  {
    get {return DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer.s_Areas; }
  }



    /// <summary>
    /// Runs once, before the first instance is created or any static member is used, and fills
    /// s_Areas.
    /// </summary>
    static DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiAreaPointer()
    {
      // Seven entries, numbered 1 through 7 in order, each pairing an area name with a
      // Connection_AreaType; DateTimePlc is the only entry that lists two acquisition modes,
      // OnCyclic and Custom, while the rest list only OnCyclic.
      s_Areas   = new Connection_Area[]
      {new Connection_Area("Coordination", 1, new Connection_AreaType (-1,8,1,1,0,false, AcquisitionModes.OnCyclic)),
      new Connection_Area("UserVersion", 2, new Connection_AreaType (1,-1,1,1,2,false, AcquisitionModes.OnCyclic)),
       new Connection_Area("ScreenNumber", 3, new Connection_AreaType (1,-1,5,5,1,false, AcquisitionModes.OnCyclic)),
      new Connection_Area("DateTimePlc", 4, new Connection_AreaType (1,-1,6,6,0,true, AcquisitionModes.OnCyclic, AcquisitionModes.Custom)),
      new Connection_Area("DateTime", 5, new Connection_AreaType (-1,1,6,6,0,false, AcquisitionModes.OnCyclic)),
      new Connection_Area("JobMailbox", 6, new Connection_AreaType (-1,1,4,4,0,true, AcquisitionModes.OnCyclic)),
      new Connection_Area("DataMailbox", 7, new Connection_AreaType (-1,1,5,5,1,false, AcquisitionModes.OnCyclic))};
    }
  }
}
