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
        IPlcAlarmClassManager AlarmClassManager { get; }
        IAlarmDataConverter AlarmDataConverter { get; }
        IPlcAlarmManager AlarmManager { get; }
    }

    /// <summary>The PLC alarm classes of a project.</summary>
    public partial interface IPlcAlarmClassManager
    {
        Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses.IAlarmClass[] GetAlarmClasses(Siemens.Automation.ObjectFrame.ICoreObject projectRoot);
        Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses.IAlarmClass CreateAlarmClass(Siemens.Automation.ObjectFrame.ICoreObject parent, string name);
    }

    /// <summary>The PLC alarms of a controller.</summary>
    public partial interface IPlcAlarmManager
    {
        Siemens.Automation.ObjectFrame.ICoreObjectCollection GetAlarmsForRuntime(Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, Siemens.Automation.ObjectFrame.ICoreObject[] connections, object filter, Siemens.Automation.ObjectFrame.CollectionFlag flags);
    }

    /// <summary>Texts of PLC alarm data (producers, text names).</summary>
    public partial interface IAlarmDataConverter
    {
        Siemens.Automation.ObjectFrame.ICoreText GetProducer(int producer);
        Siemens.Automation.ObjectFrame.ICoreText GetTextName(int id);
    }
}
