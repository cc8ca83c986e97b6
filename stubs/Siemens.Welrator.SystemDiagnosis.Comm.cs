// Stand-in for the engineering platform (the SDAL communication layers, Siemens.Welrator.SystemDiagnosis.Comm):
// not part of this product. The classic layer talks to the stand-in devices (OnlineDevices of the working context).
namespace Siemens.Welrator.SystemDiagnosis.Comm.ClassicPE
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Connection;
    using Siemens.Welrator.SystemDiagnosis.Host;
    using Siemens.Welrator.SystemDiagnosis.Host.Classic;
    using Siemens.Welrator.SystemDiagnosis.Sdal;

    /// <summary>
    /// The classic communication layer (a DLC). Reads and writes answer from the device at once; an observed
    /// module's data are sent to the synchronizer after the device's response time: now, on each change of the
    /// module, and when the device goes offline (a communication error) or online again.
    /// </summary>
    public class ClassicCommunicationPE : StandInDlc, IClassicCommunication
    {
        private const uint ModuleStatusSslId = 0x91;
        private readonly List<Observation> m_Observations = new List<Observation>();
        private OnlineDevices m_Devices;
        private ISdalSynchronizeInvoke m_Synchronizer;
        private IHostOnlineStateService m_HostOnlineStates;
        private int m_OamCounter;

        public override void PostAttach()
        {
            m_Devices = (OnlineDevices)WorkingContext.GetService(typeof(OnlineDevices)) ?? new OnlineDevices();
            m_Devices.ModuleChanged += OnModuleChanged;
            m_Devices.TargetStateChanged += OnTargetStateChanged;
        }

        public override void Detach()
        {
            m_Devices.ModuleChanged -= OnModuleChanged;
            m_Devices.TargetStateChanged -= OnTargetStateChanged;
        }

        public void Init(IServiceProvider serviceProvider)
        {
            m_Synchronizer = (ISdalSynchronizeInvoke)serviceProvider.GetService(typeof(ISdalSynchronizeInvoke));
            m_HostOnlineStates = (IHostOnlineStateService)serviceProvider.GetService(typeof(IHostOnlineStateService));
            foreach (OnlineDevice device in m_Devices.Devices)
            {
                ReportHostState(device);
            }
        }

        public SdalResultinfo ReadValue(ICoreObject module, string name, out string value)
        {
            value = null;
            OnlineModule online;
            SdalResultinfo result = Reach(module, out online);
            if (online != null)
            {
                value = online.GetValue(name);
                if (value == null)
                {
                    result = SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
                }
            }
            return result;
        }

        public SdalResultinfo WriteValue(ICoreObject module, string name, string value)
        {
            OnlineModule online;
            SdalResultinfo result = Reach(module, out online);
            if (online != null)
            {
                if (online.GetValue(name) == null)
                {
                    return SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
                }
                online.SetValue(name, value);
            }
            return result;
        }

        public SdalResultinfo ReadRecord(ICoreObject module, int recordId, out byte[] data)
        {
            data = null;
            OnlineModule online;
            SdalResultinfo result = Reach(module, out online);
            if (online != null)
            {
                data = online.ReadRecord(recordId);
                if (data == null)
                {
                    result = SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
                }
            }
            return result;
        }

        public SdalResultinfo WriteRecord(ICoreObject module, int recordId, byte[] data, int offset)
        {
            OnlineModule online;
            SdalResultinfo result = Reach(module, out online);
            if (online != null && !online.WriteRecord(recordId, data, offset))
            {
                result = SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
            }
            return result;
        }

        public void Observe(ICoreObject module, int recordId, ushort dnnId, ClassicResultHandler handler)
        {
            Observation observation;
            lock (m_Observations)
            {
                observation = m_Observations.Find(delegate(Observation o) { return o.Handler == handler; });
                if (observation == null)
                {
                    observation = new Observation(module, m_Devices.FindModule(module), recordId, dnnId, handler);
                    m_Observations.Add(observation);
                }
            }
            Send(observation);
        }

        public void EndObserve(ClassicResultHandler handler)
        {
            lock (m_Observations)
            {
                m_Observations.RemoveAll(delegate(Observation o) { return o.Handler == handler; });
            }
        }

        /// <summary>The module online; a communication error if the device is offline, a remote error if it has no such module.</summary>
        private SdalResultinfo Reach(ICoreObject module, out OnlineModule online)
        {
            online = m_Devices.FindModule(module);
            if (online == null)
            {
                return SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_REMOTE_ERROR, 2);
            }
            if (!online.Device.IsOnline)
            {
                online = null;
                return SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_COMMUNICATION_ERROR, 5);
            }
            return SdalResultinfo.Good();
        }

        private void OnModuleChanged(object sender, OnlineDeviceEventArgs e)
        {
            foreach (Observation observation in Observations())
            {
                if (observation.Module == e.Module && (e.Name != null ? observation.RecordId == 0 : observation.RecordId == e.RecordId))
                {
                    Send(observation);
                }
            }
        }

        private void OnTargetStateChanged(object sender, OnlineDeviceEventArgs e)
        {
            ReportHostState(e.Device);
            foreach (Observation observation in Observations())
            {
                if (observation.Module != null && observation.Module.Device == e.Device)
                {
                    Send(observation);
                }
            }
        }

        private void ReportHostState(OnlineDevice device)
        {
            if (m_HostOnlineStates != null && device.Target != null)
            {
                m_HostOnlineStates.SetHostOnlineState(device.Target.Id.ToString(), device.IsOnline ? HostOnlineState.Online : HostOnlineState.Offline);
            }
        }

        private Observation[] Observations()
        {
            lock (m_Observations)
            {
                return m_Observations.ToArray();
            }
        }

        /// <summary>Sends the observed data after the device's response time (if still observed then).</summary>
        private void Send(Observation observation)
        {
            int delay = observation.Module == null ? 0 : observation.Module.Device.ResponseTime;
            if (delay <= 0)
            {
                Deliver(observation);
                return;
            }
            Timer timer = null;
            timer = new Timer(delegate
            {
                timer.Dispose();
                Deliver(observation);
            });
            timer.Change(delay, Timeout.Infinite);
        }

        private void Deliver(Observation observation)
        {
            lock (m_Observations)
            {
                if (!m_Observations.Contains(observation))
                {
                    return;
                }
            }
            byte[] data = null;
            SdalResultinfo result = (observation.Module == null)
                ? SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_REMOTE_ERROR, 2)
                : observation.Module.Device.IsOnline ? SdalResultinfo.Good() : SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_COMMUNICATION_ERROR, 5);
            if (result.Resultcode == SdalResultcode.OK && observation.RecordId == 0)
            {
                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> value in observation.Module.GetValues())
                {
                    text.Append(value.Key).Append('=').Append(value.Value).Append('\n');
                }
                data = Encoding.UTF8.GetBytes(text.ToString());
            }
            else if (result.Resultcode == SdalResultcode.OK)
            {
                data = observation.Module.ReadRecord(observation.RecordId);
                if (data == null)
                {
                    result = SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
                }
            }
            string connection = observation.Module == null ? string.Empty : observation.Module.Device.Target.Id.ToString();
            uint[] parameters = (observation.RecordId == 0)
                ? new uint[] { 0, 0, 0, ModuleStatusSslId, observation.DnnId, 0, 0, 0, 0 }
                : new uint[] { 0, 0, 0, (uint)observation.RecordId, 0, observation.DnnId, 1, 0, 0 };
            m_Synchronizer.EnqueueClassicResult(observation.Handler, data, DateTime.UtcNow, Interlocked.Increment(ref m_OamCounter),
                result, false, observation.RecordId == 0 ? "SystemStateList" : "ProfinetDataSet", parameters, connection);
        }

        private class Observation
        {
            public Observation(ICoreObject coreObject, OnlineModule module, int recordId, ushort dnnId, ClassicResultHandler handler)
            {
                CoreObject = coreObject;
                Module = module;
                RecordId = recordId;
                DnnId = dnnId;
                Handler = handler;
            }

            public ICoreObject CoreObject { get; private set; }
            public OnlineModule Module { get; private set; }
            public int RecordId { get; private set; }
            public ushort DnnId { get; private set; }
            public ClassicResultHandler Handler { get; private set; }
        }
    }
}
