// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Alarm.UIHelperClasses
{
    using System;

    /// <summary>The alarm classes an alarm indicator shows (the value of its ShowAlarmClass property).</summary>
    public partial class ActualAlarmClasses
    {
    }
}
