// Stand-in for the engineering platform (the SDAL core, Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore): not part
// of this product. A context per host holds a node per DNN of the host's description; a node reads and writes the
// values and data records of its hardware object through the classic communication layer and runs the
// subscriptions on them: the layer's results arrive through the PE layer's synchronizer and are raised to the
// subscribers as attribute or dataset events, a value only when it changed.
namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Text;
    using Siemens.Automation.DomainServices.Diagnosis;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.SystemDiagnosis.Host.Classic;
    using Siemens.Welrator.SystemDiagnosis.Sdal.DataModel;

    /// <summary>The handle of a subscription.</summary>
    public interface IRequestHandle
    {
    }

    public class DatasetEventArgs : EventArgs
    {
        public DatasetEventArgs(int dataRecordId, object clientObject, SdalResultinfo resultinfo, object result, DateTime timestamp)
        {
            DataRecordId = dataRecordId;
            ClientObject = clientObject;
            Resultinfo = resultinfo;
            Result = result;
            Timestamp = timestamp;
        }

        public int DataRecordId { get; private set; }
        public object ClientObject { get; private set; }
        public SdalResultinfo Resultinfo { get; private set; }
        public object Result { get; private set; }
        public DateTime Timestamp { get; private set; }
    }

    /// <summary>Opens and closes the contexts of hosts.</summary>
    public interface IAccess
    {
        /// <summary>The context of the host; null when the host has no description.</summary>
        IContext CreateContext(string hostId);
        void ReleaseContext(IContext context);
    }

    public interface IContext
    {
        string HostId { get; }
        /// <summary>The node of the DNN; null if the host has none of that id.</summary>
        INavigation GetINavigation(ushort dnnId);
    }

    public interface INavigation
    {
        IData GetIData();
        INavigation GetTopLevel();
        ReadOnlyCollection<INavigation> GetParents();
    }

    public interface IData
    {
        ushort DnnId { get; }
        SdalResultinfo GetAttributeSync(string attributeName, ref object value);
        SdalResultinfo SetAttribute(string attributeName, object value);
        IRequestHandle CreateSubscription(string attributeName, EventHandler<AttributeEventArgs> handler, object clientObject);
        void StartSubscription(IRequestHandle handle);
        void EndSubscription(IRequestHandle handle);
    }

    public interface IDataset
    {
        uint LogicalAddress { get; set; }
        uint SignificantLogicalAddress { get; set; }
        SdalResultinfo Read(int dataRecordId, uint datasetLength, ref object value);
        SdalResultinfo Write(int dataRecordId, object value);
        IRequestHandle CreateSubscription(int dataRecordId, uint datasetLength, EventHandler<DatasetEventArgs> handler, object clientObject);
        void StartSubscription(IRequestHandle handle);
        void EndSubscription(IRequestHandle handle);
    }

    /// <summary>The SDAL core's access object; a derived class gives the services and the hosts' DNN graphs.</summary>
    public abstract class AccessManager : IAccess
    {
        public abstract IServiceProvider Services { get; }

        protected abstract DnnGraph GetDnnGraph(string hostId);

        public IContext CreateContext(string hostId)
        {
            DnnGraph graph = GetDnnGraph(hostId);
            return graph == null ? null : new SdalContext(this, graph);
        }

        public void ReleaseContext(IContext context)
        {
            SdalContext sdalContext = context as SdalContext;
            if (sdalContext != null)
            {
                sdalContext.Close();
            }
        }
    }

    internal class SdalContext : IContext
    {
        private readonly Dictionary<ushort, SdalNode> m_Nodes = new Dictionary<ushort, SdalNode>();

        public SdalContext(AccessManager access, DnnGraph graph)
        {
            HostId = graph.HostId;
            Communication = (IClassicCommunication)access.Services.GetService(typeof(IClassicCommunication));
            ICoreContext coreContext = (ICoreContext)access.Services.GetService(typeof(ICoreContext));
            ClassicHost host = new ClassicHost();
            foreach (DnnNode node in graph.Nodes)
            {
                ICoreObject obj = coreContext.LookupInstance(new ObjectId(node.ObjectId));
                m_Nodes[node.DnnId] = new SdalNode(this, node, obj, new NodeBase(obj, host));
            }
            TopLevel = GetNode(graph.TopLevelDnnId);
        }

        public string HostId { get; private set; }
        public IClassicCommunication Communication { get; private set; }
        public SdalNode TopLevel { get; private set; }

        public INavigation GetINavigation(ushort dnnId)
        {
            return GetNode(dnnId);
        }

        public SdalNode GetNode(ushort dnnId)
        {
            SdalNode node;
            return m_Nodes.TryGetValue(dnnId, out node) ? node : null;
        }

        public void Close()
        {
            foreach (SdalNode node in m_Nodes.Values)
            {
                node.Close();
            }
        }
    }

    internal class SdalNode : INavigation, IData, IClassicNode
    {
        private readonly SdalContext m_Context;
        private readonly DnnNode m_Node;
        private readonly ICoreObject m_Object;
        private readonly List<AttributeSubscription> m_Subscriptions = new List<AttributeSubscription>();
        private readonly Dictionary<int, SdalDataset> m_Datasets = new Dictionary<int, SdalDataset>();
        private ClassicResultHandler m_Observer;
        private int m_LastOamCounter;

        public SdalNode(SdalContext context, DnnNode node, ICoreObject obj, NodeBase dti)
        {
            m_Context = context;
            m_Node = node;
            m_Object = obj;
            Dti = dti;
        }

        public ushort DnnId { get { return m_Node.DnnId; } }
        public NodeBase Dti { get; private set; }
        internal ICoreObject CoreObject { get { return m_Object; } }
        internal IClassicCommunication Communication { get { return m_Context.Communication; } }

        public IData GetIData()
        {
            return this;
        }

        public INavigation GetTopLevel()
        {
            return m_Context.TopLevel;
        }

        public ReadOnlyCollection<INavigation> GetParents()
        {
            List<INavigation> parents = new List<INavigation>();
            SdalNode parent = m_Context.GetNode(m_Node.ParentDnnId);
            if (parent != null)
            {
                parents.Add(parent);
            }
            return parents.AsReadOnly();
        }

        public IDatasetCache GetDatasetCache(int dataRecordId)
        {
            lock (m_Datasets)
            {
                SdalDataset dataset;
                if (!m_Datasets.TryGetValue(dataRecordId, out dataset))
                {
                    dataset = new SdalDataset(this, dataRecordId);
                    m_Datasets.Add(dataRecordId, dataset);
                }
                return dataset;
            }
        }

        public SdalResultinfo GetAttributeSync(string attributeName, ref object value)
        {
            string text;
            SdalResultinfo result = Communication.ReadValue(m_Object, attributeName, out text);
            value = (result.Resultcode == SdalResultcode.OK) ? DiagnosisAttributeTypes.ToValue(attributeName, text) : null;
            return result;
        }

        public SdalResultinfo SetAttribute(string attributeName, object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (DiagnosisAttributeTypes.ToValue(attributeName, text) == null)
            {
                return SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
            }
            return Communication.WriteValue(m_Object, attributeName, text);
        }

        public IRequestHandle CreateSubscription(string attributeName, EventHandler<AttributeEventArgs> handler, object clientObject)
        {
            return new AttributeSubscription(attributeName, handler, clientObject);
        }

        public void StartSubscription(IRequestHandle handle)
        {
            lock (m_Subscriptions)
            {
                m_Subscriptions.Add((AttributeSubscription)handle);
                if (m_Observer == null)
                {
                    m_Observer = OnValues;
                }
            }
            Communication.Observe(m_Object, 0, DnnId, m_Observer);
        }

        public void EndSubscription(IRequestHandle handle)
        {
            ClassicResultHandler observer = null;
            lock (m_Subscriptions)
            {
                m_Subscriptions.Remove((AttributeSubscription)handle);
                if (m_Subscriptions.Count == 0)
                {
                    observer = m_Observer;
                    m_Observer = null;
                }
            }
            if (observer != null)
            {
                Communication.EndObserve(observer);
            }
        }

        /// <summary>A result of the communication layer: the module's values as "name=value" lines.</summary>
        private void OnValues(byte[] result, DateTime timestamp, int oamCounter, SdalResultinfo resultinfo, bool ignoreCounter)
        {
            List<KeyValuePair<AttributeSubscription, AttributeEventArgs>> events = new List<KeyValuePair<AttributeSubscription, AttributeEventArgs>>();
            lock (m_Subscriptions)
            {
                if (!ignoreCounter && oamCounter < m_LastOamCounter)
                {
                    return;
                }
                m_LastOamCounter = oamCounter;
                Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.Ordinal);
                if (result != null)
                {
                    foreach (string line in Encoding.UTF8.GetString(result).Split('\n'))
                    {
                        int separator = line.IndexOf('=');
                        if (separator > 0)
                        {
                            values[line.Substring(0, separator)] = line.Substring(separator + 1);
                        }
                    }
                }
                foreach (AttributeSubscription subscription in m_Subscriptions)
                {
                    SdalResultinfo info = resultinfo;
                    string text = null;
                    if (info.Resultcode == SdalResultcode.OK && !values.TryGetValue(subscription.AttributeName, out text))
                    {
                        info = SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
                    }
                    string key = info.Resultcode + ":" + text;
                    if (key != subscription.LastKey)
                    {
                        subscription.LastKey = key;
                        object value = (info.Resultcode == SdalResultcode.OK) ? DiagnosisAttributeTypes.ToValue(subscription.AttributeName, text) : null;
                        events.Add(new KeyValuePair<AttributeSubscription, AttributeEventArgs>(subscription,
                            new AttributeEventArgs(subscription.AttributeName, subscription.ClientObject, info, value, timestamp)));
                    }
                }
            }
            foreach (KeyValuePair<AttributeSubscription, AttributeEventArgs> pair in events)
            {
                pair.Key.Handler(this, pair.Value);
            }
        }

        public void Close()
        {
            lock (m_Subscriptions)
            {
                m_Subscriptions.Clear();
            }
            if (m_Observer != null)
            {
                Communication.EndObserve(m_Observer);
                m_Observer = null;
            }
            lock (m_Datasets)
            {
                foreach (SdalDataset dataset in m_Datasets.Values)
                {
                    dataset.Close();
                }
            }
        }

        public override string ToString()
        {
            return "DNN " + DnnId + " (" + m_Object + ")";
        }
    }

    internal class AttributeSubscription : IRequestHandle
    {
        public AttributeSubscription(string attributeName, EventHandler<AttributeEventArgs> handler, object clientObject)
        {
            AttributeName = attributeName;
            Handler = handler;
            ClientObject = clientObject;
        }

        public string AttributeName { get; private set; }
        public EventHandler<AttributeEventArgs> Handler { get; private set; }
        public object ClientObject { get; private set; }
        /// <summary>Result code and value last raised; a result is raised again only when it differs.</summary>
        public string LastKey { get; set; }
    }

    internal class DatasetSubscription : IRequestHandle
    {
        public DatasetSubscription(int dataRecordId, uint datasetLength, EventHandler<DatasetEventArgs> handler, object clientObject)
        {
            DataRecordId = dataRecordId;
            DatasetLength = datasetLength;
            Handler = handler;
            ClientObject = clientObject;
        }

        public int DataRecordId { get; private set; }
        public uint DatasetLength { get; private set; }
        public EventHandler<DatasetEventArgs> Handler { get; private set; }
        public object ClientObject { get; private set; }
        public ClassicResultHandler Observer { get; set; }
    }

    /// <summary>A data record of a node (int.MaxValue: the module's peripheral data at its logical address).</summary>
    internal class SdalDataset : IDatasetCache, IDataset
    {
        private readonly SdalNode m_Node;
        private readonly int m_DataRecordId;
        private readonly List<DatasetSubscription> m_Subscriptions = new List<DatasetSubscription>();

        public SdalDataset(SdalNode node, int dataRecordId)
        {
            m_Node = node;
            m_DataRecordId = dataRecordId;
        }

        public ICoreObject CoreObject { get; set; }
        public IDataset Dataset { get { return this; } }
        public NodeBase Node { get { return m_Node.Dti; } }
        public uint LogicalAddress { get; set; }
        public uint SignificantLogicalAddress { get; set; }

        /// <summary>The offset of the access in the module's peripheral data; 0 for a data record.</summary>
        private int Offset
        {
            get
            {
                return m_DataRecordId == int.MaxValue
                    ? (int)(SignificantLogicalAddress - m_Node.Dti.Host.ClassicHostLibrary.GetSignificantLogicalAddress(m_Node.Dti))
                    : 0;
            }
        }

        public SdalResultinfo Read(int dataRecordId, uint datasetLength, ref object value)
        {
            byte[] data;
            SdalResultinfo result = m_Node.Communication.ReadRecord(m_Node.CoreObject, dataRecordId, out data);
            value = (result.Resultcode == SdalResultcode.OK) ? Cut(data, Offset, datasetLength) : null;
            return result;
        }

        public SdalResultinfo Write(int dataRecordId, object value)
        {
            byte[] data = value as byte[];
            if (data == null)
            {
                return SdalResultinfo.Failed(SdalResultcode.SDAL_RESULTCODE_PARAM_ERROR, 1);
            }
            return m_Node.Communication.WriteRecord(m_Node.CoreObject, dataRecordId, data, Offset);
        }

        public IRequestHandle CreateSubscription(int dataRecordId, uint datasetLength, EventHandler<DatasetEventArgs> handler, object clientObject)
        {
            return new DatasetSubscription(dataRecordId, datasetLength, handler, clientObject);
        }

        public void StartSubscription(IRequestHandle handle)
        {
            DatasetSubscription subscription = (DatasetSubscription)handle;
            int offset = Offset;
            subscription.Observer = delegate(byte[] result, DateTime timestamp, int oamCounter, SdalResultinfo resultinfo, bool ignoreCounter)
            {
                lock (m_Subscriptions)
                {
                    if (!m_Subscriptions.Contains(subscription))
                    {
                        return;
                    }
                }
                object value = (resultinfo.Resultcode == SdalResultcode.OK) ? Cut(result, offset, subscription.DatasetLength) : null;
                subscription.Handler(this, new DatasetEventArgs(subscription.DataRecordId, subscription.ClientObject, resultinfo, value, timestamp));
            };
            lock (m_Subscriptions)
            {
                m_Subscriptions.Add(subscription);
            }
            m_Node.Communication.Observe(m_Node.CoreObject, subscription.DataRecordId, m_Node.DnnId, subscription.Observer);
        }

        public void EndSubscription(IRequestHandle handle)
        {
            DatasetSubscription subscription = (DatasetSubscription)handle;
            lock (m_Subscriptions)
            {
                m_Subscriptions.Remove(subscription);
            }
            m_Node.Communication.EndObserve(subscription.Observer);
        }

        public void Close()
        {
            foreach (DatasetSubscription subscription in m_Subscriptions.ToArray())
            {
                EndSubscription(subscription);
            }
        }

        /// <summary>The bytes from the offset on, at most the length (0: all).</summary>
        private static byte[] Cut(byte[] data, int offset, uint length)
        {
            if (data == null)
            {
                return null;
            }
            int start = Math.Min(Math.Max(offset, 0), data.Length);
            int count = data.Length - start;
            if (length > 0 && length < count)
            {
                count = (int)length;
            }
            byte[] cut = new byte[count];
            Array.Copy(data, start, cut, 0, count);
            return cut;
        }
    }
}
