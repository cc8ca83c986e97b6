// Stand-in for the engineering platform (Siemens.Automation.DomainServices), the online services that 006_SDAL
// uses: not part of this product. The online service answers from the stand-in devices of the working context.
namespace Siemens.Automation.DomainServices
{
    using System;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Connection;

    /// <summary>
    /// The result of an online access. The order is the severity (a merge keeps the highest);
    /// the PE layers name success Ok, Good, Succeeded or ErrorConnected (no error while connected).
    /// </summary>
    public enum OnlineErrorState
    {
        Ok = 0,
        Good = Ok,
        Succeeded = Ok,
        ErrorConnected = Ok,
        Warning,
        Indeterminate,
        IncompleteData,
        Error,
        Failed,
        InvalidParameter,
        SizeError,
        ProtocolError,
        RemoteError,
        DeviceBusy,
        OutOfResources,
        ErrorCPURun,
        ErrorRestart,
        ErrorStopModified,
        ErrorDetached,
        Disabled
    }

    public enum TargetOnlineState
    {
        Undefined,
        Connected,
        Single,
        ModeUndefined,
        Run,
        Detached,
        Restart,
        StopModified,
        Offline
    }

    public enum OnlineStateTransition
    {
        TargetOnlineGood,
        TargetOnlineReallyLost
    }

    public enum OnlineCreateMode
    {
        TraverseOfflineConnection
    }

    public class OnlineStateChangedEventArgs : EventArgs
    {
        public OnlineStateChangedEventArgs(OnlineStateTransition stateTransition, ICoreObject onlineTarget)
        {
            StateTransition = stateTransition;
            OnlineTarget = onlineTarget;
        }

        public OnlineStateTransition StateTransition { get; private set; }
        public ICoreObject OnlineTarget { get; private set; }
    }

    public interface IOnlineService
    {
        event EventHandler<OnlineStateChangedEventArgs> OnlineStateChanged;
        TargetOnlineState GetOnlineState(ICoreObject target);
        bool IsOnlineTarget(ICoreObject obj);
        bool IsOfflineTarget(ICoreObject obj);
        ICoreObject FindOfflineObject(ICoreObject onlineObject);
        ICoreObject GetOnlineObject(ICoreObject offlineObject, bool create, OnlineCreateMode mode);
    }

    /// <summary>
    /// The online service (a DLC). The objects of a station with a stand-in device are their own online objects;
    /// their target's state is the device's; a device going online or offline raises OnlineStateChanged.
    /// </summary>
    public class OnlineService : StandInDlc, IOnlineService
    {
        private OnlineDevices m_Devices;

        public event EventHandler<OnlineStateChangedEventArgs> OnlineStateChanged;

        public override void PostAttach()
        {
            m_Devices = (OnlineDevices)WorkingContext.GetService(typeof(OnlineDevices)) ?? new OnlineDevices();
            m_Devices.TargetStateChanged += OnTargetStateChanged;
        }

        public override void Detach()
        {
            m_Devices.TargetStateChanged -= OnTargetStateChanged;
        }

        public TargetOnlineState GetOnlineState(ICoreObject target)
        {
            OnlineDevice device = m_Devices.FindDevice(target);
            if (device == null)
            {
                return TargetOnlineState.Undefined;
            }
            return device.IsOnline ? TargetOnlineState.Connected : TargetOnlineState.Offline;
        }

        public bool IsOnlineTarget(ICoreObject obj)
        {
            OnlineDevice device = m_Devices.FindDevice(obj);
            return device != null && device.IsOnline;
        }

        public bool IsOfflineTarget(ICoreObject obj)
        {
            OnlineDevice device = m_Devices.FindDevice(obj);
            return device != null && !device.IsOnline;
        }

        public ICoreObject FindOfflineObject(ICoreObject onlineObject)
        {
            return onlineObject;
        }

        public ICoreObject GetOnlineObject(ICoreObject offlineObject, bool create, OnlineCreateMode mode)
        {
            return m_Devices.FindDevice(offlineObject) != null ? offlineObject : null;
        }

        private void OnTargetStateChanged(object sender, OnlineDeviceEventArgs e)
        {
            EventHandler<OnlineStateChangedEventArgs> handler = OnlineStateChanged;
            if (handler != null)
            {
                handler(this, new OnlineStateChangedEventArgs(
                    e.Device.IsOnline ? OnlineStateTransition.TargetOnlineGood : OnlineStateTransition.TargetOnlineReallyLost,
                    e.Device.Target));
            }
        }
    }

    public interface IConnectionService
    {
        string GetDefaultConnectionType(ICoreObject obj);
        OnlinePathCollection GetOnlineAddress(ICoreObject obj, string connectionType);
    }

    /// <summary>
    /// The connection service (a DLC): the connection type and address of a station's target are its
    /// "ConnectionType" and "Address" attributes in the project file.
    /// </summary>
    public class ConnectionService : StandInDlc, IConnectionService
    {
        public string GetDefaultConnectionType(ICoreObject obj)
        {
            ICoreObject target = Target(obj);
            return target == null ? null : Convert.ToString(target.GetAttributeValue("ConnectionType"), CultureInfo.InvariantCulture);
        }

        public OnlinePathCollection GetOnlineAddress(ICoreObject obj, string connectionType)
        {
            ICoreObject target = Target(obj);
            string address = target == null ? null : Convert.ToString(target.GetAttributeValue("Address"), CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(address))
            {
                throw new AddressNotFoundException(obj + " has no online address.");
            }
            OnlinePath path = new OnlinePath();
            path.OnlineAddresses.Add(new OamAddress(address));
            OnlinePathCollection paths = new OnlinePathCollection();
            paths.Add(path);
            return paths;
        }

        private ICoreObject Target(ICoreObject obj)
        {
            OnlineDevices devices = (OnlineDevices)WorkingContext.GetService(typeof(OnlineDevices));
            OnlineDevice device = devices == null ? null : devices.FindDevice(obj);
            return device == null ? null : device.Target;
        }
    }

    public class OnlineSequenceStateChangeEventArgs : EventArgs
    {
        public OnlineSequenceStateChangeEventArgs(ICoreObject onlineTarget)
        {
            OnlineTarget = onlineTarget;
        }

        public ICoreObject OnlineTarget { get; private set; }
    }

    /// <summary>Brackets a sequence of expensive online calls to one target.</summary>
    public interface IExpensiveCallsSequencingService
    {
        event EventHandler<OnlineSequenceStateChangeEventArgs> OnlineSequenceBeginEvent;
        event EventHandler<OnlineSequenceStateChangeEventArgs> OnlineSequenceEndEvent;
    }

    /// <summary>The sequencing service (a DLC); no part of the stand-in platform opens sequences.</summary>
    public class ExpensiveCallsSequencingService : StandInDlc, IExpensiveCallsSequencingService
    {
        public event EventHandler<OnlineSequenceStateChangeEventArgs> OnlineSequenceBeginEvent;
        public event EventHandler<OnlineSequenceStateChangeEventArgs> OnlineSequenceEndEvent;
    }

    /// <summary>The life list (accessible devices without a project).</summary>
    public interface ILifelistService
    {
        ICoreContext LifelistContext { get; }
    }

    /// <summary>Legitimation (access protection passwords) at PLCs.</summary>
    public interface ILegitimationService
    {
    }
}

namespace Siemens.Automation.DomainServices.Private
{
    /// <summary>The life list's jobs, in whose context results are marshalled.</summary>
    public interface ILifelistServicePrivate
    {
        int[] GetLifelistJobIds();
    }
}

namespace Siemens.Automation.DomainServices.Diagnosis
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// The value types of the diagnostic attributes (the platform's diagnosis meta data, filled by the start):
    /// an attribute's text from a device is read as a value of its type; without a type as an int, else as text.
    /// </summary>
    public static class DiagnosisAttributeTypes
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>(StringComparer.Ordinal);

        public static void Register(string attributeName, Type valueType)
        {
            lock (s_Types)
            {
                s_Types[attributeName] = valueType;
            }
        }

        /// <summary>The value of the text; null if it is no value of the attribute's type.</summary>
        public static object ToValue(string attributeName, string text)
        {
            if (text == null)
            {
                return null;
            }
            Type type;
            lock (s_Types)
            {
                s_Types.TryGetValue(attributeName, out type);
            }
            int number;
            bool isNumber = int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
            if (type != null && type.IsEnum)
            {
                if (isNumber)
                {
                    return Enum.IsDefined(type, number) ? Enum.ToObject(type, number) : null;
                }
                try
                {
                    return Enum.Parse(type, text, true);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
            return isNumber ? (object)number : text;
        }
    }
}
