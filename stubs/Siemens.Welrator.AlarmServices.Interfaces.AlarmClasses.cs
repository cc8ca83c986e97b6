// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses): not part of this product.
// The PLC's alarm classes.
namespace Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>An alarm class of the PLC.</summary>
    /// <summary>A PLC alarm class (the business logic of an alarm class's core object).</summary>
    public partial interface IAlarmClass
    {
        Siemens.Automation.ObjectFrame.ICoreObject CoreObject { get; }
        int Id { get; set; }
        string Name { get; set; }
        bool Acknowledgement { get; set; }
    }
}
