// Stand-in for the engineering platform (the SDAL interfaces, Siemens.Welrator.SystemDiagnosis.Sdal.Interface):
// not part of this product.
namespace Siemens.Welrator.SystemDiagnosis.Sdal.Interface
{
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.SystemDiagnosis.Model;

    /// <summary>The dnn ids of the hardware objects of one host (graph carrier).</summary>
    public class DnnIdTable
    {
        public const ushort InvalidDnnId = 0xFFFF;

        private readonly Dictionary<ObjectId, ushort> m_DnnIds = new Dictionary<ObjectId, ushort>();
        private readonly Dictionary<ushort, ObjectId> m_ObjectIds = new Dictionary<ushort, ObjectId>();

        public void Add(ObjectId objectId, ushort dnnId)
        {
            m_DnnIds[objectId] = dnnId;
            m_ObjectIds[dnnId] = objectId;
        }

        /// <summary>The dnn id of the object; 0xFFFF if the host has no node for it.</summary>
        public ushort GetDnnId(ObjectId objectId)
        {
            ushort dnnId;
            return m_DnnIds.TryGetValue(objectId, out dnnId) ? dnnId : InvalidDnnId;
        }

        /// <summary>The object of the dnn id; ObjectId.Empty if there is none.</summary>
        public ObjectId GetObjectId(ushort dnnId)
        {
            ObjectId objectId;
            return m_ObjectIds.TryGetValue(dnnId, out objectId) ? objectId : ObjectId.Empty;
        }

        /// <summary>The table that a diag item carries: none in the stand-in (the host description provider gives the tables).</summary>
        public static DnnIdTable GetTable(IDiagItemData diagItemData)
        {
            return null;
        }
    }

    /// <summary>Decodes a PROFINET device name.</summary>
    public interface IPnDeviceNameDecoder
    {
        string DecodeDeviceName(string rawText);
    }
}

namespace Siemens.Welrator.SystemDiagnosis.Sdal.Interface.Host.Innovation
{
    /// <summary>Gives the compile id of a controller (S7-1500 online consistency).</summary>
    public interface ICompileIdProvider
    {
        byte[] GetCompileId(string hostId);
    }
}
