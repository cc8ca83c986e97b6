namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>How the buttons of an alarm view's bar are shown.</summary>
    public enum ButtonBarStyle
    {
        /// <summary>
        /// ButtonBarStylesTypeConverter maps only 0, 16 and 32 back from numbers; None and Empty go
        /// through the base converter.
        /// </summary>
        Text = 0,
        Icon = 16, // the values ButtonBarStylesTypeConverter reads and writes
        IconText = 32,
        None = 48, // the device proxies: no button bar, or an empty one
        Empty = 64
    }
}
