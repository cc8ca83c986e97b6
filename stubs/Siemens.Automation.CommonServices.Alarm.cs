// Stand-in for the engineering platform (Siemens.Automation.CommonServices): not part of this product.
namespace Siemens.Automation.CommonServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The project manager of the engineering suite (open project, its cultures).</summary>
    public partial interface IProjectManager
    {
    }
}
