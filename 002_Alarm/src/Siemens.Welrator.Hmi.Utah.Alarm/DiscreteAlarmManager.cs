namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The Alarm manager which manages alarm data objects and links to HmiAlarms
    /// </summary>
    [UtahManager]
    [UtahLocal]
    public class DiscreteAlarmManager : HmiOnlyAlarmManager
    {
        #region constructors

        /// <summary>
        /// The constructor of the routine.
        /// </summary>
        public DiscreteAlarmManager()
            : base(typeof(HmiDiscreteAlarm))
        {
        }

        #endregion constructors

        #region HmiObjectFramework callback methods

        /// <summary>
        /// Defines the business class that belongs to a PersistentObject
        /// </summary>
        /// <param name="data">The data object which the business object belongs to</param>
        /// <param name="device">The device which the business object belongs to</param>
        /// <returns>The BusinessObject for the given data</returns>
        protected override Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // The data and device arguments are not used, so every persistent object gets its own
            // HmiDiscreteAlarm from the factory, no matter which object or device it belongs to.
            return HmiDiscreteAlarm.CreateHmiDiscreteAlarm();
        }
        #endregion
    }
}
