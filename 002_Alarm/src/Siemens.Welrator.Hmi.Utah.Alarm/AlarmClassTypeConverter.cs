/*
 * Converts alarm-class handles by passing TypeResolver.AlarmClass to the
 * HmiObjectHandleTypeConverter base.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmClassTypeConverter : HmiObjectHandleTypeConverter
	{
		public AlarmClassTypeConverter()
			:
			base(TypeResolver.AlarmClass)
		{
		}
	}
}
