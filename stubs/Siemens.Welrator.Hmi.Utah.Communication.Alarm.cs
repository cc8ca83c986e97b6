// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Communication): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A connection of the HMI device to a PLC.</summary>
    public partial interface IHmiConnection : IHmiObject
    {
        /// <summary>The PLC (its core object) the connection leads to.</summary>
        Siemens.Automation.ObjectFrame.ICoreObject Partner { get; }
        string PartnerName { get; }
        string PartnerSubtype { get; }
        string PlcId { get; }
        bool IsIntegrated { get; }
        bool IsPrototype { get; }
        PlcAlarmTypes SupportedAlarmType { get; }
    }

    /// <summary>The manager of the connections.</summary>
    public partial interface IConnectionManager
    {
        /// <summary>The connection of the device whose partner is the given PLC (or one of its parts).</summary>
        HmiObjectHandle FindMatchingConnection(HmiObjectHandle device, Siemens.Automation.ObjectFrame.ICoreObject partner);
    }

    /// <summary>The core data of a connection.</summary>
    public partial class HmiConnectionData
    {
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Communication.HmiConnectionData";
        public const string RawDataTags = "RawDataTags";
    }
}

namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System.Collections.Generic;
    
    /// <summary>The PLC service: the normalization DLLs of a PLC driver.</summary>
    public partial interface IPlcService
    {
        IList<IPlcNormDllDesc> GetPlcNormDlls(string plcId);
    }

    /// <summary>The attributes of a connection's core object.</summary>
    public partial interface IHmiConnectionAttributes
    {
        string PlcId { get; set; }
        Siemens.Automation.ObjectFrame.ICoreObject Partner { get; set; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System;

    /// <summary>The kinds of alarms a PLC connection supports.</summary>
    [Flags]
    public enum PlcAlarmTypes
    {
        None = 0,
        ControllerAlarm = 1,
        InOrOut = 2,
        Bidirectional = 4
    }

    /// <summary>The description of a PLC norm DLL (the alarm texts of a PLC family).</summary>
    public partial interface IPlcNormDllDesc
    {
        string DisplayName { get; }
    }
}
