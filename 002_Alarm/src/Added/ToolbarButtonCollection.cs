using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>The buttons of a view's toolbar in their order.</summary>
    public class ToolbarButtonCollection<T> : List<ToolbarButton<T>> where T : struct
    {
        /// <summary>Creates an empty collection.</summary>
        public ToolbarButtonCollection()
        {
        }

        /// <summary>Creates the collection of the given buttons.</summary>
        public ToolbarButtonCollection(IEnumerable<ToolbarButton<T>> buttons)
            : base(buttons)
        {
        }
    }
}
