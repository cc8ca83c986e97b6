using System;
using System.ComponentModel;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
	/// <summary>
	/// This interface is specified for the classic and innovation synchronous call. 
	/// It implements the Get Attribute Online Accesses where it is relevant for current 
	/// synchronous calls to the classic or innovation set
	/// </summary>
	public interface ISynchronizerSdal : ISdalSynchronizeInvoke, ISynchronizeInvoke, IDisposable
	{
        /// <summary>
        /// Indicates whether the synchronizer can be used or not
        /// </summary>
        bool IsOperational
        {
            get;
        }

        /// <summary>
        /// After this call, SynchronizerWrapper's BeginInvoke and Invoke return null without
        /// dispatching anything, and nothing sets the context valid again.
        /// </summary>
        void SetWorkingContextInValid();
	}
}
