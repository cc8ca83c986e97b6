// Stand-in for the engineering platform (Siemens.Automation.DomainServices): not part of this product.
namespace Siemens.Automation.DomainServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Checks and forms addresses of tags.</summary>
    public partial interface IAddressService
    {
    }
}
