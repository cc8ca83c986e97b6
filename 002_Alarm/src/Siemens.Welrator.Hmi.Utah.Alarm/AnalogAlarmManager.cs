using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// The object manager of analog alarm.
    /// </summary>
    [UtahManagerAttribute]              // identify this class as a UTAH.HmiManager
    [UtahLocalAttribute]
    public class AnalogAlarmManager : HmiOnlyAlarmManager
    {
        #region Constructor

        /// <summary>
        /// Constructor of class AnalogAlarmManager.
        /// </summary>
        public AnalogAlarmManager() : 
            base(typeof(HmiAnalogAlarm))
        {
        }

        #endregion

        /// <summary>
        /// Create the business logic CoreObject using AlarmService.
        /// </summary>
        /// <param name="data">The core object</param>
        /// <param name="device">The device user uses</param>
        /// <returns>The business logic object of analog alarm.</returns>
        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // The core object and device are not used; every created analog alarm comes only from
            // HmiAnalogAlarm.CreateHmiAnalogAlarm.
            return HmiAnalogAlarm.CreateHmiAnalogAlarm();
        }
    }
}
