// Stand-in for the engineering platform (the SDEL site, Siemens.Welrator.SystemDiagnosis.Sdel): not part of this product.
namespace Siemens.Welrator.SystemDiagnosis.Sdel
{
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.SystemDiagnosis.Basics;
    using Siemens.Welrator.SystemDiagnosis.Basics.Rdf;
    using Siemens.Welrator.SystemDiagnosis.Sdal.DataModel;
    using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;

    /// <summary>
    /// Describes hosts (a DLC): the DNN graph of a graph carrier holds a node for every hardware object of the
    /// carrier's station (the objects below the station's root, dnn ids 1, 2, ... in the order of the project file);
    /// a node's parent is the node of its parent object.
    /// </summary>
    public class SdelSite : StandInDlc, IHostDescriptionProvider
    {
        public byte[] GetHostDescription(ICoreObject host, TargetPlattform plattform, object options)
        {
            return RdfSerializer.Serialize(GetGraph(host));
        }

        public DnnIdTable GetDnnIdTable(ICoreObject graphCarrier)
        {
            DnnIdTable table = new DnnIdTable();
            foreach (DnnNode node in GetGraph(graphCarrier).Nodes)
            {
                table.Add(new ObjectId(node.ObjectId), node.DnnId);
            }
            return table;
        }

        private static DnnGraph GetGraph(ICoreObject graphCarrier)
        {
            ICoreObject station = graphCarrier;
            while (station.Parent != null)
            {
                station = station.Parent;
            }
            List<ICoreObject> objects = new List<ICoreObject>();
            Collect(station, objects);
            ushort topLevel = (ushort)(objects.IndexOf(graphCarrier) + 1);
            DnnGraph graph = new DnnGraph(graphCarrier.Id.ToString(), topLevel);
            for (int i = 0; i < objects.Count; i++)
            {
                int parent = objects.IndexOf(objects[i].Parent);
                graph.Nodes.Add(new DnnNode((ushort)(i + 1), objects[i].Id.ToString(), parent < 0 ? DnnNode.NoParent : (ushort)(parent + 1)));
            }
            return graph;
        }

        private static void Collect(ICoreObject parent, List<ICoreObject> objects)
        {
            foreach (ICoreObject child in parent.Children)
            {
                objects.Add(child);
                Collect(child, objects);
            }
        }
    }
}
