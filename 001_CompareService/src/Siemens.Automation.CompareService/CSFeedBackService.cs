/*
 * Shows compare-service messages in a feedback view and logs them to the global feedback area. A
 * single instance is created lazily; the first working context assigned to it loads the feedback
 * service. Otherwise that service is loaded on demand from the root of the working-context chain.
 * SetView creates a local feedback context named "Global_Feedback" and binds it to the view.
 * SetFeedbackMessage first writes an optional plain-text trace at the given level. When a message
 * id is given, it logs that id to the service's default context and then brings the
 * "Global_Feedback" tool window to the front.
 */
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonTrace.Global;
using Siemens.Automation.CommonTrace.TraceIntegrationDotNet;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.TaskCards;
using System.Collections;

namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Defines a view domain logic to list all messages.
    /// </summary>
    public class CSFeedBackService : Siemens.Automation.FrameApplication.IViewDomainLogic
    {
        #region Fields

        /// <summary>
        /// GlobalFeedback service
        /// </summary>
        private const String m_ServiceId = "Automation-CompareServices-v1.0-Feedbacks";

        /// <summary>
        /// Feedback context
        /// </summary>
        private Siemens.Automation.CommonServices.IFeedbackContext m_FeedbackContext;

        /// <summary>
        /// Working context
        /// </summary>
        private Siemens.Automation.Basics.IWorkingContext m_WorkingContext;

        /// <summary>
        /// FeedbackService DLC
        /// </summary>
        private Siemens.Automation.CommonServices.IFeedbackService m_FeedbackService;

        /// <summary>
        /// List of FeedbackLocalContexts currently used
        /// </summary>
        private static System.Collections.Hashtable s_LocalFeedbackContextsCurrentlyUsed = new System.Collections.Hashtable();

        /// <summary>
        /// Instance variable
        /// </summary>
        private static CSFeedBackService s_instance = null;

        /// <summary>
        /// Trace class
        /// </summary>
        private static ITrace s_FeedbackTrace = TraceManager.Instance.CreateTracer(
            "Automation-CommonTrace-IntegrationDotNet-MetaInfo.xml",
            "Automation-CommonTrace-IntegrationDotNet-Settings.xml");
        #endregion

        /// <summary>
        /// Working context property
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }

            set
            {
                // Only the first assignment takes effect: once a context is stored, later
                // assignments are ignored, so the instance stays bound to its first working
                // context and the service loaded from it.
                if (m_WorkingContext == null)
                {
                    m_WorkingContext = value;

                    // Load FeedBackService
                    m_FeedbackService = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService;

                    IFeedbackContext defContext = m_FeedbackService.DefaultContext;
                }
            }
        }

        /// <summary>
        /// Retrieve the instance of the CSFeedBackService.
        /// </summary>
        /// <returns>The CSFeedBackService instance.</returns>
        internal static CSFeedBackService GetInstance()
        {
            // The instance is created on the first call, and every later call returns that same
            // object, so the working context and feedback service it holds are shared by all
            // callers.
            if (CSFeedBackService.s_instance == null)
            {
                CSFeedBackService.s_instance = new CSFeedBackService();
            }

            return CSFeedBackService.s_instance;
        }

        /// <summary>
        /// Dynamically sets the configured IFeedbackService if "feedbackService" is null and and configured else 
        /// or if given in the interface is used.
        /// </summary>
        /// <param name="workingContext">The current IWorkingContext. Is mandatory!</param>
        /// <param name="feedbackService">null or existing IFeedbackService</param>
        /// <returns>True if IFeedbackService != null, otherwise false.</returns>
        private static bool SetConfiguredFeedbackService(IWorkingContext workingContext, ref Siemens.Automation.CommonServices.IFeedbackService feedbackService)
        {
            // trace "entering"
            if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Methodtrace))
            {
                CSFeedBackService.s_FeedbackTrace.Entering("FeedbackClient.SetConfiguredFeedbackService");
            }
            
            // The result is true only in two cases: a non-null service was passed in, or a service
            // with a non-null DefaultContext was loaded below. In every other case the ref
            // argument is left unchanged.
            bool Result = false;
            if (feedbackService == null)
            {
                if (workingContext == null)
                {
                    if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Error))
                    {
                        CSFeedBackService.s_FeedbackTrace.Error("FeedbackClient.SetConfiguredFeedbackService",
                            "Program Flow",
                            "Working context not available for setting of feedback service!");
                    }
                    throw new System.ArgumentNullException("workingContext");
                }
                
                // Walks up ParentWorkingContext until it reaches the top-most context; the loop
                // body is empty because the for header does all the work. For example, a context A
                // whose parent B has no parent leaves iter at B, so the service is loaded from B's
                // DlcManager.
                IWorkingContext iter;
                for (iter = workingContext;
                    iter.ParentWorkingContext != null;
                    iter = iter.ParentWorkingContext)
                {
                }

                IDlc dlc = iter.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService", true);
                IFeedbackService temp = dlc as Siemens.Automation.CommonServices.IFeedbackService;
                // A loaded service without a default context is rejected, because
                // SetGlobalFeedbackMessage logs to DefaultContext. In that case feedbackService
                // stays null and false is returned.
                if ((temp != null) && (temp.DefaultContext != null))
                {
                    // The message XML directory is registered only on this loading path; a service
                    // that was already supplied is returned as it is, without the directory.
                    temp.AddFeedbackXmlDirectory(@"..\meta\FeedbackService\");
                    feedbackService = temp;
                    Result = true;
                }
            }
            else
            {
                // An existing service is kept unchanged, and the working context is not examined,
                // so a null workingContext throws only when a service must be loaded.
                Result = true;
            }
            

            // return
            if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Methodtrace))
            {
                CSFeedBackService.s_FeedbackTrace.Exiting("FeedbackClient.SetConfiguredFeedbackService");
            }

            return Result;
        }

        /// <summary>
        /// Logs a message in feedback view.
        /// </summary>
        /// <param name="feedbackContext">IFeedbackContext to transmit</param>
        /// <param name="displayStrategy">display strategy for feedback</param>
        /// <param name="messageId">id of message</param>
        /// <param name="messageTexts">message text</param>
        /// <returns>cell identifier</returns>
        private static string LogMessage(IFeedbackContext feedbackContext,
            DisplayStrategy displayStrategy,
            string messageId,
            params object[] messageTexts)
        {
            // With a null feedback context nothing is logged and null is returned.
            string cellId = null;
            IMessageCell cell = null;
            if (feedbackContext != null)
            {
                // Message texts are wrapped in MessageCellParameters only when at least one is
                // given. Because of params, a call such as LogMessage(ctx, strategy, "id") passes
                // an empty array and takes the branch that passes null parameters.
                if (messageTexts != null && messageTexts.Length > 0)
                {
                    cell = feedbackContext.Log(
                        "CompareServiceFeedback",
                        messageId,
                        displayStrategy,
                        new MessageCellParameters(
                            null,
                            String.Empty,
                            false,
                            messageTexts)
                            );
                }
                else
                {
                    cell = feedbackContext.Log(
                        "CompareServiceFeedback",
                        messageId,
                        displayStrategy,
                        null);
                }

                // The Result of the cell returned by Log is what LogMessage hands back as the cell
                // identifier.
                cellId = cell.Result;
            }

            return cellId;
        }
        #region IViewDomainLogic Members
        //=====================================================================
        /// <summary>
        /// Sets payload for the view domain logic
        /// </summary>
        /// <param name="payload">payload</param>
        //=====================================================================
        void IViewDomainLogic.SetPayload(object payload)
        {
            //not used
        }

        //=====================================================================
        /// <summary>
        /// Sets view of the view domain logic
        /// </summary>
        /// <param name="view">View to set.</param>
        //=====================================================================
        void IViewDomainLogic.SetView(IView view)
        {
            #region Check preconditions
            // A null view is ignored and no context is created.
            if (view == null)
            {
                return;
            }
            #endregion Check preconditions

            IFeedbackView feedbackView = view as IFeedbackView;
            // Each call creates a new local context named "Global_Feedback". It replaces both
            // m_FeedbackContext and the entry under that name in the static table, so only the
            // latest context stays recorded.
            m_FeedbackContext = this.CreateLocalFeedbackContext(
                   m_WorkingContext,
                   "Global_Feedback");
            feedbackView.SummaryText = "SummaryText of Client";
            // The view's properties are set between BeginInit and EndInit so the view receives
            // them as one batch. EndInit runs in the finally block, so it runs even if an
            // assignment throws.
            try
            {
                ((ISupportInitialize)(feedbackView)).BeginInit();
                feedbackView.FeedbackContext = m_FeedbackContext;
                feedbackView.GenericBrowserId = "Siemens.Automation.CommonServices.GenericBrowser";
            }
            finally
            {
                ((ISupportInitialize)(feedbackView)).EndInit();
            }
        }
        #endregion IViewDomainLogic Members

        /// <summary>
        /// Create context
        /// </summary>
        /// <param name="workingContext">Working context interface</param>
        /// <param name="feedbackViewId">String that define the feedback view</param>
        /// <returns>IFeedbackContext interface</returns>
        public IFeedbackContext CreateLocalFeedbackContext(
            IWorkingContext workingContext,
            string feedbackViewId)
        {
            // Set Feedback service
            if (m_FeedbackService == null)
            {
                // The service is resolved only when none is stored yet; otherwise the
                // workingContext argument plays no part in choosing the service.
                SetConfiguredFeedbackService(workingContext, ref m_FeedbackService);
            }

            // Create Context
            m_FeedbackContext = m_FeedbackService.CreateFeedbackContext(feedbackViewId);
            // The new context gets the view id as its name, starts an active message list and is
            // set to add logged messages to that list.
            m_FeedbackContext.Name = feedbackViewId;
            m_FeedbackContext.InitActiveMessageList();
            m_FeedbackContext.SetShallAddToMessageList(true);

            // remember which local feedback contexts are currently used
            s_LocalFeedbackContextsCurrentlyUsed[feedbackViewId] = m_FeedbackContext;

            // The same context is also kept in m_FeedbackContext, so the instance always refers to
            // the most recently created local context.
            return m_FeedbackContext;
        }

        /// <summary>
        /// This api "displays" the feedback message in the feedback area.
        /// </summary>
        /// <param name="workingContext">working context</param>
        /// <param name="messageId">Message id</param>
        /// <param name="messageTexts">Message texts</param>
        private void SetGlobalFeedbackMessage(
            IWorkingContext workingContext,
            string messageId,
            params object[] messageTexts)
        {
            // Trace "entering"
            if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Methodtrace))
            {
                CSFeedBackService.s_FeedbackTrace.Entering(
                    "CompareServiceFeedback.SetGlobalFeedbackMessage");
            }

            //If global feedback service isn't assigned get it now:
            SetConfiguredFeedbackService(
                workingContext,
                ref this.m_FeedbackService);

            // This is reached only if no service was stored and none could be loaded from the root
            // working context. It traces an error and throws, and the exception propagates out of
            // SetFeedbackMessage.
            if (this.m_FeedbackService == null)
            {
                if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Error))
                {
                    CSFeedBackService.s_FeedbackTrace.Error(
                        "CompareServiceFeedback.SetGlobalFeedbackMessage",
                        "Program Flow",
                        "No feedback service available!");
                }
                throw new ArgumentNullException("m_FeedbackService");
            }

            // The message goes to the service's DefaultContext, not to the local context bound to
            // the view, as a transport message on a single line. The returned cell id is
            // discarded.
            LogMessage(
             this.m_FeedbackService.DefaultContext,
             DisplayStrategy.TransportMessage | DisplayStrategy.SingleLine,
              messageId,
               messageTexts);

            // Trace "Exiting" method
            if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Methodtrace))
            {
                CSFeedBackService.s_FeedbackTrace.Exiting(
                    "CompareServiceFeedback.SetGlobalFeedbackMessage");
            }
        }

        /// <summary>
        /// Logs a message in feedback view.
        /// </summary>
        /// <param name="workingContext">Working Context</param>
        /// <param name="messageId">id of message</param>
        /// <param name="traceType">traceType for logging purpose</param>
        /// <param name="realMessage">real message string for logging purpose</param>
        /// <param name="messageTexts">message text</param>
        public void SetFeedbackMessage(
            IWorkingContext workingContext,
            string messageId,
            TraceLevel traceType,
            string realMessage,
            params object[] messageTexts)
        {
            #region Tracing to file
            // The plain-text trace does not depend on messageId, and a null realMessage skips it.
            // Levels other than the four listed fall to the default case and write nothing. Unlike
            // the method traces, these four calls are not guarded by IsTraceAllowed.
            switch (traceType)
            {
                case TraceLevel.Error:
                    {
                        if (null != realMessage)
                        {
                            CSFeedBackService.s_FeedbackTrace.Error(
                                "CompareServiceFeedback.SetFeedbackMessage",
                                "Program Flow",
                                realMessage);
                        }
                    }
                    break;
                case TraceLevel.Warning:
                    {
                        if (null != realMessage)
                        {
                            CSFeedBackService.s_FeedbackTrace.Warning(
                                "CompareServiceFeedback.SetFeedbackMessage",
                                "Program Flow",
                                realMessage);
                        }
                    }
                    break;
                case TraceLevel.Information:
                    {
                        if (null != realMessage)
                        {
                            CSFeedBackService.s_FeedbackTrace.Info(
                                "CompareServiceFeedback.SetFeedbackMessage",
                                "Program Flow",
                                realMessage);
                        }
                    }
                    break;
                case TraceLevel.ApplicationInfo:
                    {
                        if (null != realMessage)
                        {
                            CSFeedBackService.s_FeedbackTrace.ApplicationInfo(
                                "CompareServiceFeedback.SetFeedbackMessage",
                                "Program Flow",
                                realMessage);
                        }
                    }
                    break;

                default:
                    break;
            }
            #endregion

            if (CSFeedBackService.s_FeedbackTrace.IsTraceAllowed(TraceLevel.Methodtrace))
            {
                CSFeedBackService.s_FeedbackTrace.Entering(
                    "CompareServiceFeedback.SetFeedbackMessage");
            }

            // A null messageId limits the call to tracing; nothing is logged to the feedback area
            // and no tool window is activated.
            if (messageId != null)
            {
                SetGlobalFeedbackMessage(workingContext, messageId, messageTexts);
                // The tab is activated only after the message has been logged, so the window it
                // brings forward already contains the message.
                this.ActivateInfoTab(workingContext);
            }
        }

        /// <summary>
        /// Activates the Tab showing result info, if it exists.
        /// </summary>
        /// <param name="workingContext">Current working context required for accessing tool window and its sevice.</param>
        private void ActivateInfoTab(Siemens.Automation.Basics.IWorkingContext workingContext)
        {
            // Get tool service
            ToolWindowService windowService = null;
            // Each lookup step below tolerates a null result. If the tool window manager, its
            // service or a matching window is missing, the method returns without doing anything.
            IViewFrame[] tabCollection = null;         

            // get ToolWindowMnager
            ToolWindowManager toolWindowManager =
                workingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ToolWindow") as ToolWindowManager;
            if (toolWindowManager != null)
            {
                windowService = toolWindowManager.GetToolWindowService(null);
            }

            // Find the window, if it is active  
            if (windowService != null)
            {
                // The search uses "Global_Feedback", the same id SetView gives the local context
                // bound to the feedback view.
                tabCollection = ((ToolServiceBase)(windowService)).
                    FindToolWindows(
                         "Global_Feedback",
                         Siemens.Automation.FrameApplication.Responsibility.NativeFrame
                    );
            }

            if ((tabCollection != null) && (tabCollection.Length > 0))
            {
                // When several windows match, only the first one found is activated.
                tabCollection[0].Activate(false);
            }
        }
    }
}
