// Stand-in for the engineering platform (the hardware catalogue, Siemens.Welrator.HwConfiguration.Basics.Meta): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization. The catalogue is the project's objects of the type
// CatalogEntry (their name is the entry's name; attributes "FWVersion" and the type attributes such as
// "DeviceProxy"; child entries below them); the meta service DLC reads them from the working context's
// core context.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    public enum ComponentRelationType { Child, Parent }

    /// <summary>The meta data of a hardware type.</summary>
    public partial interface IConfigObjectTypeInfo
    {
        string TypeName { get; }
        ITypeAttributeInfo GetTypeAttribute(string name);
        IList<IComponentRelationInfo> ComponentRelations { get; }
    }

    public partial interface IComponentRelationInfo
    {
        ComponentRelationType Type { get; }
        IList<IRelatedConfigObjectTypeInfo> RelatedConfigObjectTypes { get; }
    }

    public partial interface IRelatedConfigObjectTypeInfo
    {
        IConfigObjectTypeInfo RelatedConfigObjectType { get; }
    }

    /// <summary>An entry of the hardware catalogue (a folder, or a type with its firmware version).</summary>
    public partial interface ICatalogTreeEntryInfo
    {
        object CatEntryName { get; }
        string FWVersion { get; }
        IConfigObjectTypeInfo ConfigObjectType { get; }
        IList<ICatalogTreeEntryInfo> ChildEntries { get; }
    }

    /// <summary>The hardware meta service: the catalogue.</summary>
    public partial interface IHwcnMetaService
    {
        IList<ICatalogTreeEntryInfo> GetFilteredCatalogRoots(string[] filter);
    }

    /// <summary>The hardware meta service DLC ("Siemens.Welrator.HwConfiguration.Basics.Meta.HwcnMetaService").</summary>
    public partial class HwcnMetaService : StandInDlc, IHwcnMetaService
    {
        public const string CatalogEntryTypeName = "Siemens.Welrator.HwConfiguration.Basics.Meta.CatalogEntry";

        /// <summary>The root entries of the catalogue whose name starts with one of the filter's texts (all for no filter).</summary>
        public IList<ICatalogTreeEntryInfo> GetFilteredCatalogRoots(string[] filter)
        {
            List<ICatalogTreeEntryInfo> roots = new List<ICatalogTreeEntryInfo>();
            ICoreContext coreContext = WorkingContext != null ? WorkingContext.GetService(typeof(ICoreContext)) as ICoreContext : null;
            if (coreContext == null)
            {
                return roots;
            }
            foreach (ICoreObject entry in coreContext.Store.OfType(CatalogEntryTypeName))
            {
                if (entry.Parent != null && entry.Parent.TypeName == CatalogEntryTypeName)
                {
                    continue;
                }
                bool matches = filter == null || filter.Length == 0;
                foreach (string text in filter ?? new string[0])
                {
                    matches |= entry.Name != null && entry.Name.StartsWith(text, StringComparison.Ordinal);
                }
                if (matches)
                {
                    roots.Add(new CatalogEntry(entry));
                }
            }
            return roots;
        }
    }

    /// <summary>A catalogue entry over its core object.</summary>
    public partial class CatalogEntry : ICatalogTreeEntryInfo, IConfigObjectTypeInfo
    {
        private readonly ICoreObject m_Entry;

        public CatalogEntry(ICoreObject entry)
        {
            m_Entry = entry;
        }

        public object CatEntryName { get { return m_Entry.Name; } }
        public string FWVersion { get { return Convert.ToString(m_Entry.GetAttributeValue("FWVersion"), CultureInfo.InvariantCulture); } }
        public string TypeName { get { return Convert.ToString(m_Entry.GetAttributeValue("TypeName"), CultureInfo.InvariantCulture); } }

        /// <summary>The entry's type: an entry with a "DeviceProxy" or "TypeName" attribute stands for a hardware type.</summary>
        public IConfigObjectTypeInfo ConfigObjectType
        {
            get { return m_Entry.GetAttributeValue("DeviceProxy") != null || m_Entry.GetAttributeValue("TypeName") != null ? this : null; }
        }

        public IList<ICatalogTreeEntryInfo> ChildEntries
        {
            get
            {
                List<ICatalogTreeEntryInfo> children = new List<ICatalogTreeEntryInfo>();
                foreach (ICoreObject child in m_Entry.Children)
                {
                    if (child.TypeName == HwcnMetaService.CatalogEntryTypeName)
                    {
                        children.Add(new CatalogEntry(child));
                    }
                }
                return children;
            }
        }

        public IList<IComponentRelationInfo> ComponentRelations
        {
            get { return new List<IComponentRelationInfo>(); }
        }

        /// <summary>The image file of the entry (attribute "Image", beside the project file), or null.</summary>
        public string ImageFile
        {
            get
            {
                string file = m_Entry.GetAttributeValue("Image") as string;
                string projectFile = m_Entry.Context.Store.FileName;
                return string.IsNullOrEmpty(file) || projectFile == null ? file : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(projectFile)), file);
            }
        }

        public ITypeAttributeInfo GetTypeAttribute(string name)
        {
            object value = m_Entry.GetAttributeValue(name);
            return value == null ? null : new TypeAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return m_Entry.Name;
        }

        private sealed class TypeAttribute : ITypeAttributeInfo
        {
            public TypeAttribute(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }
            public string Value { get; private set; }
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider
{
    using System;
    using System.Drawing;
    using System.IO;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;

    /// <summary>The images of the hardware types.</summary>
    public partial interface IImageProvider
    {
        object GetConfigObjectImage(IConfigObjectTypeInfo typeInfo, string imageKind);
    }

    /// <summary>The image provider DLC: a catalogue entry's image file (no image when it has none).</summary>
    public partial class ImageProvider : StandInDlc, IImageProvider
    {
        public object GetConfigObjectImage(IConfigObjectTypeInfo typeInfo, string imageKind)
        {
            CatalogEntry entry = typeInfo as CatalogEntry;
            string file = entry != null ? entry.ImageFile : null;
            return file != null && File.Exists(file) ? Image.FromFile(file) : null;
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    using System.Collections.Generic;
    using System.Globalization;

    public partial interface IConfigObjectTypeInfo
    {
        /// <summary>The data class of the hardware type's objects.</summary>
        string ObjectType { get; }
    }

    public partial interface IHwcnMetaService
    {
        /// <summary>All root entries of the catalogue.</summary>
        IList<ICatalogTreeEntryInfo> CatalogRoots { get; }
    }

    public partial class HwcnMetaService
    {
        public IList<ICatalogTreeEntryInfo> CatalogRoots
        {
            get { return GetFilteredCatalogRoots(null); }
        }
    }

    public partial class CatalogEntry
    {
        public string ObjectType
        {
            get { return System.Convert.ToString(m_Entry.GetAttributeValue("ObjectType"), CultureInfo.InvariantCulture); }
        }
    }
}
