namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Welrator.Hmi.Utah.GraphX.Design;

    /// <summary>The screen editor's designer of the alarm indicator's screen item (named by the device proxy's [Designer]).</summary>
    public class ScreenItemViewDesignerAlarmIndicator : ScreenItemViewDesigner
    {
    }
}
