// Stand-in for the engineering platform (Siemens.Automation.DomainServices.FolderService): not part of this product.
namespace Siemens.Automation.DomainServices.FolderService
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.Basics.Browsing;

    /// <summary>The folders of the project tree.</summary>
    public partial interface IFolderService
    {
    }
}

namespace Siemens.Automation.DomainServices.FolderService
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.DomainServices.FolderService.Meta;
    using Siemens.Automation.ObjectFrame;

    public partial interface IFolderService
    {
        IFolderServiceMeta FolderServiceMeta { get; }
        IBrowsable[] GetVirtualFolders(IBrowsable parent);
    }

    /// <summary>
    /// The folder service DLC: the virtual folders of an object are its children whose type ends in "VirtualFolder";
    /// a folder's attribute "ElementType" names the type of the elements it shows.
    /// </summary>
    public partial class FolderServiceDlc : StandInDlc, IFolderService, IFolderServiceMeta
    {
        public IFolderServiceMeta FolderServiceMeta { get { return this; } }

        public IBrowsable[] GetVirtualFolders(IBrowsable parent)
        {
            List<IBrowsable> folders = new List<IBrowsable>();
            ICoreObject obj = parent as ICoreObject;
            if (obj != null)
            {
                foreach (ICoreObject child in obj.Children)
                {
                    if (child.TypeName != null && child.TypeName.EndsWith("VirtualFolder", StringComparison.Ordinal))
                    {
                        folders.Add(child);
                    }
                }
            }
            return folders.ToArray();
        }

        /// <summary>The metas of the virtual folders (of the project) that show elements of the element's type.</summary>
        public IVirtualFolderMeta[] ResolveElement2VirtualFolders(IBrowsable element)
        {
            List<IVirtualFolderMeta> metas = new List<IVirtualFolderMeta>();
            ICoreObject obj = element as ICoreObject;
            if (obj != null)
            {
                foreach (ICoreObject folder in obj.Store.AllObjects())
                {
                    string elementType = folder.GetAttributeValue("ElementType") as string;
                    if (folder.TypeName != null && folder.TypeName.EndsWith("VirtualFolder", StringComparison.Ordinal) && elementType != null && obj.IsTypeOf(elementType))
                    {
                        metas.Add(new VirtualFolderMeta(folder.TypeName));
                    }
                }
            }
            return metas.ToArray();
        }

        private sealed class VirtualFolderMeta : IVirtualFolderMeta
        {
            public VirtualFolderMeta(string typeIdentifier)
            {
                TypeIdentifier = typeIdentifier;
            }

            public string TypeIdentifier { get; private set; }
        }
    }

    /// <summary>The meta data of the folder service.</summary>
    public partial interface IFolderServiceMeta
    {
        IVirtualFolderMeta[] ResolveElement2VirtualFolders(IBrowsable element);
    }
}

namespace Siemens.Automation.DomainServices.FolderService.Meta
{
    public partial interface IVirtualFolderMeta
    {
        string TypeIdentifier { get; }
    }
}
