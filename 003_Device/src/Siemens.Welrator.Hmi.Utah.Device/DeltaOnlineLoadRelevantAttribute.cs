namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>A change of the property is relevant for a delta download to the device.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DeltaOnlineLoadRelevantAttribute : Attribute
    {
        /// <summary>
        /// This form leaves all three flags false.
        /// </summary>
        public DeltaOnlineLoadRelevantAttribute()
        {
        }

        /// <summary>Which changes of the object or property need a delta download: a change, a creation, a deletion.</summary>
        public DeltaOnlineLoadRelevantAttribute(bool onChange, bool onCreate, bool onDelete)
        {
            // The flags are independent. For example, (true, false, false) marks only changes as
            // needing a delta download.
            OnChange = onChange;
            OnCreate = onCreate;
            OnDelete = onDelete;
        }

        public bool OnChange { get; set; }
        public bool OnCreate { get; set; }
        public bool OnDelete { get; set; }
    }
}
