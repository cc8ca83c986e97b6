// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.ProjectDocumentation): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.ProjectDocumentation
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The documentation of a property's value (for the printed project documentation).</summary>
    public partial class DocumentationContent
    {
    }
}
