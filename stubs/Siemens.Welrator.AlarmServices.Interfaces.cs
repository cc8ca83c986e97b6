// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.Interfaces): not part of this product.
// The PLC alarm model's service interfaces.
namespace Siemens.Welrator.AlarmServices.Interfaces
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The PLC alarm services of a project (loaded as the DLC "Siemens.Welrator.AlarmServices").</summary>
    public partial interface IAlarmServices
    {
    }

    /// <summary>The description of a PLC norm DLL (the alarm texts of a PLC family).</summary>
    public partial interface IPlcNormDllDesc
    {
    }
}
