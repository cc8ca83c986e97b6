namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>The character sets a text may be written in on the device.</summary>
    [Flags]
    public enum CharacterSets
    {
        /// <summary>
        /// The values are powers of two, so sets combine with |, e.g. Latin1 | TagCharacterSet is
        /// 5. None is no set.
        /// </summary>
        None = 0,
        Latin1 = 1,
        CsCharacterSet = 2,
        TagCharacterSet = 4
    }
}
