/*
 * Exposes a wrapped HmiConnection to designer tooling as a DeviceProxy, mostly through read-only
 * properties that forward to the wrapped object on every access. The typed field is kept pointing
 * at the same object as the base BaseHmiObject, by both the constructor and the overridden setter.
 * The class-level DeltaOnlineLoadRelevant attribute flags creation and deletion, and
 * InterfaceType, Name, PhysicId and PlcId also flag changes. GetTargetType registers and resolves
 * the target type by name on its first call. Static members at the end return fixed per-type
 * values that hide base class members of the same names.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base.Designer;
using Siemens.Welrator.Hmi.Utah.Common.Expression;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Communication;
using System.Drawing.Design;
using Siemens.Automation.Basics;
namespace Siemens.Welrator.Hmi.Utah.Device
{
  [TypeConverter(@"Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter,Siemens.Welrator.Hmi.Common")]
  [DeltaOnlineLoadRelevant(OnCreate=true, OnDelete=true)]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiConnection : DeviceProxy 
  {
		/// <summary>
		/// Typed reference to the same object as base.BaseHmiObject; it becomes null if
		/// BaseHmiObject is later set to an object that is not an HmiConnection.
		/// </summary>
		private HmiConnection  baseHmiObject ;
                 
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiConnection(HmiConnection BaseHmiObject) : 
        base(BaseHmiObject) 
    {
      // Every forwarding property reads this field, so it must be set together with the base
      // constructor call.
      this.baseHmiObject = BaseHmiObject;
    }
                 
    [System.ComponentModel.Browsable(false)]
    public override IHmiObject BaseHmiObject
    {
      get  { return base.BaseHmiObject;}
      set  
      {
        base.BaseHmiObject = value;
        // The `as` cast yields null for a non-HmiConnection value, so the failure only shows later
        // as a NullReferenceException on property access.
        this.baseHmiObject = value as HmiConnection;
      }
    }
                 
    public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) 
    {
      // The direct cast throws InvalidCastException when hmiObject is not an HmiConnection.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiConnection((HmiConnection)hmiObject);
    }

    /// <summary>
    /// Shared across all instances; cleared once GetTargetType has registered the type name.
    /// </summary>
    private static bool IsNotRegistered = true;

    public static Type GetTargetType()
    {
      if(IsNotRegistered)
      {
        // Done only on the first call and before Resolve, so later calls go straight to Resolve.
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Communication.HmiConnection","Siemens.Welrator.Hmi.Communication.Managers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Communication.HmiConnection");
    }
            	/// <summary>
            	/// Hidden from the property grid and read-only; returns the wrapped object's
            	/// collection as it is.
            	/// </summary>
            	[NotCloned]
	[System.ComponentModel.Browsable(false)]
	public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection ControllerAlarms_ForCompiler
	{
    get
    {
      return this.baseHmiObject.ControllerAlarms_ForCompiler;
    }
  }
	[System.ComponentModel.Browsable(false)]
	public IDeviceDesc DeviceDescription
	{
    get
    {
      return this.baseHmiObject.DeviceDescription;
    }
  }
	public string Guid
	{
    get
    {
      return this.baseHmiObject.Guid;
    }
  }
	public String InterfacePhysic
	{
    get
    {
      return this.baseHmiObject.InterfacePhysic;
    }
    set
    {
  this.baseHmiObject.InterfacePhysic = value;
    }
  }
	/// <summary>
	/// The converter and adapter are given as types rather than strings; text is limited to 128
	/// characters and "IF1 B" is the value the designer treats as default.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Communication.InterfaceTypeConverter ))]
	[System.ComponentModel.DefaultValue("IF1 B")]
	[CharacterRestriction( MaxTextLength=128)]
	[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.Communication.CustomPropertyAccessAdapter))]
	[DeltaOnlineLoadRelevant(OnChange=true)]
	public String InterfaceType
	{
    get
    {
      return this.baseHmiObject.InterfaceType;
    }
    set
    {
  this.baseHmiObject.InterfaceType = value;
    }
  }
	/// <summary>
	/// IsIntegrated, IsRouted and IsStationInternal are read-only and computed by the wrapped
	/// object on each read.
	/// </summary>
	public bool IsIntegrated
	{
    get
    {
      return this.baseHmiObject.IsIntegrated;
    }
  }
	public bool IsRouted
	{
    get
    {
      return this.baseHmiObject.IsRouted;
    }
  }
	public bool IsStationInternal
	{
    get
    {
      return this.baseHmiObject.IsStationInternal;
    }
  }
	[NoCache( true)]
	public bool IsValid
	{
    get
    {
      return this.baseHmiObject.IsValid;
    }
  }
	public ICoreObject LocalNode
	{
    get
    {
      return this.baseHmiObject.LocalNode;
    }
  }
	public string LocalNodeName
	{
    get
    {
      return this.baseHmiObject.LocalNodeName;
    }
  }
	/// <summary>
	/// `new` hides the base Name; both accessors go through the Name declared on HmiObject, so the
	/// value lives in the wrapped object, is limited to 128 characters and flags changes for delta
	/// load.
	/// </summary>
	[CharacterRestriction(MaxTextLength=128)]
	[DeltaOnlineLoadRelevant(OnChange=true)]
	public new String Name
	{
    get
    {
      return ((HmiObject)this.baseHmiObject).Name;
    }
    set
    {
  ((HmiObject)this.baseHmiObject).Name = value;
    }
  }
	public ICoreObject Node
	{
    get
    {
      return this.baseHmiObject.Node;
    }
  }
	public string NodeName
	{
    get
    {
      return this.baseHmiObject.NodeName;
    }
  }
	/// <summary>
	/// The designer treats true as the default for this flag.
	/// </summary>
	[System.ComponentModel.DefaultValue(true)]
	public bool Online
	{
    get
    {
      return this.baseHmiObject.Online;
    }
    set
    {
  this.baseHmiObject.Online = value;
    }
  }
	public String ParametersDescription
	{
    get
    {
      return this.baseHmiObject.ParametersDescription;
    }
  }
	public ICoreObject Partner
	{
    get
    {
      return this.baseHmiObject.Partner;
    }
  }
	public string PartnerName
	{
    get
    {
      return this.baseHmiObject.PartnerName;
    }
  }
	public string PartnerSubtype
	{
    get
    {
      return this.baseHmiObject.PartnerSubtype;
    }
  }
	/// <summary>
	/// Explicitly browsable, unlike the Physic and Protocol value lists below, which are hidden.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Communication.PhysicIdTypeConverter ))]
	[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.Communication.CustomPropertyAccessAdapter))]
	[System.ComponentModel.Browsable(true)]
	[DeltaOnlineLoadRelevant(OnChange=true)]
	public String PhysicId
	{
    get
    {
      return this.baseHmiObject.PhysicId;
    }
    set
    {
  this.baseHmiObject.PhysicId = value;
    }
  }
	/// <summary>
	/// Read-only and hidden from the property grid; returns the wrapped object's list as it is.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public System.Collections.IList PhysicValue
	{
    get
    {
      return this.baseHmiObject.PhysicValue;
    }
  }
	[System.ComponentModel.Browsable(false)]
	public System.Collections.IList PhysicValueES2RT
	{
    get
    {
      return this.baseHmiObject.PhysicValueES2RT;
    }
  }
	[System.ComponentModel.Browsable(false)]
	public String PlcCpu
	{
    get
    {
      return this.baseHmiObject.PlcCpu;
    }
  }
	/// <summary>
	/// Edited by a dedicated editor and converter, with "WELRATOR S7 1200" as the value the
	/// designer treats as default.
	/// </summary>
	[System.ComponentModel.DefaultValue("WELRATOR S7 1200")]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Communication.UIPlcIdEditor, Siemens.Welrator.Hmi.Communication.Snapins.Scan", 
typeof(System.Drawing.Design.UITypeEditor))]
	[Siemens.Welrator.Hmi.Utah.Common.Base.PropertyAdapter(typeof(Siemens.Welrator.Hmi.Utah.Communication.CustomPropertyAccessAdapter))]
	[DeltaOnlineLoadRelevant(OnChange=true)]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Communication.PlcIdTypeConverter ))]
	public String PlcId
	{
    get
    {
      return this.baseHmiObject.PlcId;
    }
    set
    {
  this.baseHmiObject.PlcId = value;
    }
  }
	/// <summary>
	/// Hidden from the property grid but still settable from code.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public String ProtocolId
	{
    get
    {
      return this.baseHmiObject.ProtocolId;
    }
    set
    {
  this.baseHmiObject.ProtocolId = value;
    }
  }
	[System.ComponentModel.Browsable(false)]
	public System.Collections.IList ProtocolValue
	{
    get
    {
      return this.baseHmiObject.ProtocolValue;
    }
  }
	[System.ComponentModel.Browsable(false)]
	public System.Collections.IList ProtocolValueES2RT
	{
    get
    {
      return this.baseHmiObject.ProtocolValueES2RT;
    }
  }
	public bool RIDAIDLIDAddressingSupported
	{
    get
    {
      return this.baseHmiObject.RIDAIDLIDAddressingSupported;
    }
  }
	/// <summary>
	/// Read-only; the value comes from the wrapped object on each read.
	/// </summary>
	public int RtIndex
	{
    get
    {
      return this.baseHmiObject.RtIndex;
    }
  }
	public byte[] SimotionVersionStamp
	{
    get
    {
      return this.baseHmiObject.SimotionVersionStamp;
    }
  }
	public ICoreObject Station
	{
    get
    {
      return this.baseHmiObject.Station;
    }
  }
	public string StationName
	{
    get
    {
      return this.baseHmiObject.StationName;
    }
  }
  
        /// <summary>
        /// Per-type constant, exposed read-only through ES2RT_GeneratorAssembly.
        /// </summary>
        private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";

        public static new System.String ES2RT_GeneratorAssembly 
        {
          get {return DeviceProxy_Siemens_Welrator_Hmi_Utah_Communication_HmiConnection.s_ES2RT_GeneratorAssembly; }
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
          /// Fixed value of -1, independent of any instance.
          /// </summary>
          public static new Int32 MaxNrOfHttpConnections
          {
            get {return -1;}
          }
          /// <summary>
          /// This limit and MaxNrOfPlcConnections below are fixed at 4 and hide base members of the
          /// same names.
          /// </summary>
          public static new Int32 MaxNrOfInstances
          {
            get {return 4;}
          }
          public static new Int32 MaxNrOfPlcConnections
          {
            get {return 4;}
          }
    	}
}
