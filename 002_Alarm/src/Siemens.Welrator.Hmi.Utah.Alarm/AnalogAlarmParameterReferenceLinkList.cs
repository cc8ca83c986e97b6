using System.Resources;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// A class which encapsulates list of items required to build a reference link for the field type.
    /// </summary>
    public class AnalogAlarmParameterReferenceLinkList : ReferenceLinkListBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalogAlarmParameterReferenceLinkList"/> class.
        /// </summary>
        public AnalogAlarmParameterReferenceLinkList()
        {
        }

        /// <inheritdoc/>
        public override void Initialize()
        {
            // Same property name as ParameterReferenceLinkList, but this link targets
            // ".Alarm.HmiProcessValue" instead of ".Tag.HmiTag", so edits to one list don't carry
            // over.
            Add(-1, string.Empty, "ProcessValueTagName", null, ".Alarm.HmiProcessValue");
        }
    }
}
