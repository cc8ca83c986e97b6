/*
 * Wraps one HmiStructureTypeMember object so its layout, data type, limits, scaling and start
 * value can be edited through attributed properties. Each property reads and writes straight
 * through a typed field kept in step with the base-class reference. Through this alias, Range in
 * this file binds to Common.Base.RangeAttribute. Each limit has a settable object value plus
 * read-only constant and type properties, and StructBitOffset has a check method with the same 0
 * to 7 range as its attribute. CreateProxy wraps another member, GetTargetType registers the type
 * name once before resolving it, and the Constants region returns fixed flags.
 */
using RangeAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute;
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.Utah.Device
{
  [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter, Siemens.Welrator.Hmi.Common")]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureTypeMember:DeviceProxy
  {
    /// <summary>
    /// Typed reference to the same object the base class holds. Every property below dereferences
    /// it, so it must not be null when they are used.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember baseHmiObject;
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureTypeMember(Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember BaseHmiObject):base(BaseHmiObject)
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
        // Reassigns the typed field alongside the base reference. A value of another type leaves
        // the field null.
        baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember;
      }
    }
    public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
    {
      // Throws InvalidCastException when hmiObject is not an HmiStructureTypeMember.
      return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiStructureTypeMember((Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember)hmiObject);
    }
    /// <summary>
    /// The 1 to 2000 range and the spin editor are given as attributes only. The setter in this
    /// class forwards any int without a check.
    /// </summary>
    [Description("Gets or sets the count of items in the array member.")]
    [Category("General")]
    [Range(MinValue=1,MaxValue=2000)]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    public int ArrayCount
    {
      get
      {
        return baseHmiObject.ArrayCount;
      }
      set
      {
        baseHmiObject.ArrayCount = value;
      }
    }
    /// <summary>
    /// RefreshProperties.All makes a property grid re-query and redraw all properties after
    /// DataType changes. The value is an HmiObjectHandle, not the data type object itself.
    /// </summary>
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("Siemens.Automation.DomainServices.IBLDataType","Siemens.Welrator.Hmi.Utah.Tag.UIStructureDataTypeListEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan","Siemens.Welrator.Hmi.Utah.Tag.StructureTypeMemberDataTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan","",true)]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Tag.StructureTypeMemberDataTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.OpenReferenceCopy]
    [RefreshProperties(RefreshProperties.All)]
    [Description("Gets or sets the data type of the structure type member.")]
    [Category("General")]
    [Editor("Siemens.Welrator.Hmi.Utah.Tag.UIStructureDataTypeListEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof (System.Drawing.Design.UITypeEditor))]
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DataType
    {
      get
      {
        return baseHmiObject.DataType;
      }
      set
      {
        baseHmiObject.DataType = value;
      }
    }
    /// <summary>
    /// Size in bytes, marked 0 to 255 for the spin editor. As with ArrayCount, the setter adds no
    /// check of its own.
    /// </summary>
    [Description("Gets or sets the size of the structure type member in bytes.")]
    [Range(MinValue=0,MaxValue=255)]
    [Category("General")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    public int Length
    {
      get
      {
        return baseHmiObject.Length;
      }
      set
      {
        baseHmiObject.Length = value;
      }
    }
    /// <summary>
    /// Typed object, so the setter forwards any value as it is. LimitHighConstant and LimitHighType
    /// below are read-only and come from the wrapped object.
    /// </summary>
    [Description("Gets or sets the high limit of the structure type member.")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("#DisabledSpecialApplicableType","","Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common","",true)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", false, 1, "ConstantRepresentation")]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
    [Category("Limits")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    public object LimitHigh
    {
      get
      {
        return baseHmiObject.LimitHigh;
      }
      set
      {
        baseHmiObject.LimitHigh = value;
      }
    }
    /// <summary>
    /// Has only a getter: the constant text comes from the wrapped object and cannot be set through
    /// this proxy.
    /// </summary>
    [CharacterRestriction()]
    [Description("Gets the constant value of the high limit of the structure type member.")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Category("Limits")]
    public string LimitHighConstant
    {
      get
      {
        return baseHmiObject.LimitHighConstant;
      }
    }
    [Description("Gets the type of the high limit of the structure type member.")]
    [Category("Limits")]
    public Siemens.Welrator.Hmi.Utah.Common.Base.LimitType LimitHighType
    {
      get
      {
        return baseHmiObject.LimitHighType;
      }
    }
    /// <summary>
    /// Carries the same attributes as LimitHigh. Nothing in this class checks that LimitLow is
    /// below LimitHigh.
    /// </summary>
    [Description("Gets or sets the low limit of the structure type member.")]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("#DisabledSpecialApplicableType","","Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common","",true)]
    [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", false, 1, "ConstantRepresentation")]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
    [Category("Limits")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    public object LimitLow
    {
      get
      {
        return baseHmiObject.LimitLow;
      }
      set
      {
        baseHmiObject.LimitLow = value;
      }
    }
    [CharacterRestriction()]
    [Description("Gets the constant value of the low limit of the structure type member.")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Category("Limits")]
    public string LimitLowConstant
    {
      get
      {
        return baseHmiObject.LimitLowConstant;
      }
    }
    [Description("Gets the type of the low limit of the structure type member.")]
    [Category("Limits")]
    public Siemens.Welrator.Hmi.Utah.Common.Base.LimitType LimitLowType
    {
      get
      {
        return baseHmiObject.LimitLowType;
      }
    }
    /// <summary>
    /// RefreshProperties.Repaint makes a property grid redraw after LinearScaling changes. The four
    /// Scaling setters below do not read this flag.
    /// </summary>
    [Description("Gets or sets the value whether linear scaling of values is used.")]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter, Siemens.Welrator.Hmi.Common")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Category("Scaling")]
    [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof (System.Drawing.Design.UITypeEditor))]
    public bool LinearScaling
    {
      get
      {
        return baseHmiObject.LinearScaling;
      }
      set
      {
        baseHmiObject.LinearScaling = value;
      }
    }
    /// <summary>
    /// Allows up to 64 characters and rejects the same eight characters as the structure type's
    /// Name.
    /// </summary>
    [CharacterRestrictionAttribute(MaxTextLength=64,DeadCharacters=new char[] {'.',':','?','\'','\\','@','*','%'})]
    [Description("Gets or sets the name of the structure type member.")]
    [Category("General")]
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
    /// The four Scaling doubles are forwarded unchecked, so equal bounds, or a low bound above its
    /// high bound, reach the wrapped object as given.
    /// </summary>
    [Description("Gets or sets the highest HMI value of the scaled range.")]
    [Category("Scaling")]
    public double ScalingHmiHigh
    {
      get
      {
        return baseHmiObject.ScalingHmiHigh;
      }
      set
      {
        baseHmiObject.ScalingHmiHigh = value;
      }
    }
    [Description("Gets or sets the lowest HMI value of the scaled range.")]
    [Category("Scaling")]
    public double ScalingHmiLow
    {
      get
      {
        return baseHmiObject.ScalingHmiLow;
      }
      set
      {
        baseHmiObject.ScalingHmiLow = value;
      }
    }
    [Description("Gets or sets the highest PLC value of the scaled range.")]
    [Category("Scaling")]
    public double ScalingPlcHigh
    {
      get
      {
        return baseHmiObject.ScalingPlcHigh;
      }
      set
      {
        baseHmiObject.ScalingPlcHigh = value;
      }
    }
    [Description("Gets or sets the lowest PLC value of the scaled range.")]
    [Category("Scaling")]
    public double ScalingPlcLow
    {
      get
      {
        return baseHmiObject.ScalingPlcLow;
      }
      set
      {
        baseHmiObject.ScalingPlcLow = value;
      }
    }
    /// <summary>
    /// The start value is kept as a string. ConstantValueTypeConverter and UIConstValueEditor
    /// handle how it is shown and entered in the grid.
    /// </summary>
    [Description("Gets or sets the start value of the structure type member.")]
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Tag.ConstantValueTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan")]
    [Editor("Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof (System.Drawing.Design.UITypeEditor))]
    [Category("BaseValues")]
    [CharacterRestriction()]
    public string StartValue
    {
      get
      {
        return baseHmiObject.StartValue;
      }
      set
      {
        baseHmiObject.StartValue = value;
      }
    }
    /// <summary>
    /// The 0 to 7 range covers the eight bit positions of one byte. StructOffset below holds the
    /// byte offset.
    /// </summary>
    [TypeConverterAttribute(typeof (Siemens.Welrator.Hmi.Utah.Tag.StructOffsetConverter))]
    [Description("Gets or sets the bit offset of the member in the structure.")]
    [Category("BaseValues")]
    [Range(MinValue=0,MaxValue=7)]
    public int StructBitOffset
    {
      get
      {
        return baseHmiObject.StructBitOffset;
      }
      set
      {
        baseHmiObject.StructBitOffset = value;
      }
    }
    /// <summary>
    /// Accepts exactly the 0 to 7 range of StructBitOffset's attribute and checks the argument, not
    /// the stored value. For example, -1 fails the first test, 8 fails the second, and 0 or 7
    /// return true.
    /// </summary>
    public bool StructBitOffset_IsValid(int currentValue)
    {
      if (currentValue < 0)
        return false;
      if (currentValue > 7)
        return false;
      return true;
    }
    /// <summary>
    /// Browsable(false) hides StructIndex from a property grid, but code can still read and set it
    /// through this proxy.
    /// </summary>
    [Description("Gets or sets the index of the member in the structure.")]
    [Browsable(false)]
    [Category("General")]
    public int StructIndex
    {
      get
      {
        return baseHmiObject.StructIndex;
      }
      set
      {
        baseHmiObject.StructIndex = value;
      }
    }
    /// <summary>
    /// Unlike StructBitOffset, it has no Range attribute or check method, so any int is forwarded.
    /// </summary>
    [Description("Gets or sets the byte offset of the member in the structure.")]
    [TypeConverterAttribute(typeof (Siemens.Welrator.Hmi.Utah.Tag.StructOffsetConverter))]
    [Category("BaseValues")]
    public int StructOffset
    {
      get
      {
        return baseHmiObject.StructOffset;
      }
      set
      {
        baseHmiObject.StructOffset = value;
      }
    }
    /// <summary>
    /// Only the first call registers the type name with its assembly name. The static flag belongs
    /// to this class, so the other proxy classes shown register their own types.
    /// </summary>
    public static Type GetTargetType()
    {
      if (IsNotRegistered)
      {
        Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType(@"Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember",@"Siemens.Welrator.Hmi.Tag.Managers.Scan");
        IsNotRegistered = false;
      }
      return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiStructureTypeMember");
    }
    #region Constants
    /// <summary>
    /// Fixed flags returned from literals, two false and two true. None of them reads the wrapped
    /// object, so they are the same for every member.
    /// </summary>
    public static bool CheckDeltaLoadByDelete 
    {
      get { return false; }
    }
    public static bool ExternalDataTypesOnly 
    {
      get { return true; }
    }
    public static bool ConstantLimitsOnly 
    {
      get { return false; }
    }
    public static bool CompactPackingRequired 
    {
      get { return true; }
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
    /// <summary>
    /// Always returns null. This class keeps no event table.
    /// </summary>
    public static Hashtable ES2RT_Event
    {
      get { return null; }
    }
  }
}
