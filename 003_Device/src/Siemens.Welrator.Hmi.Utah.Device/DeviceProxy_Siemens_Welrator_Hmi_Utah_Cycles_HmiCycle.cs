/*
 * Exposes a wrapped HmiCycle to designer tooling as a DeviceProxy, forwarding each property to the
 * wrapped object. The typed field is kept pointing at the same object as the base BaseHmiObject,
 * and CreateProxy wraps further cycles of the same type. CycleTime_IsValid and CycleUnit_IsValid
 * repeat the limits stated in the Range attributes on their properties. Static members return
 * fixed per-type values, including a cycle time interval and a delete flag for delta load.
 */
using System;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base.Designer;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Expression;
using Siemens.Welrator.Hmi.Utah.Cycles;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
namespace Siemens.Welrator.Hmi.Utah.Device
{
  [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
  [Siemens.Welrator.Hmi.Utah.Common.Base.NoReplace()]
  [DeltaOnlineLoadRelevant(true, true, true)]
  [DefaultMember("Item")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle : DeviceProxy 
  {
		/// <summary>
		/// Becomes null if BaseHmiObject is set to something that is not an HmiCycle, since the
		/// setter uses an `as` cast.
		/// </summary>
		private HmiCycle  baseHmiObject ;
                 
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle(HmiCycle BaseHmiObject) : 
        base(BaseHmiObject) 
    {
      this.baseHmiObject = BaseHmiObject;
    }
                 
    [System.ComponentModel.Browsable(false)]
    public override IHmiObject BaseHmiObject
    {
      get  { return base.BaseHmiObject;}
      set  
      {
        base.BaseHmiObject = value;
        this.baseHmiObject = value as HmiCycle;
      }
    }
                 
    public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject) 
    {
      // Throws InvalidCastException when hmiObject is not an HmiCycle.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle((HmiCycle)hmiObject);
    }

    private static bool IsNotRegistered = true;

    public static Type GetTargetType()
    {
      if(IsNotRegistered)
      {
        // Runs only on the first call, before Resolve; IsNotRegistered is then cleared.
        TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Cycles.HmiCycle","Siemens.Welrator.Hmi.Cycles.Managers.Scan");
        IsNotRegistered = false;
      }
      return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Cycles.HmiCycle");
    }
            	/// <summary>
            	/// The Range maximum is the same bound that CycleTime_IsValid enforces.
            	/// </summary>
            	[DeltaOnlineLoadRelevant(true, true, true)]
		[Range(MaxValue = 65535000)]
	[System.ComponentModel.Description("CycleTime")]
	[System.ComponentModel.Category("General")]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", 
typeof(System.Drawing.Design.UITypeEditor))]
	public int CycleTime
	{
    get
    {
      return this.baseHmiObject.CycleTime;
    }
    set
    {
  this.baseHmiObject.CycleTime = value;
    }
  }

  /// <summary>
  /// Only the upper bound is checked: 65535000 returns true, 65535001 returns false, and zero or
  /// negative values return true.
  /// </summary>
  public bool CycleTime_IsValid(int currentValue)
  {
    if(currentValue > 65535000)
    {
      return false;
    }
    return true;
  }

		[DeltaOnlineLoadRelevant(true, true, true)]
	[Range(CycleUnitValues.Ms, CycleUnitValues.S, CycleUnitValues.H, CycleUnitValues.Min)]
	[System.ComponentModel.Description("CycleUnit")]
	[System.ComponentModel.Category("General")]
	[System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
	[System.ComponentModel.RefreshProperties(RefreshProperties.All)]
	[System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", 
typeof(System.Drawing.Design.UITypeEditor))]
	public CycleUnitValues CycleUnit
	{
    get
    {
      return this.baseHmiObject.CycleUnit;
    }
    set
    {
  this.baseHmiObject.CycleUnit = value;
    }
  }

  /// <summary>
  /// Accepts exactly Ms, S, H and Min and returns false for any other value, including an undefined
  /// number cast to the enum.
  /// </summary>
  public bool CycleUnit_IsValid(CycleUnitValues currentValue)
  {
    if(currentValue != CycleUnitValues.Ms && currentValue != CycleUnitValues.S && currentValue != CycleUnitValues.H && currentValue != CycleUnitValues.Min)
    {
      return false;
    }
    return true;
  }

	/// <summary>
	/// Hidden from the property grid and read-only; the wrapped object computes this long value.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[NoCompare]
	public long FullCycleTime
	{
    get
    {
      return this.baseHmiObject.FullCycleTime;
    }
  }
	[DeltaOnlineLoadRelevant(true, true, true)]
	public int Increment
	{
    get
    {
      return this.baseHmiObject.Increment;
    }
    set
    {
  this.baseHmiObject.Increment = value;
    }
  }
	/// <summary>
	/// Requires between 1 and 128 characters, and the pattern ^\S requires a non-whitespace first
	/// character, so " Fast" is rejected while "Fast " passes.
	/// </summary>
	[DeltaOnlineLoadRelevant(true, true, true)]
	[CharacterRestriction(MinTextLength=1, MaxTextLength=128, RegularExpression=@"^\S")]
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
  
        private static System.String s_ES2RT_GeneratorAssembly = "Smart1_3";

        public static new System.String ES2RT_GeneratorAssembly 
        {
          get {return DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle.s_ES2RT_GeneratorAssembly; }
        }
        public static new System.Collections.Hashtable ES2RT_Event
        {
          get {
            return null;
          }
        }
          /// <summary>
          /// Fixed at 100 for this type, whatever the instance.
          /// </summary>
          public static new Int32 CycleTimeIntervall
          {
            get {return 100;}
          }
          /// <summary>
          /// Fixed at false, so this type reports that deletion is not checked for delta load.
          /// </summary>
          public static new Boolean CheckDeltaLoadByDelete
          {
            get {return false;}
          }
          /// <summary>
          /// Fixed at 0, hiding the base member of the same name.
          /// </summary>
          public static new Int32 CycleTimeLimitWinCC
          {
            get {return 0;}
          }
  }
}
