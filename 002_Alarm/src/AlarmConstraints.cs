using Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan;
using Siemens.Welrator.Hmi.CrossReference.Interfaces;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class AlarmConstraints : Constraints
	{
		public AlarmConstraints()
		{
		}		
	}
}
