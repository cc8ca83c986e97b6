namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>The system parameters that a field in an alarm text can show.</summary>
    public enum SystemParameters
    {
        /// <summary>
        /// Stored texts are parsed by member name, so renaming a member breaks texts that were
        /// already saved.
        /// </summary>
        None = 0,
        Parameter1 = 1,
        Parameter2 = 2,
        Parameter3 = 3,
        Parameter4 = 4,
        Parameter5 = 5,
        Parameter6 = 6,
        Parameter7 = 7,
        Parameter8 = 8
    }
}
