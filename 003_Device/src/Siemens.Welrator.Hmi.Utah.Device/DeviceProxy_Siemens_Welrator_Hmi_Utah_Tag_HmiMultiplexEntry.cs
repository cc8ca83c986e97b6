/*
 * Wraps one HmiMultiplexEntry object so it can be edited through attributed properties. The
 * constructor and the BaseHmiObject setter keep the base-class reference and a typed field on the
 * same object, and HmiTag and ListIndex read and write straight through that field. CreateProxy
 * wraps another object of the same type, and GetTargetType registers the type name once before
 * resolving it.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  [Siemens.Welrator.Hmi.Utah.Common.Base.NonReusable]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiMultiplexEntry:DeviceProxy
  {
    /// <summary>
    /// Typed reference to the object the base class holds, so the forwarding properties need no
    /// cast. It must match base.BaseHmiObject, which is why the constructor and the setter both
    /// assign it.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry baseHmiObject;
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiMultiplexEntry(Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry BaseHmiObject):base(BaseHmiObject)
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
        // The as-cast leaves the field null when value is null or another type, and HmiTag and
        // ListIndex then throw NullReferenceException.
        baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry;
      }
    }
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // The explicit cast throws InvalidCastException for any other object type.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiMultiplexEntry((Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry)hmiObject);
    }
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Tag.HmiTag","Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor","",@"UseMultiplexing=0",true,false,Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Warning)]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle HmiTag
    {
      get
      {
        return baseHmiObject.HmiTag;
      }
      set
      {
        baseHmiObject.HmiTag = value;
      }
    }
    [TypeConverterAttribute(typeof (Siemens.Welrator.Hmi.Utah.Tag.MultiplexListIndexTypeConverter))]
    public int ListIndex
    {
      get
      {
        return baseHmiObject.ListIndex;
      }
      set
      {
        baseHmiObject.ListIndex = value;
      }
    }
    public static Type GetTargetType()
    {
      // Only the first call on this class registers the type name with its assembly name. Later
      // calls only resolve it.
      if (IsNotRegistered)
      {
        Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType(@"Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry",@"Siemens.Welrator.Hmi.Tag.Managers.Scan");
        IsNotRegistered = false;
      }
      return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiMultiplexEntry");
    }
    #region Constants

    #endregion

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
