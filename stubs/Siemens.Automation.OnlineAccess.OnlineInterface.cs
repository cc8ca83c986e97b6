// Stand-in for the engineering platform (online access, Siemens.Automation.OnlineAccess.OnlineInterface): not part of this product.
// The stand-in devices: each station of the project file whose objects carry "Online.*" attributes is a device
// that can be reached online. Its target (the object with "Online.State") is online or offline; its modules hold
// the values ("Online.<attribute>") and data records ("Online.Record.<id>", "Online.PeripheralData", hex bytes)
// that the device reports. Reads answer from them, writes change them, and every change raises an event.
namespace Siemens.Automation.OnlineAccess.OnlineInterface.Connection
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using Siemens.Automation.ObjectFrame;

    public class OnlineDeviceEventArgs : EventArgs
    {
        public OnlineDeviceEventArgs(OnlineDevice device, OnlineModule module, string name, int recordId)
        {
            Device = device;
            Module = module;
            Name = name;
            RecordId = recordId;
        }

        public OnlineDevice Device { get; private set; }
        /// <summary>The module that changed; null for a change of the device's online state.</summary>
        public OnlineModule Module { get; private set; }
        /// <summary>The value that changed; null for a data record.</summary>
        public string Name { get; private set; }
        public int RecordId { get; private set; }
    }

    /// <summary>The devices of a project that the stand-in platform reaches online.</summary>
    public class OnlineDevices
    {
        public const string Prefix = "Online.";
        public const string RecordPrefix = "Online.Record.";
        public const string PeripheralData = "Online.PeripheralData";
        public const int PeripheralDataRecordId = int.MaxValue;

        private readonly List<OnlineDevice> m_Devices = new List<OnlineDevice>();

        /// <summary>Raised when a device goes online or offline.</summary>
        public event EventHandler<OnlineDeviceEventArgs> TargetStateChanged;

        /// <summary>Raised when a value or a data record of a module changes.</summary>
        public event EventHandler<OnlineDeviceEventArgs> ModuleChanged;

        public IList<OnlineDevice> Devices { get { return m_Devices; } }

        /// <summary>Connects to the devices that the project file describes.</summary>
        public static OnlineDevices Connect(ProjectStore store)
        {
            OnlineDevices devices = new OnlineDevices();
            foreach (ICoreObject station in store.Roots)
            {
                OnlineDevice device = null;
                foreach (ICoreObject obj in Subtree(station))
                {
                    CoreObject core = obj as CoreObject;
                    if (core == null)
                    {
                        continue;
                    }
                    bool hasOnlineData = false;
                    foreach (string name in core.AttributeNames)
                    {
                        hasOnlineData |= name.StartsWith(Prefix, StringComparison.Ordinal);
                    }
                    if (!hasOnlineData)
                    {
                        continue;
                    }
                    if (device == null)
                    {
                        device = new OnlineDevice(devices, station);
                        devices.m_Devices.Add(device);
                    }
                    device.Add(core);
                }
            }
            return devices;
        }

        /// <summary>The device of the station that holds the object; null if it has none.</summary>
        public OnlineDevice FindDevice(ICoreObject obj)
        {
            ICoreObject station = obj;
            while (station != null && station.Parent != null)
            {
                station = station.Parent;
            }
            foreach (OnlineDevice device in m_Devices)
            {
                if (device.Station == station)
                {
                    return device;
                }
            }
            return null;
        }

        public OnlineModule FindModule(ICoreObject obj)
        {
            OnlineDevice device = FindDevice(obj);
            return device == null ? null : device.FindModule(obj);
        }

        internal void RaiseTargetStateChanged(OnlineDevice device)
        {
            EventHandler<OnlineDeviceEventArgs> handler = TargetStateChanged;
            if (handler != null)
            {
                handler(this, new OnlineDeviceEventArgs(device, null, null, 0));
            }
        }

        internal void RaiseModuleChanged(OnlineModule module, string name, int recordId)
        {
            EventHandler<OnlineDeviceEventArgs> handler = ModuleChanged;
            if (handler != null)
            {
                handler(this, new OnlineDeviceEventArgs(module.Device, module, name, recordId));
            }
        }

        private static IEnumerable<ICoreObject> Subtree(ICoreObject root)
        {
            yield return root;
            foreach (ICoreObject child in root.Children)
            {
                foreach (ICoreObject obj in Subtree(child))
                {
                    yield return obj;
                }
            }
        }

        public static byte[] ParseBytes(string text)
        {
            string hex = (text ?? string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        public static string FormatBytes(byte[] bytes)
        {
            return bytes == null ? "null" : BitConverter.ToString(bytes).Replace("-", " ");
        }
    }

    /// <summary>One station reached online: its target (CPU) and the modules that report diagnostic data.</summary>
    public class OnlineDevice
    {
        private readonly OnlineDevices m_Owner;
        private readonly List<OnlineModule> m_Modules = new List<OnlineModule>();
        private bool m_IsOnline;

        internal OnlineDevice(OnlineDevices owner, ICoreObject station)
        {
            m_Owner = owner;
            Station = station;
        }

        public ICoreObject Station { get; private set; }

        /// <summary>The object that carries "Online.State": the target of the online connection.</summary>
        public ICoreObject Target { get; private set; }

        /// <summary>The time the device takes to answer a request, in ms ("Online.ResponseTime" of the target).</summary>
        public int ResponseTime { get; private set; }

        public IList<OnlineModule> Modules { get { return m_Modules; } }

        public bool IsOnline
        {
            get { lock (this) { return m_IsOnline; } }
        }

        internal void Add(CoreObject obj)
        {
            OnlineModule module = new OnlineModule(this, obj);
            m_Modules.Add(module);
            string state = module.GetValue("State");
            if (state != null && Target == null)
            {
                Target = obj;
                m_IsOnline = string.Equals(state, "Connected", StringComparison.OrdinalIgnoreCase);
                int responseTime;
                ResponseTime = int.TryParse(module.GetValue("ResponseTime"), out responseTime) ? responseTime : 0;
            }
        }

        public OnlineModule FindModule(ICoreObject obj)
        {
            foreach (OnlineModule module in m_Modules)
            {
                if (module.CoreObject == obj)
                {
                    return module;
                }
            }
            return null;
        }

        /// <summary>The connection to the device is lost (cable pulled, device switched off).</summary>
        public void GoOffline()
        {
            SetOnline(false);
        }

        public void GoOnline()
        {
            SetOnline(true);
        }

        private void SetOnline(bool online)
        {
            lock (this)
            {
                if (m_IsOnline == online)
                {
                    return;
                }
                m_IsOnline = online;
            }
            m_Owner.RaiseTargetStateChanged(this);
        }

        internal void RaiseModuleChanged(OnlineModule module, string name, int recordId)
        {
            m_Owner.RaiseModuleChanged(module, name, recordId);
        }
    }

    /// <summary>A module of a device: the values and data records it reports, read from the project file.</summary>
    public class OnlineModule
    {
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>(StringComparer.Ordinal);
        private readonly Dictionary<int, byte[]> m_Records = new Dictionary<int, byte[]>();

        internal OnlineModule(OnlineDevice device, CoreObject obj)
        {
            Device = device;
            CoreObject = obj;
            foreach (string name in obj.AttributeNames)
            {
                string text = Convert.ToString(obj.GetAttributeValue(name), CultureInfo.InvariantCulture);
                if (name == OnlineDevices.PeripheralData)
                {
                    m_Records[OnlineDevices.PeripheralDataRecordId] = OnlineDevices.ParseBytes(text);
                }
                else if (name.StartsWith(OnlineDevices.RecordPrefix, StringComparison.Ordinal))
                {
                    m_Records[int.Parse(name.Substring(OnlineDevices.RecordPrefix.Length), CultureInfo.InvariantCulture)] = OnlineDevices.ParseBytes(text);
                }
                else if (name.StartsWith(OnlineDevices.Prefix, StringComparison.Ordinal))
                {
                    m_Values[name.Substring(OnlineDevices.Prefix.Length)] = text;
                }
            }
        }

        public OnlineDevice Device { get; private set; }
        public ICoreObject CoreObject { get; private set; }

        /// <summary>The value the module reports; null if it has none of that name.</summary>
        public string GetValue(string name)
        {
            lock (this)
            {
                string value;
                return m_Values.TryGetValue(name, out value) ? value : null;
            }
        }

        /// <summary>A copy of all values (a snapshot of the module's state).</summary>
        public IDictionary<string, string> GetValues()
        {
            lock (this)
            {
                return new Dictionary<string, string>(m_Values, StringComparer.Ordinal);
            }
        }

        /// <summary>The module's value changes (the device reports a new state, or a client wrote it).</summary>
        public void SetValue(string name, string value)
        {
            lock (this)
            {
                if (m_Values.ContainsKey(name) && m_Values[name] == value)
                {
                    return;
                }
                m_Values[name] = value;
            }
            Device.RaiseModuleChanged(this, name, 0);
        }

        /// <summary>The data record; null if the module has no record of that id.</summary>
        public byte[] ReadRecord(int recordId)
        {
            lock (this)
            {
                byte[] data;
                return m_Records.TryGetValue(recordId, out data) ? (byte[])data.Clone() : null;
            }
        }

        /// <summary>Writes the bytes into the record at the offset; false if the module has no record of that id.</summary>
        public bool WriteRecord(int recordId, byte[] data, int offset)
        {
            lock (this)
            {
                byte[] record;
                if (!m_Records.TryGetValue(recordId, out record))
                {
                    return false;
                }
                if (recordId != OnlineDevices.PeripheralDataRecordId)
                {
                    record = new byte[0];
                }
                byte[] written = new byte[Math.Max(record.Length, offset + data.Length)];
                Array.Copy(record, written, record.Length);
                Array.Copy(data, 0, written, offset, data.Length);
                m_Records[recordId] = written;
            }
            Device.RaiseModuleChanged(this, null, recordId);
            return true;
        }

        public override string ToString()
        {
            return CoreObject.Name;
        }
    }
}

namespace Siemens.Automation.OnlineAccess.OnlineInterface
{
    using System;
    using System.Collections.Generic;

    /// <summary>An address of a device on a subnet.</summary>
    public interface IOamAddress
    {
    }

    public class OnlineAddressCollection : List<IOamAddress>
    {
    }

    public class OnlinePath
    {
        public OnlinePath()
        {
            OnlineAddresses = new OnlineAddressCollection();
        }

        public OnlineAddressCollection OnlineAddresses { get; private set; }
    }

    public class OnlinePathCollection : List<OnlinePath>
    {
    }

    /// <summary>An object has no online address.</summary>
    [Serializable]
    public class AddressNotFoundException : Exception
    {
        public AddressNotFoundException(string message)
            : base(message)
        {
        }
    }

    /// <summary>An address given by its text (the "Address" of the device's target in the project file).</summary>
    public class OamAddress : IOamAddress
    {
        private readonly string m_Text;

        public OamAddress(string text)
        {
            m_Text = text;
        }

        public override string ToString()
        {
            return m_Text;
        }
    }
}
