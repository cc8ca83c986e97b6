using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Lets other code raise an object's changed event, either for one property or for a whole
    /// affected category, passing the property's previous value.
    /// </summary>
    internal interface ISupportFireObjectChangedEvent
    {
        /// <summary>
        /// Fires the event for a specified affected category.
        /// </summary>
        /// <param name="affectedCategory">The affected category.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="oldValue">The old value of the property</param>
        void FireObjectChangedEvent(AffectedCategories affectedCategory, string propertyName, object oldValue);

        /// <summary>
        /// Fires the event for a specified property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="oldValue">The old value of the property</param>
        void FireObjectChangedEvent(string propertyName, object oldValue);
    }
}
