namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of a process value's core object.</summary>
    public interface IHmiProcessValueAttributes
    {
        /// <summary>The core object the attributes belong to.</summary>
        ICoreObject CoreObject { get; }

        /// <summary>The attribute Index.</summary>
        int Index { get; set; }

        /// <summary>The attribute ProcessValueTag.</summary>
        ICoreObject ProcessValueTag { get; set; }
    }
}
