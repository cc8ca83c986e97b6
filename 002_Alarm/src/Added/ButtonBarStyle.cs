namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>How the buttons of an alarm view's bar are shown.</summary>
    public enum ButtonBarStyle
    {
        Text = 0,
        Icon = 1,
        IconText = 2
    }
}
