namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A process value of an alarm (a tag shown in the alarm text).</summary>
    public interface IHmiProcessValue : IHmiObject
    {
        /// <summary>The index of the process value in its alarm.</summary>
        int Index { get; set; }

        /// <summary>The tag of the process value.</summary>
        HmiObjectHandle ProcessValueTag { get; set; }
    }
}
