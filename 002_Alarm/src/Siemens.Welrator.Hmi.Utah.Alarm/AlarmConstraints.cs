
/*
 * Alarm-specific subclass of Constraints that adds nothing beyond an empty constructor.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmConstraints : Constraints
	{
		public AlarmConstraints()
		{
		}		
	}
}
