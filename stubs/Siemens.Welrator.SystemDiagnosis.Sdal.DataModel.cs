// Stand-in for the engineering platform (the SDAL data model, Siemens.Welrator.SystemDiagnosis.Sdal.DataModel,
// and the diagnosis model, Siemens.Welrator.SystemDiagnosis.Model): not part of this product.
namespace Siemens.Welrator.SystemDiagnosis.Sdal.DataModel
{
    using System.Collections.Generic;

    /// <summary>The DNN graph of a host: its diagnostic nodes and how they nest.</summary>
    public class DnnGraph
    {
        private readonly List<DnnNode> m_Nodes = new List<DnnNode>();

        public DnnGraph(string hostId, ushort topLevelDnnId)
        {
            HostId = hostId;
            TopLevelDnnId = topLevelDnnId;
        }

        public string HostId { get; private set; }
        /// <summary>The node of the host itself (the graph carrier).</summary>
        public ushort TopLevelDnnId { get; private set; }
        public IList<DnnNode> Nodes { get { return m_Nodes; } }
    }

    public class DnnNode
    {
        public const ushort NoParent = 0xFFFF;

        public DnnNode(ushort dnnId, string objectId, ushort parentDnnId)
        {
            DnnId = dnnId;
            ObjectId = objectId;
            ParentDnnId = parentDnnId;
        }

        public ushort DnnId { get; private set; }
        public string ObjectId { get; private set; }
        public ushort ParentDnnId { get; private set; }
    }
}

namespace Siemens.Welrator.SystemDiagnosis.Model
{
    /// <summary>The diagnostic data of a hardware object (attribute set of its diag item).</summary>
    public interface IDiagItemData
    {
    }

    /// <summary>The diag item that belongs to a hardware object.</summary>
    public static class DiagItemData
    {
        public static class InRelations
        {
            public const string DeviceItem2DiagItem = "DeviceItem2DiagItem";
        }
    }
}
