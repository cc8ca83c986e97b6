namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>A change of the property is relevant for a delta download to the device.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DeltaOnlineLoadRelevantAttribute : Attribute
    {
    }
}
