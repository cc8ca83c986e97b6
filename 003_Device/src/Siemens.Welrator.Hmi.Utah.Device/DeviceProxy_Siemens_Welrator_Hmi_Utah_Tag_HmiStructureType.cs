/*
 * Wraps one HmiStructureType object so its settings can be edited through attributed properties.
 * DeviceFamily, Name, PlcType and StructureControllerTag read and write straight through a typed
 * field kept in step with the base-class reference, and Scope can only be read. CreateProxy wraps
 * another object of the same type, and GetTargetType registers the type name once before resolving
 * it. The Constants region exposes fixed numbers and a flag that do not depend on the wrapped
 * object.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter, Siemens.Welrator.Hmi.Common")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureType:DeviceProxy
  {
    private Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType baseHmiObject;
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureType(Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType BaseHmiObject):base(BaseHmiObject)
    {
      baseHmiObject = BaseHmiObject;
    }
    public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
    {
      get
      {
        return base.BaseHmiObject;
      }
      set
      {
        base.BaseHmiObject = value;
        // As in the constructor, the typed field follows the new value. A value that is not an
        // HmiStructureType leaves the field null, and the forwarding properties then throw
        // NullReferenceException.
        baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType;
      }
    }
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureType((Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType)hmiObject);
    }
    /// <summary>
    /// DefaultValue marks SameAsPlc as the reset value, which a property grid shows in normal
    /// rather than bold type. Editor and converter are named by string and loaded when the grid
    /// needs them.
    /// </summary>
    [Category("General")]
    [Description("DeviceFamily")]
    [DefaultValue(Siemens.Welrator.Hmi.Utah.Tag.DeviceFamily.SameAsPlc)]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter, Siemens.Welrator.Hmi.Common")]
    public Siemens.Welrator.Hmi.Utah.Tag.DeviceFamily DeviceFamily
    {
      get
      {
        return baseHmiObject.DeviceFamily;
      }
      set
      {
        baseHmiObject.DeviceFamily = value;
      }
    }
    /// <summary>
    /// Excludes the same eight characters as HmiStructureTypeMember.Name, which passes them as the
    /// named DeadCharacters argument.
    /// </summary>
    [CharacterRestriction(32,"",new char[] {'.',':','?','\'','\\','@','*','%'})]
    public string Name
    {
      get
      {
        return baseHmiObject.Name;
      }
      set
      {
        baseHmiObject.Name = value;
      }
    }
    /// <summary>
    /// The default in DefaultValue is a fixed string literal, not a value looked up at run time.
    /// The setter forwards any string to the wrapped object.
    /// </summary>
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Communication.PlcIdTypeConverter, Siemens.Welrator.Hmi.Communication.Managers.Scan")]
    [Editor("Siemens.Welrator.Hmi.Utah.Communication.UIPlcIdEditor, Siemens.Welrator.Hmi.Communication.Snapins.Scan", typeof (System.Drawing.Design.UITypeEditor))]
    [Siemens.Welrator.Hmi.Utah.Communication.UIPlcIdEditorOptions(true,true)]
    [Category("General")]
    [Description("PlcType")]
    [DefaultValue("WELRATOR S7 300/400 MPI")]
    public string PlcType
    {
      get
      {
        return baseHmiObject.PlcType;
      }
      set
      {
        baseHmiObject.PlcType = value;
      }
    }
    /// <summary>
    /// Has only a getter, so the value can be read here but not changed through this proxy.
    /// </summary>
    public string Scope
    {
      get
      {
        return baseHmiObject.Scope;
      }
    }
    public Siemens.Automation.ObjectFrame.ICoreObject StructureControllerTag
    {
      get
      {
        return baseHmiObject.StructureControllerTag;
      }
      set
      {
        baseHmiObject.StructureControllerTag = value;
      }
    }
    public static Type GetTargetType()
    {
      if (IsNotRegistered)
      {
        Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType(@"Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType",@"Siemens.Welrator.Hmi.Tag.Managers.Scan");
        IsNotRegistered = false;
      }
      return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiStructureType");
    }
    #region Constants
    /// <summary>
    /// Fixed limits returned as long from literals: 999 instances and 400 members. Neither reads
    /// the wrapped object.
    /// </summary>
    public static long MaxNrOfInstances
    {
      get { return (long)999; }
    }
    public static long MaxNrOfStructureTypeMembers
    {
      get { return (long)400; }
    }
    public static bool CheckDeltaLoadByDelete 
    {
      get { return false; }
    }
    #endregion

    /// <summary>
    /// Set to false by the first GetTargetType call and never reset.
    /// </summary>
    private static bool IsNotRegistered = true;

    private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
    public static string ES2RT_GeneratorAssembly
    {
      get { return s_ES2RT_GeneratorAssembly; }
    }
    public static Hashtable ES2RT_Event
    {
      get { return null; }
    }
  }
}
