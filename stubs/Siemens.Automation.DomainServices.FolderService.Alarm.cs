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
