// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Communication): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Communication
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
    using Siemens.Welrator.Hmi.Utah.Tag;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>The business object HmiAreaPointer (its properties are the attributes of its core object).</summary>
    public partial class HmiAreaPointer : HmiObject
    {
        public HmiObjectHandle AcquisitionCycle { get { return GetAttribute<HmiObjectHandle>("AcquisitionCycle"); } set { SetAttribute("AcquisitionCycle", value); } }
        public AcquisitionModes AcquisitionTriggerMode { get { return GetAttribute<AcquisitionModes>("AcquisitionTriggerMode"); } set { SetAttribute("AcquisitionTriggerMode", value); } }
        public bool ActiveConnection { get { return GetAttribute<bool>("ActiveConnection"); } set { SetAttribute("ActiveConnection", value); } }
        public string Address { get { return GetAttribute<string>("Address"); } set { SetAttribute("Address", value); } }
        public AddressAccessModes AddressAccessMode { get { return GetAttribute<AddressAccessModes>("AddressAccessMode"); } set { SetAttribute("AddressAccessMode", value); } }
        public IDictionary AddressCategoriesAndValues { get { return GetAttribute<IDictionary>("AddressCategoriesAndValues"); } }
        public AreaPointerType AreaPointerType { get { return GetAttribute<AreaPointerType>("AreaPointerType"); } set { SetAttribute("AreaPointerType", value); } }
        public HmiObjectHandle Connection { get { return GetAttribute<HmiObjectHandle>("Connection"); } set { SetAttribute("Connection", value); } }
        public Siemens.Automation.DomainServices.IBLTag ControllerTag { get { return GetAttribute<Siemens.Automation.DomainServices.IBLTag>("ControllerTag"); } set { SetAttribute("ControllerTag", value); } }
        public HmiObjectHandle ControllerTagConsistencyES2RT { get { return GetAttribute<HmiObjectHandle>("ControllerTagConsistencyES2RT"); } }
        public HmiObjectHandle ControllerTagES2RT { get { return GetAttribute<HmiObjectHandle>("ControllerTagES2RT"); } }
        public HmiObjectHandle DataType { get { return GetAttribute<HmiObjectHandle>("DataType"); } set { SetAttribute("DataType", value); } }
        public MultiLanguageString DisplayName { get { return GetAttribute<MultiLanguageString>("DisplayName"); } }
        public bool IsValid { get { return GetAttribute<bool>("IsValid"); } }
        public int Length { get { return GetAttribute<int>("Length"); } set { SetAttribute("Length", value); } }
        public int NameIndex { get { return GetAttribute<int>("NameIndex"); } set { SetAttribute("NameIndex", value); } }
    }

    /// <summary>The business object HmiConnection (its properties are the attributes of its core object).</summary>
    public partial class HmiConnection : HmiObject
    {
        public IGetHmiCollection ControllerAlarms_ForCompiler { get { return GetAttribute<IGetHmiCollection>("ControllerAlarms_ForCompiler"); } }
        public IDeviceDesc DeviceDescription { get { return GetAttribute<IDeviceDesc>("DeviceDescription"); } }
        public string Guid { get { return GetAttribute<string>("Guid"); } }
        public string InterfacePhysic { get { return GetAttribute<string>("InterfacePhysic"); } set { SetAttribute("InterfacePhysic", value); } }
        public string InterfaceType { get { return GetAttribute<string>("InterfaceType"); } set { SetAttribute("InterfaceType", value); } }
        public bool IsIntegrated { get { return GetAttribute<bool>("IsIntegrated"); } }
        public bool IsRouted { get { return GetAttribute<bool>("IsRouted"); } }
        public bool IsStationInternal { get { return GetAttribute<bool>("IsStationInternal"); } }
        public bool IsValid { get { return GetAttribute<bool>("IsValid"); } }
        public ICoreObject LocalNode { get { return GetAttribute<ICoreObject>("LocalNode"); } }
        public string LocalNodeName { get { return GetAttribute<string>("LocalNodeName"); } }
        public ICoreObject Node { get { return GetAttribute<ICoreObject>("Node"); } }
        public string NodeName { get { return GetAttribute<string>("NodeName"); } }
        public bool Online { get { return GetAttribute<bool>("Online"); } set { SetAttribute("Online", value); } }
        public string ParametersDescription { get { return GetAttribute<string>("ParametersDescription"); } }
        public ICoreObject Partner { get { return CoreObject != null ? CoreObject.GetLinkedObject("Partner") : null; } }
        public string PartnerName { get { return GetAttribute<string>("PartnerName"); } }
        public string PartnerSubtype { get { return GetAttribute<string>("PartnerSubtype"); } }
        public string PhysicId { get { return GetAttribute<string>("PhysicId"); } set { SetAttribute("PhysicId", value); } }
        public IList PhysicValue { get { return GetAttribute<IList>("PhysicValue"); } }
        public IList PhysicValueES2RT { get { return GetAttribute<IList>("PhysicValueES2RT"); } }
        public string PlcCpu { get { return GetAttribute<string>("PlcCpu"); } }
        public string PlcId { get { return GetAttribute<string>("PlcId"); } set { SetAttribute("PlcId", value); } }
        public string ProtocolId { get { return GetAttribute<string>("ProtocolId"); } set { SetAttribute("ProtocolId", value); } }
        public IList ProtocolValue { get { return GetAttribute<IList>("ProtocolValue"); } }
        public IList ProtocolValueES2RT { get { return GetAttribute<IList>("ProtocolValueES2RT"); } }
        public bool RIDAIDLIDAddressingSupported { get { return GetAttribute<bool>("RIDAIDLIDAddressingSupported"); } }
        public int RtIndex { get { return GetAttribute<int>("RtIndex"); } }
        public byte[] SimotionVersionStamp { get { return GetAttribute<byte[]>("SimotionVersionStamp"); } }
        public ICoreObject Station { get { return GetAttribute<ICoreObject>("Station"); } }
        public string StationName { get { return GetAttribute<string>("StationName"); } }
    }


    /// <summary>An area pointer of a connection: its name, number and the shape of its data.</summary>
    public partial class Connection_Area
    {
        public Connection_Area(string name, int id, Connection_AreaType areaType)
        {
            Name = name;
            Id = id;
            AreaType = areaType;
        }

        public string Name { get; private set; }
        public int Id { get; private set; }
        public Connection_AreaType AreaType { get; private set; }
    }

    /// <summary>The shape of an area pointer's data (the device's numbers as given) and its allowed acquisition modes.</summary>
    public partial class Connection_AreaType
    {
        public Connection_AreaType(int count, int maxCount, int minLength, int maxLength, int defaultCycle, bool isOptional, params AcquisitionModes[] acquisitionModes)
        {
            Count = count;
            MaxCount = maxCount;
            MinLength = minLength;
            MaxLength = maxLength;
            DefaultCycle = defaultCycle;
            IsOptional = isOptional;
            AcquisitionModes = acquisitionModes;
        }

        public int Count { get; private set; }
        public int MaxCount { get; private set; }
        public int MinLength { get; private set; }
        public int MaxLength { get; private set; }
        public int DefaultCycle { get; private set; }
        public bool IsOptional { get; private set; }
        public AcquisitionModes[] AcquisitionModes { get; private set; }
    }

    public partial class CustomPropertyAccessAdapter
    {
    }

    public partial class InterfaceTypeConverter : TypeConverter
    {
    }

    public partial class PhysicIdTypeConverter : TypeConverter
    {
    }

    public partial class PlcIdTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class UIPlcIdEditorOptionsAttribute : Attribute
    {
        public UIPlcIdEditorOptionsAttribute(params object[] args)
        {
            Arguments = args;
        }

        public UIPlcIdEditorOptionsAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoCacheAttribute : Attribute
    {
        public NoCacheAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NoCacheAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public partial interface IDeviceDesc
    {
    }
}
