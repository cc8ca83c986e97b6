// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Tag): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>The business object HmiMultiplexEntry (its properties are the attributes of its core object).</summary>
    public partial class HmiMultiplexEntry : HmiObject
    {
        public HmiObjectHandle HmiTag { get { return GetAttribute<HmiObjectHandle>("HmiTag"); } set { SetAttribute("HmiTag", value); } }
        public int ListIndex { get { return GetAttribute<int>("ListIndex"); } set { SetAttribute("ListIndex", value); } }
    }

    /// <summary>The business object HmiStructureType (its properties are the attributes of its core object).</summary>
    public partial class HmiStructureType : HmiObject
    {
        public Siemens.Welrator.Hmi.Utah.Tag.DeviceFamily DeviceFamily { get { return GetAttribute<Siemens.Welrator.Hmi.Utah.Tag.DeviceFamily>("DeviceFamily"); } set { SetAttribute("DeviceFamily", value); } }
        public string PlcType { get { return GetAttribute<string>("PlcType"); } set { SetAttribute("PlcType", value); } }
        public string Scope { get { return GetAttribute<string>("Scope"); } }
        public Siemens.Automation.ObjectFrame.ICoreObject StructureControllerTag { get { return GetAttribute<Siemens.Automation.ObjectFrame.ICoreObject>("StructureControllerTag"); } set { SetAttribute("StructureControllerTag", value); } }
    }

    /// <summary>The business object HmiStructureTypeMember (its properties are the attributes of its core object).</summary>
    public partial class HmiStructureTypeMember : HmiObject
    {
        public int ArrayCount { get { return GetAttribute<int>("ArrayCount"); } set { SetAttribute("ArrayCount", value); } }
        public HmiObjectHandle DataType { get { return GetAttribute<HmiObjectHandle>("DataType"); } set { SetAttribute("DataType", value); } }
        public int Length { get { return GetAttribute<int>("Length"); } set { SetAttribute("Length", value); } }
        public object LimitHigh { get { return GetAttribute<object>("LimitHigh"); } set { SetAttribute("LimitHigh", value); } }
        public string LimitHighConstant { get { return GetAttribute<string>("LimitHighConstant"); } }
        public LimitType LimitHighType { get { return GetAttribute<LimitType>("LimitHighType"); } }
        public object LimitLow { get { return GetAttribute<object>("LimitLow"); } set { SetAttribute("LimitLow", value); } }
        public string LimitLowConstant { get { return GetAttribute<string>("LimitLowConstant"); } }
        public LimitType LimitLowType { get { return GetAttribute<LimitType>("LimitLowType"); } }
        public bool LinearScaling { get { return GetAttribute<bool>("LinearScaling"); } set { SetAttribute("LinearScaling", value); } }
        public double ScalingHmiHigh { get { return GetAttribute<double>("ScalingHmiHigh"); } set { SetAttribute("ScalingHmiHigh", value); } }
        public double ScalingHmiLow { get { return GetAttribute<double>("ScalingHmiLow"); } set { SetAttribute("ScalingHmiLow", value); } }
        public double ScalingPlcHigh { get { return GetAttribute<double>("ScalingPlcHigh"); } set { SetAttribute("ScalingPlcHigh", value); } }
        public double ScalingPlcLow { get { return GetAttribute<double>("ScalingPlcLow"); } set { SetAttribute("ScalingPlcLow", value); } }
        public string StartValue { get { return GetAttribute<string>("StartValue"); } set { SetAttribute("StartValue", value); } }
        public int StructBitOffset { get { return GetAttribute<int>("StructBitOffset"); } set { SetAttribute("StructBitOffset", value); } }
        public int StructIndex { get { return GetAttribute<int>("StructIndex"); } set { SetAttribute("StructIndex", value); } }
        public int StructOffset { get { return GetAttribute<int>("StructOffset"); } set { SetAttribute("StructOffset", value); } }
    }

    /// <summary>The business object HmiTag (its properties are the attributes of its core object).</summary>
    public partial class HmiTag : HmiObject
    {
        public event EventHandler AboveUpperLimit;
        public event EventHandler BelowLowerLimit;
        public event EventHandler ChangeValue;
        public HmiObjectHandle AcquisitionCycle { get { return GetAttribute<HmiObjectHandle>("AcquisitionCycle"); } set { SetAttribute("AcquisitionCycle", value); } }
        public AcquisitionModes AcquisitionTriggerMode { get { return GetAttribute<AcquisitionModes>("AcquisitionTriggerMode"); } set { SetAttribute("AcquisitionTriggerMode", value); } }
        public string Address { get { return GetAttribute<string>("Address"); } set { SetAttribute("Address", value); } }
        public AddressAccessModes AddressAccessMode { get { return GetAttribute<AddressAccessModes>("AddressAccessMode"); } set { SetAttribute("AddressAccessMode", value); } }
        public IDictionary AddressCategoriesAndValues { get { return GetAttribute<IDictionary>("AddressCategoriesAndValues"); } }
        public IList<int> AddressMultiplexIndexList { get { return GetAttribute<IList<int>>("AddressMultiplexIndexList"); } }
        public IHmiObjectHandleEnumerable AddressMultiplexTagList { get { return GetAttribute<IHmiObjectHandleEnumerable>("AddressMultiplexTagList"); } }
        public int ArrayCount { get { return GetAttribute<int>("ArrayCount"); } set { SetAttribute("ArrayCount", value); } }
        public bool CanPaste { get { return GetAttribute<bool>("CanPaste"); } }
        public HmiObjectHandle Connection { get { return GetAttribute<HmiObjectHandle>("Connection"); } set { SetAttribute("Connection", value); } }
        public IBLTag ControllerTag { get { return GetAttribute<IBLTag>("ControllerTag"); } set { SetAttribute("ControllerTag", value); } }
        public HmiObjectHandle ControllerTagConsistencyES2RT { get { return GetAttribute<HmiObjectHandle>("ControllerTagConsistencyES2RT"); } }
        public HmiObjectHandle ControllerTagES2RT { get { return GetAttribute<HmiObjectHandle>("ControllerTagES2RT"); } }
        public HmiObjectHandle DataType { get { return GetAttribute<HmiObjectHandle>("DataType"); } set { SetAttribute("DataType", value); } }
        public bool HasAlarms { get { return GetAttribute<bool>("HasAlarms"); } }
        public bool IsArrayTemplate { get { return GetAttribute<bool>("IsArrayTemplate"); } }
        public int JobNumber { get { return GetAttribute<int>("JobNumber"); } set { SetAttribute("JobNumber", value); } }
        public int Length { get { return GetAttribute<int>("Length"); } set { SetAttribute("Length", value); } }
        public object LimitHigh { get { return GetAttribute<object>("LimitHigh"); } set { SetAttribute("LimitHigh", value); } }
        public string LimitHighConstant { get { return GetAttribute<string>("LimitHighConstant"); } }
        public object LimitHighExtern { get { return GetAttribute<object>("LimitHighExtern"); } set { SetAttribute("LimitHighExtern", value); } }
        public object LimitHighLowExtern { get { return GetAttribute<object>("LimitHighLowExtern"); } set { SetAttribute("LimitHighLowExtern", value); } }
        public bool LimitHighMessage { get { return GetAttribute<bool>("LimitHighMessage"); } set { SetAttribute("LimitHighMessage", value); } }
        public HmiObjectHandle LimitHighTag { get { return GetAttribute<HmiObjectHandle>("LimitHighTag"); } }
        public LimitType LimitHighType { get { return GetAttribute<LimitType>("LimitHighType"); } }
        public object LimitLow { get { return GetAttribute<object>("LimitLow"); } set { SetAttribute("LimitLow", value); } }
        public string LimitLowConstant { get { return GetAttribute<string>("LimitLowConstant"); } }
        public object LimitLowExtern { get { return GetAttribute<object>("LimitLowExtern"); } set { SetAttribute("LimitLowExtern", value); } }
        public object LimitLowHighExtern { get { return GetAttribute<object>("LimitLowHighExtern"); } set { SetAttribute("LimitLowHighExtern", value); } }
        public bool LimitLowMessage { get { return GetAttribute<bool>("LimitLowMessage"); } set { SetAttribute("LimitLowMessage", value); } }
        public HmiObjectHandle LimitLowTag { get { return GetAttribute<HmiObjectHandle>("LimitLowTag"); } }
        public LimitType LimitLowType { get { return GetAttribute<LimitType>("LimitLowType"); } }
        public bool LinearScaling { get { return GetAttribute<bool>("LinearScaling"); } set { SetAttribute("LinearScaling", value); } }
        public HmiObjectHandle MultiplexArray { get { return GetAttribute<HmiObjectHandle>("MultiplexArray"); } set { SetAttribute("MultiplexArray", value); } }
        public IHmiObjectHandleEnumerable MultiplexChildren { get { return GetAttribute<IHmiObjectHandleEnumerable>("MultiplexChildren"); } }
        public string MultiplexEntries { get { return GetAttribute<string>("MultiplexEntries"); } }
        public HmiObjectHandle MultiplexIndex { get { return GetAttribute<HmiObjectHandle>("MultiplexIndex"); } set { SetAttribute("MultiplexIndex", value); } }
        public HmiObjectHandle MultiplexTags { get { return GetAttribute<HmiObjectHandle>("MultiplexTags"); } set { SetAttribute("MultiplexTags", value); } }
        public double ScalingHmiHigh { get { return GetAttribute<double>("ScalingHmiHigh"); } set { SetAttribute("ScalingHmiHigh", value); } }
        public double ScalingHmiLow { get { return GetAttribute<double>("ScalingHmiLow"); } set { SetAttribute("ScalingHmiLow", value); } }
        public double ScalingPlcHigh { get { return GetAttribute<double>("ScalingPlcHigh"); } set { SetAttribute("ScalingPlcHigh", value); } }
        public double ScalingPlcLow { get { return GetAttribute<double>("ScalingPlcLow"); } set { SetAttribute("ScalingPlcLow", value); } }
        public int SortIndex { get { return GetAttribute<int>("SortIndex"); } }
        public string StartValue { get { return GetAttribute<string>("StartValue"); } set { SetAttribute("StartValue", value); } }
        public HmiObjectHandle StructureTypeMember { get { return GetAttribute<HmiObjectHandle>("StructureTypeMember"); } set { SetAttribute("StructureTypeMember", value); } }
        public bool UseMultiplexing { get { return GetAttribute<bool>("UseMultiplexing"); } set { SetAttribute("UseMultiplexing", value); } }
    }

    public enum AcquisitionModes
    {
        Custom = 0,
        Cyclic = 1,
        EventBased = 2,
        OnAddressAccess = 3,
        OnCyclic = 4
    }

    public enum AddressAccessModes
    {
        Fix = 0,
        RuntimeSystem = 1
    }

    public enum AreaPointerType
    {

    }

    public partial class ConstantValueTypeConverter : TypeConverter
    {
    }

    public partial class ControllerTagTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ControllerTagTypeConverterOptionsAttribute : Attribute
    {
        public ControllerTagTypeConverterOptionsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ControllerTagTypeConverterOptionsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class DeepCopyAttribute : Attribute
    {
        public DeepCopyAttribute(params object[] args)
        {
            Arguments = args;
        }

        public DeepCopyAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public enum DeviceFamily
    {
        SameAsPlc = 0
    }

    public partial class MultiplexListIndexTypeConverter : TypeConverter
    {
    }

    public partial class StructOffsetConverter : TypeConverter
    {
    }

    public partial class TagDataTypeConverter : TypeConverter
    {
    }
}
