namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The elements of an alarm indicator's bar.</summary>
    [Flags]
    public enum BarElements
    {
        None = 0,
        ToggleAcknowledge = 1,
        AcknowledgeAll = 2,
        InfoText = 4
    }
}
