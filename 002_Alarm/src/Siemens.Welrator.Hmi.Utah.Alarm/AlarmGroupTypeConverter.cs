/*
 * Converts alarm-group handles by passing TypeResolver.AlarmGroup to the
 * HmiObjectHandleTypeConverter base.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmGroupTypeConverter : HmiObjectHandleTypeConverter
	{
		public AlarmGroupTypeConverter()
			:
			base(TypeResolver.AlarmGroup)
		{
		}
	}
}
