namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;

    /// <summary>The format of a hit list column.</summary>
    public enum HitListFormatType
    {
        Predefined = 0,
        /// <summary>
        /// ShakeState uses Alarm for a custom format and Archive otherwise.
        /// </summary>
        Alarm = 1,
        Archive = 2,
        Custom = 3
    }
}
