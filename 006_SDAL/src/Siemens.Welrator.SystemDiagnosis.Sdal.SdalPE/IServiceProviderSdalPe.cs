using System;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
	/// <summary>
	/// The service provider interface for the SDEL
	/// </summary>
	public interface IServiceProviderSdalPe : IServiceProvider
	{
        /// <summary>
        /// ServiceProvider passes this on to its synchronizer, if one exists.
        /// </summary>
        void SetWorkingContextInValid();
	}
}
