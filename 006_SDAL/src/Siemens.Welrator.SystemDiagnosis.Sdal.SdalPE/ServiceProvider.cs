/*
 * Lazily creates, caches and hands out the services that SDAL PE code asks for by interface type,
 * all based on the one IWorkingContext given to the constructor. GetService checks the requested
 * type against a fixed chain of interfaces. Most branches load a named component through the
 * context's DlcManager on the first request and keep it in a field, so later requests get the same
 * instance. The context's Scope ("Project" or "LifeList") decides which object lookup is built and
 * where the core context comes from. Dispose releases only the synchronizer, and
 * SetWorkingContextInValid is passed on to it once it exists.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Synchronizer;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.DomainServices.Private;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.LinkNavigator;
using Siemens.Welrator.SystemDiagnosis.Basics;
using Siemens.Welrator.SystemDiagnosis.Host;
using Siemens.Welrator.SystemDiagnosis.Host.Classic;
using Siemens.Welrator.SystemDiagnosis.Host.Innovation;
using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;
using Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
	/// <summary>
	/// The ServiceProvider for SDAL PE
	/// </summary>
	public class ServiceProvider : IServiceProviderSdalPe, IDisposable
	{
		/// <summary>
		/// Handed out for IPnDeviceNameDecoder requests. It decodes a PROFINET station name with
		/// PnNameOfStationConverter and falls back to the raw text when that fails.
		/// </summary>
		private class DeviceNameDecoder : IPnDeviceNameDecoder
		{
			private static DeviceNameDecoder s_Instance;

			public static IPnDeviceNameDecoder Instance
			{
				get
				{
					// The field is static, so one decoder, made on first access, is shared by
					// every ServiceProvider.
					if (s_Instance == null)
						s_Instance = new DeviceNameDecoder();
					return s_Instance;
				}
			}

			/// <summary>
			/// A private constructor means instances can only come through Instance.
			/// </summary>
			private DeviceNameDecoder()
			{
			}

			public string DecodeDeviceName(string rawText)
			{
				// Null or empty input throws instead of being passed through unchanged.
				if (string.IsNullOrEmpty(rawText))
					throw new ArgumentException("Undefined: rawText");

				string convertedName;
				// Any status other than Ok makes the input itself the result, so a name the
				// converter rejects comes back as given.
				if (PnNameOfStationConverter.DecodePnNameOfStation(rawText, out convertedName) != PnNameOfStationConverter.DnsNameConvertStatus.Ok)
				{
					convertedName = rawText;
				}

				return convertedName;
			}
		}

		#region Member fields

		// Fields for Service instances and DLCs 
		private IWorkingContext          m_WorkingContext;
		/// <summary>
		/// Stays null until the first IObjectLookup request; Scope then decides which
		/// implementation is built.
		/// </summary>
		private IObjectLookup			 m_ObjectLookup;
		private IConnectionService       m_ConnectionService;
		private IClassicCommunication    m_ClassicCommunicationPE;
		private IInnovationCommunication m_InnovationCommunication;
		private IInnovationAlarmService  m_InnovationAlarmService;
		private IOnlineService			 m_OnlineService;
		private IProjectManager			 m_ProjectManager;
		/// <summary>
		/// Set to a SynchronizerWrapper on the first synchronizer request. It is the only member
		/// this provider disposes or passes the invalid-context flag to.
		/// </summary>
		private ISynchronizerSdal        m_Synchronizer;
		private ILinkNavigator			 m_LinkNavigator;
		private IFeedbackService		 m_FeedbackService;
		private ILifelistService		 m_LifeListService;
        /// <summary>
        /// Unlike the other fields, this is reassigned on every ICoreContext request instead of
        /// being filled once.
        /// </summary>
        private ICoreContext             m_CoreContext;
        private ILegitimationService     m_LegitimationService;
        private IExpensiveCallsSequencingService m_ExpensiveCallsSequencingService;
        private IHostOnlineStateService          m_HostOnlineStateService;
        private IHwcnBasicsFacade                m_HwcnBasicsFacade;
        private IHostDescriptionProvider         m_HostDescriptionProvider;

		/// <summary>
		/// Makes sure the synchronizer is disposed at most once, even if Dispose is called
		/// repeatedly.
		/// </summary>
		private bool m_Disposed = false;
		#endregion

		#region Constructor(s) & Destructor

		/// <summary>
		/// Constructor for instantiating an ServiceProvider singleton
		/// </summary>
		/// <param name="workingContext"></param>
		public ServiceProvider(IWorkingContext workingContext)
		{
			// Every branch of GetService reads m_WorkingContext, so a null context is rejected up
			// front.
			if (workingContext == null)
			{
				throw new ArgumentNullException("workingContext");
			}
			m_WorkingContext = workingContext;
		}

		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// Dispose pattern implementation.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The dispose methode
		/// </summary>
		/// <param name="disposing">the dispose parameter</param>
		private void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					// dispose your members
					if (m_Synchronizer != null)
						m_Synchronizer.Dispose();
				}
			}

			// Set outside the check, so it is already true after the first call, and later calls
			// do nothing.
			m_Disposed = true;
		}
		#endregion

		#region IServiceProvider Members
		/// <summary>
		/// IServiceProvider implementation.
		/// The services are by separated between DLC. Each DLC holds a statis instance,
		/// so that it is loaded ones (e.g. the ConnectionService).
		/// </summary>
		/// <param name="serviceType"></param>
		/// <returns></returns>
		public object GetService(Type serviceType)
		{
			// Types are tested in this order, and the first match returns; a type matching no
			// branch falls through to the final null.
			if (typeof(IObjectLookup).Equals(serviceType))
			{
				if ( m_ObjectLookup == null )
				{
					// A Scope other than "Project" or "LifeList" leaves the field null, so null is
					// returned, and the next request tries again.
					switch ( m_WorkingContext.Scope )
					{
						case "Project":
							// The lookup is given this provider so it can resolve further services
							// through GetService.
							m_ObjectLookup = new ObjectLookup(this);
							break;
						case "LifeList":
							m_ObjectLookup = new ObjectLookupLifeList(this);
							break;
					}
				}
				return m_ObjectLookup;
			}
            else if (typeof(IHostDescriptionProvider).Equals(serviceType))
            {
                if (m_HostDescriptionProvider == null)
                {
                    // Loaded with a second argument of true and a direct cast. If the component
                    // has the wrong type, this throws InvalidCastException, whereas the `as` loads
                    // below yield null.
                    m_HostDescriptionProvider = (IHostDescriptionProvider)m_WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Sdel.SdelSite", true);
                }
                return m_HostDescriptionProvider;
            }
			else if (typeof(IConnectionService).Equals(serviceType))
			{
				if (m_ConnectionService == null)
				{
					// If the loaded object is not an IConnectionService, `as` gives null. The
					// field then stays null, and the load is repeated on the next request.
					m_ConnectionService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ConnectionService") as IConnectionService;
				}
				return m_ConnectionService;
			}
			else if (typeof(IClassicCommunication).Equals(serviceType))
			{
				if ( m_ClassicCommunicationPE == null )
				{
					m_ClassicCommunicationPE = m_WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Comm.ClassicPE.ClassicCommunicationPE") as IClassicCommunication;
					// Init runs only once, right after the load, and passes this provider in so
					// the classic communication can get its own services from here.
					m_ClassicCommunicationPE.Init(this);
				}
				return m_ClassicCommunicationPE;				
			}
			else if (typeof(IInnovationCommunication).Equals(serviceType))
			{
				if ( m_InnovationCommunication == null )
				{
					m_InnovationCommunication = m_WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Comm.InnovationPE.InnovationCommunication") as IInnovationCommunication;
				}
				return m_InnovationCommunication;				
			}
            else if ( typeof(IInnovationAlarmService).Equals(serviceType) )
            {
                if ( m_InnovationAlarmService == null )
                {
                    m_InnovationAlarmService = m_WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Comm.InnovationPE.InnovationAlarmService") as IInnovationAlarmService;
                }
                return m_InnovationAlarmService;				
            }
			else if ( typeof(ILegitimationService).Equals(serviceType) )
			{
				if ( m_LegitimationService == null )
				{
					m_LegitimationService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LegitimationService") as ILegitimationService;
				}
				return m_LegitimationService;				
			}
			else if ( typeof(IOnlineService).Equals(serviceType) )
			{
				if ( m_OnlineService == null )
				{
					m_OnlineService = m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.OnlineService") as IOnlineService;
				}
				return m_OnlineService;				
			}
			else if ( typeof(IProjectManager).Equals(serviceType) )
			{
				if ( m_ProjectManager == null )
				{
					m_ProjectManager = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
				}
				return m_ProjectManager;				
			}
			else if (typeof(ISynchronizeInvoke).Equals(serviceType) || typeof(ISdalSynchronizeInvoke).Equals(serviceType) )
			{
				// Requests for ISynchronizeInvoke and ISdalSynchronizeInvoke both get this one
				// wrapper, which this provider owns and disposes.
				if (m_Synchronizer == null)
					m_Synchronizer = new SynchronizerWrapper(m_WorkingContext);
				return m_Synchronizer;
			}
			else if ( typeof(ILinkNavigator).Equals(serviceType) )
			{
				if ( m_LinkNavigator == null )
				{
					m_LinkNavigator = m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.LinkNavigator.LinkNavigator") as ILinkNavigator;
				}
				return m_LinkNavigator;				
			}
			else if ( typeof(IFeedbackService).Equals(serviceType) )
			{
				if ( m_FeedbackService == null )
				{
					// Uses a direct cast like the HostDescriptionProvider load, so a wrong
					// component type throws instead of being cached as null.
					m_FeedbackService = (IFeedbackService)m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true);
				}
				return m_FeedbackService;				
			}
			else if ( typeof(ILifelistService).Equals(serviceType) )
			{
				if ( m_LifeListService == null )
				{
					m_LifeListService = (ILifelistService)m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.LifelistService", true);
				}
				return m_LifeListService;				
			}
			
			
			else if ( typeof(IPnDeviceNameDecoder).Equals(serviceType) )
			{
				// For layer abst reasons, we can not know the CoreContext in the layer SdalCore.
				// Therefore we use a interface and initialize a known instance as CoreContext for the Decoder in the SdalPE layer.
				return DeviceNameDecoder.Instance;
			}
			else if ( typeof(ICoreContext).Equals(serviceType) )
			{
                // There is no cached-value check here; Scope picks the source again on each
                // request. In any other scope, the value stored earlier, possibly null, is
                // returned.
                switch (m_WorkingContext.Scope)
                {
                    case "Project":
                        // Goes through GetService, so the project manager is loaded once and
                        // reused from m_ProjectManager.
                        IProjectManager projectManager = (IProjectManager)GetService(typeof(IProjectManager));
                        // m_CoreContext is only replaced when there is a current handler with a
                        // non-null CoreContext; otherwise the previous value, possibly null, is
                        // returned.
                        if (projectManager.CurrentCoreContextHandler != null && projectManager.CurrentCoreContextHandler.CoreContext != null)
                            m_CoreContext = projectManager.CurrentCoreContextHandler.CoreContext;
                        break;

                    case "LifeList":
                        ILifelistService lifelistService = (ILifelistService)GetService(typeof(ILifelistService));
                        // In LifeList scope the context always comes from the lifelist service and
                        // overwrites whatever was stored.
                        m_CoreContext = lifelistService.LifelistContext;
                        break;
                }
                return m_CoreContext;
			}
			else if ( typeof(IExpensiveCallsSequencingService).Equals(serviceType) )
			{
				if ( m_ExpensiveCallsSequencingService == null )
				{
					m_ExpensiveCallsSequencingService = (IExpensiveCallsSequencingService)m_WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.ExpensiveCallsSequencingService", true);
				}
				return m_ExpensiveCallsSequencingService;				
			}
			else if (typeof(IAccess).Equals(serviceType))
			{
				// Return for Siemens.Welrator.SystemDiagnosis.Sdal.SdalCore.IAccess an instance of Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE.AccessManagerPE
				return m_WorkingContext.DlcManager.Load("Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE.AccessManagerPE", true) as IAccess;
			}
			else if (typeof(IHostOnlineStateService).Equals(serviceType))
            {
                if (m_HostOnlineStateService == null)
                {
                    // Built directly rather than through DlcManager, and kept for later requests.
                    m_HostOnlineStateService = new HostOnlineStateService();
                }
                return m_HostOnlineStateService;
            }
            else if (typeof(IHwcnBasicsFacade).Equals(serviceType))
            {
                if (m_HwcnBasicsFacade == null)
                {
                    m_HwcnBasicsFacade = (IHwcnBasicsFacade)m_WorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Basics.HwcnBasicsFacade", true);
                }
                return m_HwcnBasicsFacade;
            }

			// Types this provider doesn't serve return null, as IServiceProvider callers expect.
			return null;
		}

        #endregion

        #region IServiceProviderSdalPe Members

        /// <summary>
        /// Only passed on if the synchronizer already exists. If this is called before any
        /// synchronizer request, nothing is recorded, and a wrapper created later starts with a
        /// valid context.
        /// </summary>
        public void SetWorkingContextInValid()
        {
            if (m_Synchronizer != null)
            {
                // After this, the wrapper's Invoke and BeginInvoke return null instead of
                // dispatching.
                m_Synchronizer.SetWorkingContextInValid();
            }
        }

        #endregion
    }
}
