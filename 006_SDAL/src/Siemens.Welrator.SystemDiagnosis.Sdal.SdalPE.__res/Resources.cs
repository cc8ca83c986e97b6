/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE.__res
{
	using System.Resources;
	
	#pragma warning disable 618
	
	public class Resources
	{
		public Resources()
		{
		}
	}
}
