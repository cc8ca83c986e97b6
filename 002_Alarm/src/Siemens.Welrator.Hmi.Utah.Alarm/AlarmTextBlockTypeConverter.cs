/*
 * Converts alarm text-block handles by passing TypeResolver.AlarmTextBlock to the
 * HmiObjectHandleTypeConverter base.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmTextBlockTypeConverter : HmiObjectHandleTypeConverter
	{
		public AlarmTextBlockTypeConverter()
			:
			base(TypeResolver.AlarmTextBlock)
		{
		}
	}
}
