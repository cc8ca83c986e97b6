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

namespace Siemens.Welrator.Hmi.Utah.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial interface IPlcNormDllDesc
    {
        string RtNormDll { get; }
    }

    public partial interface IPlcService
    {
        string[] GetAlarmPlcIds(IHmiObject device, PlcAlarmTypes alarmType);
    }

    /// <summary>
    /// The PLC service DLC: the normalization DLLs of a PLC driver (objects of type "...PlcNormDll" with the attributes
    /// PlcId, DisplayName, RtNormDll) and the drivers of a device's connections that support an alarm type.
    /// </summary>
    public partial class PlcService : StandInDlc, IPlcService
    {
        private ProjectStore Store
        {
            get { return WorkingContext != null ? WorkingContext.GetService(typeof(ProjectStore)) as ProjectStore : null; }
        }

        public IList<IPlcNormDllDesc> GetPlcNormDlls(string plcId)
        {
            List<IPlcNormDllDesc> dlls = new List<IPlcNormDllDesc>();
            if (Store != null)
            {
                foreach (ICoreObject obj in Store.AllObjects())
                {
                    if (obj.IsTypeOf("PlcNormDll") && string.Equals(obj.GetAttributeValue("PlcId") as string, plcId, StringComparison.Ordinal))
                    {
                        dlls.Add(new PlcNormDllDesc(obj));
                    }
                }
            }
            return dlls;
        }

        /// <summary>The drivers (PlcId) of the device's connections whose SupportedAlarmType includes the alarm type.</summary>
        public string[] GetAlarmPlcIds(IHmiObject device, PlcAlarmTypes alarmType)
        {
            List<string> ids = new List<string>();
            if (device != null && device.CoreObject != null)
            {
                foreach (ICoreObject obj in device.CoreObject.Store.AllObjects())
                {
                    if (obj.IsTypeOf(HmiConnectionData.FullName) && IsBelow(obj, device.CoreObject))
                    {
                        PlcAlarmTypes supported = (PlcAlarmTypes)CoreTypes.Convert(obj.GetAttributeValue("SupportedAlarmType"), typeof(PlcAlarmTypes));
                        string plcId = obj.GetAttributeValue("PlcId") as string;
                        if ((supported & alarmType) != 0 && !string.IsNullOrEmpty(plcId) && !ids.Contains(plcId))
                        {
                            ids.Add(plcId);
                        }
                    }
                }
            }
            return ids.ToArray();
        }

        private static bool IsBelow(ICoreObject obj, ICoreObject ancestor)
        {
            for (ICoreObject parent = obj.Parent; parent != null; parent = parent.Parent)
            {
                if (ReferenceEquals(parent, ancestor))
                {
                    return true;
                }
            }
            return false;
        }

        private sealed class PlcNormDllDesc : IPlcNormDllDesc
        {
            private readonly ICoreObject m_Object;

            public PlcNormDllDesc(ICoreObject obj)
            {
                m_Object = obj;
            }

            public string DisplayName { get { return m_Object.GetAttributeValue("DisplayName") as string ?? m_Object.Name; } }
            public string RtNormDll { get { return m_Object.GetAttributeValue("RtNormDll") as string; } }
        }
    }
}
