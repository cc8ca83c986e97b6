using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Synchronizer;
using Siemens.Automation.DomainServices.Private;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
	/// <summary>
	/// This class is a wrapper class for using the SDEL synchroneos result queue   
	/// </summary>
	public class SynchronizerWrapper : ISynchronizerSdal
	{
		/// <summary>
		/// Read once in the constructor. When false, every result bypasses the job queue and goes
		/// straight to BeginInvoke.
		/// </summary>
		private bool m_bUseJobQueue = false;

		// Explizit methods
		#region Constructor(s) & Destructor

        private bool m_WorkingContextIsValid = true;

		/// <summary>
		/// Constructor for the syncronizer wrapper
		/// </summary>
		/// <param name="workingContext">The WorkingContext singleton from the SystemService</param>
		public SynchronizerWrapper(IWorkingContext workingContext)
		{
			if (workingContext == null)
			{
				throw new ArgumentNullException("workingContext");
			}
			m_WorkingContext = workingContext;

			// The queue must exist before the evaluator, which receives both the queue and this
			// wrapper.
			m_Synchronizer = LoadSynchronizer();
			m_JobQueue = new JobQueue();
			m_JobEvaluator = new JobEvaluator(m_JobQueue, this);
			// Any nonzero setting turns the job queue on; zero leaves it off.
			m_bUseJobQueue = ( MetaService.Instance.GetActivateSdalPeJobQueue() != 0 );
		}

		#endregion

		#region IDisposable Implementation

		/// <summary>
		/// Dispose pattern implementation
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Dispose method, called from the 'Dispose' methode
		/// </summary>
		/// <param name="disposing">the dispose parameter</param>
		private void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				// Only the evaluator is disposed. The loaded synchronizer and lifelist service are
				// not touched.
				if (disposing)
				{
					// clean up managed resources here
					m_JobEvaluator.Dispose();
				}

				// remember to set dispose flag
				m_Disposed = true;
			}
		}

        public void SetWorkingContextInValid()
        {
            // One-way switch: from now on BeginInvoke and Invoke return null, while EndInvoke
            // still reaches the synchronizer.
            m_WorkingContextIsValid = false;
        }

		#endregion

		#region ISynchronizerSdal Members

		/// <summary>
		/// Indicates whether the synchronizer can be used or not
		/// 
		/// </summary>
		public bool IsOperational
		{
			get
			{
				// Throws InvalidCastException if the loaded synchronizer does not implement
				// ISynchronizer.
				return ((ISynchronizer)m_Synchronizer).IsOperational;
			}
		}
		#endregion
        #region private methods

		/// <summary>
		/// Load an Synchronizer to handle synchrone calls in the right order
		/// </summary>
		/// <returns></returns>
		private ISynchronizeInvoke LoadSynchronizer()
		{
			if (m_Synchronizer == null)
			{
				// A direct cast, so a loaded object that is not ISynchronizeInvoke throws here,
				// inside the constructor.
				m_Synchronizer = (ISynchronizeInvoke) m_WorkingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer");
			}
			return m_Synchronizer;
		}

		/// <summary>
		/// Load an LifelistService
		/// </summary>
		/// <returns></returns>
		private ILifelistServicePrivate LoadLifelistService()
		{
			if (m_LifeListService == null)
			{
				IDlc lifelistService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LifelistService", true);
				m_LifeListService = (ILifelistServicePrivate) lifelistService;
			}
			return m_LifeListService;
		}

		#endregion
		#region ISynchronizeInvoke Members

		/// <summary>
		/// ISynchronizeInvoke implementation
		/// </summary>
		public bool InvokeRequired
		{
			get
			{
				return m_Synchronizer.InvokeRequired;
			}
		}

		/// <summary>
		/// ISdalSynchronizeInvoke implementation
		/// </summary>
		/// <param name="method"></param>
		/// <param name="result"></param>
		/// <param name="timestamp"></param>
		/// <param name="oamCounter"></param>
		/// <param name="sdalResultinfo"></param>
		/// <param name="ignoreCounter"></param>
		/// <param name="connectionIdentifier"></param>
		public void EnqueueClassicResult( Delegate        method
			                            , byte[]          result
			                            , DateTime        timestamp
			                            , int             oamCounter
			                            , SdalResultinfo  sdalResultinfo
			                            , bool            ignoreCounter
			                            , string          diagnosticDataKind
			                            , uint[]          diagnosticDataKindParameter
			                            , string          connectionIdentifier
			                            )
		{
			bool jobEnqueued = false;

			// A disabled queue, or a null job from CreateClassicJob, leaves jobEnqueued false and
			// falls through to the direct BeginInvoke below.
			if ( m_bUseJobQueue )
			{
				JobQueue.Job job = m_JobQueue.CreateClassicJob( method
					                                          , result
					                                          , timestamp
					                                          , oamCounter
					                                          , sdalResultinfo
					                                          , ignoreCounter
					                                          , diagnosticDataKind
					                                          , diagnosticDataKindParameter
					                                          , connectionIdentifier
					                                          );
				if ( job != null )
				{
					jobEnqueued = EnqueueResult( job );
				}
			}
			
			if ( TraceHelper.IsActive() )
			{
				Tracing( "SynchronizerWrapper.EnqueueClassicResult"
					   , diagnosticDataKind
					   , sdalResultinfo.ErrorId
					   , jobEnqueued
					   , diagnosticDataKindParameter
					   );
			}
			
			// if we have not enqueued the job we create a new one
			if ( !jobEnqueued )
			{
				// The direct path passes only these five values. The data kind, its parameters and
				// the connection identifier matter only on the queue path.
				object[] args = new object[] { result, timestamp, oamCounter, sdalResultinfo, ignoreCounter};
				this.BeginInvoke( method, args );
			}
		}

		/// <summary>
		/// ISdalSynchronizeInvoke implementation
		/// </summary>
		/// <param name="method"></param>
		/// <param name="args"></param>
		/// <param name="counter"></param>
		/// <param name="diagnosticDataKind"></param>
		/// <param name="diagnosticDataKindParameter"></param>
		/// <param name="connectionIdentifier"></param>
		public void EnqueueInnovationResult( Delegate   method
			                               , object[]   args
			                               , int        counter
			                               , string     diagnosticDataKind
			                               , uint[]     diagnosticDataKindParameter
			                               , string     connectionIdentifier
			                               )
		{
			bool jobWasEnqueued = false;

			if ( m_bUseJobQueue )
			{
				// diagnosticDataKind is not part of the innovation job; here it is only traced.
				JobQueue.Job job = m_JobQueue.CreateInnovationJob( method
					                                             , args
					                                             , counter
					                                             , diagnosticDataKindParameter
					                                             , connectionIdentifier
					                                             );
				if ( job != null )
				{
					jobWasEnqueued = EnqueueResult( job );
				}
			}

            if ( TraceHelper.IsActive() )
            {
                TraceHelper.TraceDebug("SynchronizerWrapper.EnqueueInnovationResult", "InnovationJobWasEnqueued: {0}, diagnosticDataKind: {1}, oamCounter: {2}",
                    jobWasEnqueued, diagnosticDataKind, counter);

            }

			// if we have not enqueued the job we create a new one
			if ( !jobWasEnqueued )
			{
				this.BeginInvoke( method, args );
			}
		}

		/// <summary>
		/// Returns true for any non-null job, even when AddOrReplace returns false. A replaced
		/// answer therefore never falls back to a direct BeginInvoke.
		/// </summary>
		private bool EnqueueResult( JobQueue.Job job )
		{
			bool isEnqueued = false;
			
			if ( job != null )
			{
				// Insert job in the queue, which might remove another job already 
				// contained and holding the answer for the same diagnostic data kind.
				// It is checked if the results are better than queued ones.
				// If the result queue has changed and the evaluator is not running
				// already, the evaluator will be invoked to evalute the results.
				if ( m_JobQueue.AddOrReplace(job) )
				{
					m_JobEvaluator.TriggerEvaluation();
				}
				else
				{
					TraceHelper.TraceDebug
						( "SynchronizerWrapper.EnqueueResult"
						, "Evaluation NOT triggered (answer was replaced)... "
						);
				}
				isEnqueued = true;
			}
			return isEnqueued;
		}
		
		/// <summary>
		/// ISdalSynchronizeInvoke implementation
		/// </summary>
		/// <param name="method"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public IAsyncResult BeginInvoke(Delegate method, object[] args)
		{
            // While the context is invalid, nothing is dispatched and callers receive a null
            // IAsyncResult.
            if (m_WorkingContextIsValid)
            {
			
                if (m_WorkingContext.Scope == "LifeList")
                {
                    m_LifeListService = LoadLifelistService();
                    // In LifeList scope every call is bound to the first lifelist job id. With no
                    // job ids, nothing is dispatched and null is returned.
                    int[] jobIds = m_LifeListService.GetLifelistJobIds();

                    if (jobIds.Length > 0)
                    {
                        int jobId = jobIds[0];
                        // Throws InvalidCastException if the loaded synchronizer is not job-based.
                        // The Project path below needs only ISynchronizeInvoke.
                        IJobbasedSynchronizeInvoke jobSynchronizer = (IJobbasedSynchronizeInvoke)m_Synchronizer;
                        return jobSynchronizer.BeginInvoke(method, args, jobId);
                    }
                    else
                    {
                        TraceHelper.TraceError("SynchronizerWrapper.BeginInvoke", "No Job: return null;");
                        return null;
                    }
                }
                else
                {
                    return m_Synchronizer.BeginInvoke(method, args);
                }
            }
            else
            {
                return null;
            }
		}

        /// <summary>
		/// ISdalSynchronizeInvoke implementation
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		public object EndInvoke(IAsyncResult result)
		{
			// Not gated by the working-context flag, unlike BeginInvoke and Invoke.
			return m_Synchronizer.EndInvoke(result);
		}

		/// <summary>
		/// ISdalSynchronizeInvoke Invoke implementation
		/// </summary>
		/// <param name="method"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public object Invoke(Delegate method, object[] args)
		{
            // Same rules as BeginInvoke, except that an empty job list returns null without an
            // error trace.
            if (m_WorkingContextIsValid)
            {
			
			    if (m_WorkingContext.Scope == "LifeList")
			    {
				    m_LifeListService = LoadLifelistService();
				    int[] jobIds = m_LifeListService.GetLifelistJobIds();
				
				    if (jobIds.Length > 0)
				    {
					    int jobId = jobIds[0];
					    IJobbasedSynchronizeInvoke jobSynchronizer = (IJobbasedSynchronizeInvoke)m_Synchronizer;
					    return jobSynchronizer.Invoke(method, args, jobId);
				    }
				    else
				    {
					    return null;
				    }
			    }
			    else
			    {
				    return m_Synchronizer.Invoke(method, args);
			    }
            
            }
            else
            {
                return null;
            }
		}
		#endregion

		// diagnosticDataKind implicit methodes
		#region Tracing

		/// <param name="sourceMethod"></param>
		/// <param name="diagnosticDataKind"></param>
		/// <param name="oamResult"></param>
		/// <param name="jobWasEnqueued"></param>
		/// <param name="bindParameter"></param>
		private void Tracing
		(
			string   sourceMethod,
			string   diagnosticDataKind,
			int      oamResult,
			bool     jobWasEnqueued,
			params uint[] bindParameter)
		{
			// Both stay empty for an unknown data kind or a too-short parameter array. The trace
			// line is written anyway.
			string diagnosticDataKindShortName = "";
			string diagnosticDataKindBindParameter = "";

			switch ( diagnosticDataKind )
			{
				case "SystemStateList":
					diagnosticDataKindShortName = "SSL";
					// The length must exceed the highest index read. Math.Max(3, 4) is 4, so at
					// least 5 elements are needed to read indices 3 and 4.
					if ( (bindParameter != null) &&
						(bindParameter.Length > Math.Max(3, 4)) )
					{
						diagnosticDataKindBindParameter = bindParameter[3].ToString() + " index: " + bindParameter[4];
					}
					break;
				
				case "ControlAndMonitor":
					diagnosticDataKindShortName = "DS";
					// Math.Max(3, 7) is 7, so at least 8 elements are needed before index 7 is
					// read.
					if ( (bindParameter != null) &&
						(bindParameter.Length > Math.Max(3, 7)) )
					{
						diagnosticDataKindBindParameter = bindParameter[3].ToString() + " addr: " + bindParameter[7];
					}
					break;

				case "ProfinetDataSet":
					diagnosticDataKindShortName = "DS";
					// The nested Max gives 6, so at least 7 elements are needed to read indices 3,
					// 5 and 6.
					if ( (bindParameter != null) &&
						(bindParameter.Length > Math.Max(3, Math.Max(5, 6))) )
					{
						diagnosticDataKindBindParameter = bindParameter[3].ToString()
														+ " slot: "    + bindParameter[5]
														+ " subslot: " + bindParameter[6]
														;
					}
					break;

				case "ProfibusDataSet":
					diagnosticDataKindShortName = "DS";
					// Math.Max(3, 5) is 5, so at least 6 elements are needed before the slot at
					// index 5 is read.
					if ( (bindParameter != null) &&
						(bindParameter.Length > Math.Max(3, 5)) )
					{
						diagnosticDataKindBindParameter = bindParameter[3].ToString() + " slot: " + bindParameter[5];
					}
					break;
			}

			TraceHelper.TraceDebug(sourceMethod,
				"ClaasicJobWasEnqueued: {0}, oamResult: {1}, diagnosticDataKind: {2}, {3}-id: {4}",
				jobWasEnqueued, 
				oamResult, 
				diagnosticDataKind, 
				diagnosticDataKindShortName, 
				diagnosticDataKindBindParameter);
		}
		#endregion
		#region Member fields

		private IWorkingContext   m_WorkingContext;

		private ISynchronizeInvoke         m_Synchronizer;
		private ILifelistServicePrivate    m_LifeListService;
		private JobQueue                   m_JobQueue;
		private JobEvaluator               m_JobEvaluator;
		private bool                       m_Disposed = false;
		#endregion
	}
}
