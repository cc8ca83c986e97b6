using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// The object manager of alarm process value regarding tag.
    /// </summary>
    [UtahManagerAttribute]              // identify this class as a UTAH.HmiManager
    [UtahLocalAttribute]
    public class ProcessValueManager : HmiObjectManager
    {
        /// <summary>
        /// Constructor of class ProcessValueManager.
        /// </summary>
        public ProcessValueManager():
            base(typeof(HmiProcessValue))
        { 
        }

        /// <summary>
        /// Create the business logic CoreObject using AlarmService.
        /// Gets called by PlantServices when a asynchronouse CoreObject creation finished.
        /// </summary>
        /// <param name="data">The core object</param>
        /// <param name="device">The device user uses</param>
        /// <returns>The business logic object of alarm process value.</returns>
        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            // The core object and device are not used; every process value comes only from
            // HmiProcessValue.CreateHmiProcessValue, whatever data is passed.
            return HmiProcessValue.CreateHmiProcessValue();
        }
    }
}
