// Stand-in for the engineering platform (the SDAL host layer, Siemens.Welrator.SystemDiagnosis.Host and its
// Classic and Innovation parts): not part of this product.
namespace Siemens.Welrator.SystemDiagnosis.Host
{
    using System;

    public enum HostOnlineState
    {
        Undefined,
        Online,
        Offline
    }

    public class HostOnlineStateChangedEventArgs : EventArgs
    {
        public HostOnlineStateChangedEventArgs(string hostId, HostOnlineState hostOnlineState)
        {
            HostId = hostId;
            HostOnlineState = hostOnlineState;
        }

        public string HostId { get; private set; }
        public HostOnlineState HostOnlineState { get; private set; }
    }

    /// <summary>The online state of each host as the communication layers see it.</summary>
    public interface IHostOnlineStateService
    {
        HostOnlineState GetHostOnlineState(string hostId);
        void SetHostOnlineState(string hostId, HostOnlineState hostOnlineState);
        event EventHandler<HostOnlineStateChangedEventArgs> HostOnlineStateChanged;
    }
}

namespace Siemens.Welrator.SystemDiagnosis.Host.Classic
{
    using System;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.SystemDiagnosis.Sdal;
    using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

    /// <summary>
    /// The classic (S7) communication layer: reads and writes the values and data records of a device's modules,
    /// and observes a module: its current data and every change are handed to the PE layer's synchronizer
    /// (ISdalSynchronizeInvoke.EnqueueClassicResult) as a "SystemStateList" (values) or "ProfinetDataSet" (record) result.
    /// </summary>
    public interface IClassicCommunication
    {
        void Init(IServiceProvider serviceProvider);

        SdalResultinfo ReadValue(ICoreObject module, string name, out string value);
        SdalResultinfo WriteValue(ICoreObject module, string name, string value);
        SdalResultinfo ReadRecord(ICoreObject module, int recordId, out byte[] data);
        SdalResultinfo WriteRecord(ICoreObject module, int recordId, byte[] data, int offset);

        /// <summary>Observes a module's values (recordId 0) or a data record; delivers the current data now.</summary>
        void Observe(ICoreObject module, int recordId, ushort dnnId, ClassicResultHandler handler);
        void EndObserve(ClassicResultHandler handler);
    }

    /// <summary>The device type information of a node (its hardware object and host).</summary>
    public class NodeBase
    {
        public NodeBase(ICoreObject coreObject, ClassicHost host)
        {
            CoreObject = coreObject;
            Host = host;
        }

        public ICoreObject CoreObject { get; private set; }
        public ClassicHost Host { get; private set; }
    }

    public class ClassicHost
    {
        public ClassicHost()
        {
            ClassicHostLibrary = new ClassicHostLibrary();
        }

        public ClassicHostLibrary ClassicHostLibrary { get; private set; }
    }

    public class ClassicHostLibrary
    {
        /// <summary>The logical (I/O) start address of the module: its "Address" in the project file, else 0.</summary>
        public uint GetSignificantLogicalAddress(NodeBase dti)
        {
            uint address;
            object value = dti.CoreObject.GetAttributeValue("Address");
            return uint.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out address) ? address : 0;
        }
    }

    /// <summary>A node of a classic host: it gives the caches of its data records.</summary>
    public interface IClassicNode
    {
        NodeBase Dti { get; }
        IDatasetCache GetDatasetCache(int dataRecordId);
    }

    public interface IDatasetCache
    {
        ICoreObject CoreObject { get; set; }
        IDataset Dataset { get; }
        NodeBase Node { get; }
    }
}

namespace Siemens.Welrator.SystemDiagnosis.Host.Innovation
{
    /// <summary>The communication layer of innovation (OMS) devices; the stand-in devices are classic ones.</summary>
    public interface IInnovationCommunication
    {
    }

    public interface IInnovationAlarmService
    {
    }
}
