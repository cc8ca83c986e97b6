// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.Interfaces.Alarms): not part of this product.
// The PLC's alarms.
namespace Siemens.Welrator.AlarmServices.Interfaces.Alarms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses;

    /// <summary>An alarm of the PLC.</summary>
    /// <summary>A PLC alarm (the business logic of a PLC alarm's core object).</summary>
    public partial interface IAlarm
    {
        long Id { get; }
        long IdAtRuntime { get; }
        string Name { get; }
        IAlarmClass AlarmClass { get; }
        int Priority { get; }
        DateTime CreationTime { get; }
        DateTime ModifiedTime { get; }
        int AcknowledgementGroup { get; }
        Siemens.Welrator.AlarmServices.ObjectFrame.AlarmType AlarmType { get; }
        AlarmKind AlarmKind { get; }
        int Range { get; }
        int DisplayClass { get; }
        int Producer { get; }
        bool Report { get; }
        bool IsInvalid { get; }
        Siemens.Automation.ObjectFrame.ICoreObject Target { get; }
        ITextCollection TextCollection { get; }
        object GetExpandoAttribute(string attributeSet, string name);
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> AcknowledgementChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> AcknowledgementGroupChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> AlarmClassChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> DisplayClassChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> ModifiedTimeChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> NameChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> PriorityChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> ReportChanged;
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.AlarmEventArgs> RangeChanged;
    }

    /// <summary>Whether an alarm is a type alarm (of a block type) or an instance alarm.</summary>
    public enum AlarmKind
    {
        Alarm = 0,
        Instance = 1
    }

    /// <summary>The texts of a PLC alarm by index and culture.</summary>
    public partial interface ITextCollection
    {
        Siemens.Automation.ObjectFrame.ICoreObjectCollection UsedTextLists { get; }
        string GetText(int index, CultureInfo culture);
        bool GetTextIsValid(int index, CultureInfo culture);
        event EventHandler<Siemens.Welrator.AlarmServices.EventArgs.TextEventArgs> TextChanged;
    }
}
