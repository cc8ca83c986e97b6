// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices): not part of this product.
// The PLC alarm model (the controller's alarms and alarm classes) that the HMI alarms mirror.
namespace Siemens.Welrator.AlarmServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The kinds of PLC alarms.</summary>
    [Flags]
    public enum PlcAlarmTypes
    {
        None = 0,
        ControllerAlarm = 1,
        InOrOut = 2,
        Bidirectional = 4
    }
}
