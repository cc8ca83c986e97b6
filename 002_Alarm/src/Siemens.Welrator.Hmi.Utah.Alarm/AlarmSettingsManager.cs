using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Represents the manager for the alarm settings.
    /// </summary>
    [UtahManager]
    [UtahLocal]
    public class AlarmSettingsManager : HmiObjectManager
    {
        /// <summary>
        /// Initializes a new instance of the AlarmSettingsManager
        /// class with the supported business logic type.
        /// </summary>
        public AlarmSettingsManager()
            : base(typeof(HmiAlarmSettings))
        { }

        /// <summary>
        /// Core code calls this method externally.
        /// This method is used to create an IHmiObject from an ICoreObject.
        /// It calls the internal and potentially overridden method.
        /// </summary>
        /// <param name="data">The ICoreObject to be converted.</param>
        /// <param name="device">The device that this object is on.</param>
        /// <returns>The HmiObject derived object that gets created.</returns>
        /// <remarks>
        /// Sub-classes should override this method to construct classes
        /// derived from HmiObject accordingly.
        /// </remarks>
        protected override HmiObject CreateBusinessLogic(Siemens.Automation.ObjectFrame.ICoreObject data, IHmiObject device)
        {
            // The object comes from the HmiAlarmSettings factory, and its type must stay the
            // HmiAlarmSettings passed to the base constructor, since that type is the one this
            // manager declares as supported. Neither data nor device is passed to the factory.
            return HmiAlarmSettings.CreateHmiAlarmSettings();
        }
    }
}
