namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>
    /// Options of the tag selection of an alarm property, combined with the tag kinds
    /// (SupportedObjectTypeKind, the low bits) into one mask for AlarmDataTypeHelper.BuildMasterDataTypeSelector.
    /// </summary>
    [Flags]
    public enum AlarmDataTypeFilterOptions : uint
    {
        None = 0,
        /// <summary>
        /// The options start at 0x100 so they stay clear of the low tag-kind bits that share the
        /// same mask.
        /// </summary>
        DontSupportMultiPlexing = 0x100,
        DontShowStructsOrArrays = 0x200,
        Exclude16BitDataTypes = 0x400,
        DontIncludeBoolean = 0x800,
        DontShowLockedObjects = 0x1000
    }
}
