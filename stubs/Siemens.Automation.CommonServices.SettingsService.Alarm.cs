// Stand-in for the engineering platform (Siemens.Automation.CommonServices.SettingsService): not part of this product.
namespace Siemens.Automation.CommonServices.SettingsService
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The settings of the engineering suite.</summary>
    public partial interface ISettingsService
    {
    }
}
