// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.ObjectFrame): not part of this product.
// The core data of the PLC alarm model.
namespace Siemens.Welrator.AlarmServices.ObjectFrame
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The attributes of a PLC alarm's core object.</summary>
    public partial interface IAlarmData
    {
        int AlarmId { get; set; }
        int Priority { get; set; }
        short Report { get; set; }
        Siemens.Automation.ObjectFrame.ICoreObject AlarmClass { get; set; }
    }

    /// <summary>The attributes of a PLC alarm class's core object.</summary>
    public partial interface IAlarmClassData
    {
        int Id { get; set; }
        int GlobalId { get; set; }
        bool Acknowledgement { get; set; }
    }

    /// <summary>The core data of a PLC alarm class.</summary>
    public partial class AlarmClassData
    {
        public const string FullName = "Siemens.Welrator.AlarmServices.ObjectFrame.AlarmClassData";
        public const string Alarms = "AlarmClass_Inverse";
    }

    public enum AlarmType
    {
        Alarm = 0,
        AlarmS = 1,
        Notify = 2,
        Notify8 = 3,
        Error = 4,
        System = 5,
        ModeChange = 6,
        Session = 7
    }
}
