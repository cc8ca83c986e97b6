// Stand-in for the engineering platform (the system diagnosis basics, Siemens.Welrator.SystemDiagnosis.Basics):
// not part of this product. Trace, the SDAL meta switches, error catalogue numbers and the RDF host description.
namespace Siemens.Welrator.SystemDiagnosis.Basics
{
    using System;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;

    /// <summary>The SDAL trace: written to the error stream when the environment variable SDAL_TRACE is 1.</summary>
    public static class TraceHelper
    {
        public static bool IsActive()
        {
            return Environment.GetEnvironmentVariable("SDAL_TRACE") == "1";
        }

        public static void TraceDebug(string source, string format, params object[] args)
        {
            Write("debug", source, format, args);
        }

        public static void TraceInfo(string source, string format, params object[] args)
        {
            Write("info", source, format, args);
        }

        public static void TraceWarning(string source, string format, params object[] args)
        {
            Write("warning", source, format, args);
        }

        public static void TraceError(string source, string format, params object[] args)
        {
            Write("error", source, format, args);
        }

        public static void Throwing(string source, Exception exception)
        {
            Write("throwing", source, "{0}", new object[] { exception.Message });
        }

        private static void Write(string level, string source, string format, object[] args)
        {
            if (IsActive())
            {
                Console.Error.WriteLine("[sdal " + level + "] " + source + ": " + string.Format(CultureInfo.InvariantCulture, format, args ?? new object[0]));
            }
        }
    }

    /// <summary>The SDAL meta switches of the installation.</summary>
    public class MetaService
    {
        private static readonly MetaService s_Instance = new MetaService();
        private int m_ActivateSdalPeJobQueue;

        public static MetaService Instance { get { return s_Instance; } }

        /// <summary>Non-zero: the PE layer buffers the communication results in its job queue.</summary>
        public int GetActivateSdalPeJobQueue()
        {
            return m_ActivateSdalPeJobQueue;
        }

        public void SetActivateSdalPeJobQueue(int value)
        {
            m_ActivateSdalPeJobQueue = value;
        }
    }

    /// <summary>The service id of the SDAL in the error catalogue.</summary>
    public static class SdalErrorServiceID
    {
        public const int Sdal = 0x208;
    }

    /// <summary>The error numbers of the SDAL in the error catalogue.</summary>
    public static class SdalErrorCode
    {
        public const int Ok = 0;
        public const int NoSdalContext = 2;
        public const int Network = 3;
        public const int NoSdalStateInfo = 4;
        public const int ErrAccessingDevice = 5;
        public const int ErrInvalidDnnId = 6;
    }

    /// <summary>The platform that a host description is made for.</summary>
    public enum TargetPlattform
    {
        LocalPC,
        Device
    }

    /// <summary>Gives the description (DNN graph as RDF) of a host and its DnnIdTable.</summary>
    public interface IHostDescriptionProvider
    {
        byte[] GetHostDescription(ICoreObject host, TargetPlattform plattform, object options);
        DnnIdTable GetDnnIdTable(ICoreObject graphCarrier);
    }

    /// <summary>The PROFINET name of station coding (RFC 3492 punycode labels "xn--").</summary>
    public static class PnNameOfStationConverter
    {
        public enum DnsNameConvertStatus
        {
            Ok,
            InvalidName
        }

        public static DnsNameConvertStatus DecodePnNameOfStation(string rawText, out string convertedName)
        {
            convertedName = rawText;
            try
            {
                convertedName = new IdnMapping().GetUnicode(rawText);
                return DnsNameConvertStatus.Ok;
            }
            catch (ArgumentException)
            {
                return DnsNameConvertStatus.InvalidName;
            }
        }
    }
}

namespace Siemens.Welrator.SystemDiagnosis.Basics.Rdf
{
    using System.Globalization;
    using System.IO;
    using System.Xml.Linq;
    using Siemens.Welrator.SystemDiagnosis.Sdal.DataModel;

    /// <summary>
    /// Reads and writes a host description: &lt;rdf:RDF&gt; with one sdal:Host and an sdal:Node per DNN
    /// (sdal:dnnId, sdal:object = id of the hardware object, sdal:parent = dnn id of the parent node).
    /// </summary>
    public static class RdfSerializer
    {
        public static readonly XNamespace Rdf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
        public static readonly XNamespace Sdal = "urn:siemens:sdal#";

        public static DnnGraph Deserialize(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            XElement host = root.Element(Sdal + "Host");
            DnnGraph graph = new DnnGraph((string)host.Attribute(Rdf + "about"), (ushort)(int)host.Element(Sdal + "topLevel"));
            foreach (XElement node in root.Elements(Sdal + "Node"))
            {
                XElement parent = node.Element(Sdal + "parent");
                graph.Nodes.Add(new DnnNode(
                    (ushort)(int)node.Element(Sdal + "dnnId"),
                    (string)node.Element(Sdal + "object"),
                    parent == null ? DnnNode.NoParent : ushort.Parse((string)parent, CultureInfo.InvariantCulture)));
            }
            return graph;
        }

        public static byte[] Serialize(DnnGraph graph)
        {
            XElement root = new XElement(Rdf + "RDF",
                new XAttribute(XNamespace.Xmlns + "rdf", Rdf.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "sdal", Sdal.NamespaceName),
                new XElement(Sdal + "Host", new XAttribute(Rdf + "about", graph.HostId), new XElement(Sdal + "topLevel", graph.TopLevelDnnId)));
            foreach (DnnNode node in graph.Nodes)
            {
                XElement element = new XElement(Sdal + "Node",
                    new XElement(Sdal + "dnnId", node.DnnId),
                    new XElement(Sdal + "object", node.ObjectId));
                if (node.ParentDnnId != DnnNode.NoParent)
                {
                    element.Add(new XElement(Sdal + "parent", node.ParentDnnId));
                }
                root.Add(element);
            }
            using (MemoryStream stream = new MemoryStream())
            {
                new XDocument(root).Save(stream);
                return stream.ToArray();
            }
        }
    }
}
