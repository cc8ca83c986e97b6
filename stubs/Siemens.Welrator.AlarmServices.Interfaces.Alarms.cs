// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.Interfaces.Alarms): not part of this product.
// The PLC's alarms.
namespace Siemens.Welrator.AlarmServices.Interfaces.Alarms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>An alarm of the PLC.</summary>
    public partial interface IAlarm
    {
    }
}
