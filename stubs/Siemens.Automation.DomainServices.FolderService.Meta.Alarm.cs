// Stand-in for the engineering platform (Siemens.Automation.DomainServices.FolderService.Meta): not part of this product.
namespace Siemens.Automation.DomainServices.FolderService.Meta
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The meta data of a virtual folder of the project tree.</summary>
    public partial interface IVirtualFolderMeta
    {
    }
}
