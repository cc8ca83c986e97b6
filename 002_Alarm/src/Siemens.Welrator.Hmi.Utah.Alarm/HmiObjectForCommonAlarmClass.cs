using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// This class provides the implementation of IHmiObject.
    /// </summary>
    public class HmiObjectForCommonAlarmClass : HmiUnknown
    {
        /// <summary>
        /// Constructs the HmiObjectForCommonAlarmClass object.
        /// </summary>
        public HmiObjectForCommonAlarmClass(ICoreObject coreObject)
            : base(coreObject)
        {
        }
    }
}
