/*
 * Converts alarm-log handles by passing TypeResolver.AlarmLog to the HmiObjectHandleTypeConverter
 * base.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmLogTypeConverter : HmiObjectHandleTypeConverter
	{
		public AlarmLogTypeConverter()
			: base(TypeResolver.AlarmLog)
		{
		}
	}
}
