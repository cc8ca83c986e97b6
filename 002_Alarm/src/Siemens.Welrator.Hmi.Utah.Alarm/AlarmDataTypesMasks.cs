namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Which kinds of tags a tag picker of an alarm property offers (the tag-kind bits of AlarmDataTypeHelper's mask).</summary>
    [Flags]
    public enum AlarmDataTypesMasks : uint
    {
        None = 0,
        /// <summary>
        /// Values 1 and 4 lie below 0x100, the lowest filter option bit.
        /// </summary>
        TagNames = 1,
        DynamicVariables = 4
    }
}
