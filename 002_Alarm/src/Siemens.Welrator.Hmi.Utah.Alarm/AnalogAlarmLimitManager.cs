using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
  /// <summary>
  /// Manager for the analog alarm limits.
  /// </summary>
  [UtahManagerAttribute()]
  [UtahLocalAttribute()]
  public class AnalogAlarmLimitManager : HmiObjectManager
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="AnalogAlarmLimitManager"/> class.
    /// </summary>
    public AnalogAlarmLimitManager()
      : base(typeof(HmiAnalogAlarmLimit))
    { }

    /// <summary>
    /// Creates a new instance of the corresponding business logic.
    /// </summary>
    /// <param name="data">The core object to create the business logic for.</param>
    /// <param name="device">The device that contains the core object to create busines logic for.</param>
    /// <returns>The business logic object for the corresponding core object.</returns>
    protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
    {
      // The core object and device arguments are not used; the limit object comes only from the
      // HmiAnalogAlarmLimit factory, with nothing taken from the core data.
      return HmiAnalogAlarmLimit.CreateHmiAnalogAlarmLimit();
    }
  }
}
