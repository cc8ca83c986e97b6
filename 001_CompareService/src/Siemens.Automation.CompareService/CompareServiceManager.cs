/*
 * Handles compare commands, either a current project against an imported one or against an online
 * object, and publishes the resulting comparison root through the RootObjectChanging and
 * RootObjectChanged events. Execute copies the command's arguments into fields. For start and
 * refresh commands it then calls StartComparison, which has the PopulateResultStruct build a root
 * node, and raises the two events around that call. These fields persist between commands, so a
 * refresh reuses the projects, online object and flags from the last start. Attach or Clone must
 * have stored a working context before Execute runs, because both start commands load services
 * through it.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices.UI;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Class which manages the Comparison tool below TIA-frame.
    /// </summary>
    internal sealed class CompareServiceManager : IDlc, ICommandTarget, IRootObjectProvider
    {
        public event EventHandler<BrowsableEventArgs> RootObjectChanged;
        public event EventHandler<BrowsableEventArgs> RootObjectChanging;

        #region "Private variables"

        private IWorkingContext m_CurrentWorkingContext;
        /// <summary>
        /// Action handed to the populate step. Project compares use DifferentOnly and online
        /// compares use ChangedOnly, and every start or refresh command sets it again.
        /// </summary>
        private ActionFlag m_DefaultAction = ActionFlag.DifferentOnly;
        private PopulateResultStruct m_PopulateResutlStruct;
        private CSFeedBackService m_FeedBack;
        private IBrowsable m_RootObject;
        private ICoreContext m_CurrentProject;
        private ICoreContext m_ImportProject;        
        /// <summary>
        /// This flag and the next are read from the StartCompare arguments and replayed unchanged
        /// on a refresh.
        /// </summary>
        private bool m_SkipNewObjects;
        private bool m_CompareUsingMasterId;
        /// <summary>
        /// First command object of StartOnlineCompare, kept so later online refreshes compare
        /// against the same object.
        /// </summary>
        private IBrowsable m_OnlineObjectToCompare;
        /// <summary>
        /// Root produced by the last StartComparison. After a start or a refresh, both events carry
        /// it.
        /// </summary>
        private IBrowsable m_PnvRoot;
        /// <summary>
        /// True for a start command, false for refresh, root change and tree update. It is
        /// forwarded to both populate calls.
        /// </summary>
        private bool m_NewComparision = true;


        #endregion


        /// <summary>
        /// Creates the populate helper once, so it lives as long as the manager and receives every
        /// new working context. The feedback service is obtained through GetInstance.
        /// </summary>
        private CompareServiceManager()
        {
            m_PopulateResutlStruct=new PopulateResultStruct ();
            m_FeedBack=CSFeedBackService.GetInstance ();
        }

        #region "Public Properties and Methods from IDlc"

        public IBrowsable RootObject
        {
            get
            {
                return m_RootObject;
            }
        }

        public string ClassName
        {
            get
            {
                return GetType().FullName;
            }
        }

        /// <summary>
        /// Strongly typed WorkingContext property
        /// </summary>
        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return m_CurrentWorkingContext;
            }
        }

        /// <summary>
        /// Rebinds this instance, together with its populate helper and feedback service, to the
        /// given context, and returns null rather than a copy.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            m_CurrentWorkingContext=workingContext;
            if (m_PopulateResutlStruct != null)
            {
                m_PopulateResutlStruct.WorkingContext = workingContext;
                m_FeedBack.WorkingContext=workingContext;
            }
            return null ;
        }

        /// <summary>
        /// Stores the context that Execute later uses to load services, and always reports success.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_CurrentWorkingContext = workingContext;
            if (m_PopulateResutlStruct != null)
            {
                m_PopulateResutlStruct.WorkingContext = workingContext;
            }
            return true;
        }

        void IDlc.Detach()
        {
        }

        public void PreDetach()
        {
        }

        /// <summary>
        /// Unloading is never refused.
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return PreDetachResults.CanDetach;
            }
        }

        void IDlc.PostAttach()
        {
        }

        #endregion

        #region "Public Methods from IService"
        /// <summary>
        /// Executes the specific method.
        /// </summary>
        /// <param name="command">Command Id.</param>
        /// <example>Command id="CompareService.StartCompare" and Arguments contains the argument.</example>
        public CommandResult Execute(ICommand command)
        {
            // Starts at Failed, so a null command reports failure.
            CommandReturnCodes theCommandReturnCodes = CommandReturnCodes.Failed;
            
            if (command == null)
            {
                return new CommandResult(theCommandReturnCodes);
            }
            // Defaults to Import. Only the online start, and a refresh with OnlineCompareActive
            // set, switch it to Online, so any other refresh repeats a project compare.
            CompareServiceEnums.ComparisonType ComparisonType = CompareServiceEnums.ComparisonType.Import;
            
            switch (command.CommandID)
            {
                case "CompareService.StartCompare":
                        #region Synchronize (Import vs. Current Project)
                        m_ProjectWorkingContext = command.WorkingContext;
                        m_PopulateResutlStruct.WorkingContext = command.WorkingContext;
                        m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager");
                        
                        // These as-casts give null when an argument is not an ICoreContext, and
                        // any null is passed on to the populate step.
                        m_CurrentProject = command.Arguments["CurrentRootObject"] as ICoreContext;
                        m_ImportProject = command.Arguments["ImportRootObject"] as ICoreContext;
                        // The (bool) unboxing casts need boolean values here; a null value throws.
                        m_SkipNewObjects = (bool)command.Arguments["SkipNewObjects"];
                        m_CompareUsingMasterId = (bool)command.Arguments["CompareUsingMasterId"];
                        //Set some global variable to default
                        m_DefaultAction = ActionFlag.DifferentOnly;
                        m_NewComparision = true;
                        m_ReleaseRoot = false;
                        
                        theCommandReturnCodes = CommandReturnCodes.OK;
                        #endregion
                    break;
                case "CompareService.StartOnlineCompare":
                {
                    m_ProjectWorkingContext = command.WorkingContext;
                    m_PopulateResutlStruct.WorkingContext = command.WorkingContext;
                    // Only the first command object is used.
                    m_OnlineObjectToCompare =  command.CommandObjects[0] as IBrowsable ;

                    //Set some global variables
                    m_DefaultAction=ActionFlag .ChangedOnly ;
                    ComparisonType=  CompareServiceEnums.ComparisonType.Online ;
                    m_NewComparision = true;
                    m_ReleaseRoot = false;

                    // The provider and the project manager are loaded once and stay cached until
                    // the PreClose handler clears them.
                    if (m_RootObjectProvider == null)
                    {
                        m_RootObjectProvider = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.ProjectRootObjectProvider") as IRootObjectProvider;
                    }
                    if (m_ProjectManager == null)
                    {
                        m_ProjectManager = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
                    }
                    if (m_ProjectManager != null && m_ProjectManager.CurrentCoreContextHandler != null)
                    {
                        // On PreClose the handler passes the project root to listeners and drops
                        // both cached services.
                        m_ProjectManager.CurrentCoreContextHandler.PreClose += new System.ComponentModel.CancelEventHandler(CurrentCoreContextHandler_PreClose);
                    }

                    theCommandReturnCodes=CommandReturnCodes .OK ;
                    break;
                }
                case "CompareService.RefreshCompare":
                {
                    m_ProjectWorkingContext = command.WorkingContext;
                    // The caller states whether an online compare is showing. This picks the
                    // action and, for online, the comparison type, while the projects and online
                    // object still come from the last start.
                    if ((bool)command.Arguments["OnlineCompareActive"])
                    {
                        m_DefaultAction=ActionFlag .ChangedOnly ;
                        ComparisonType=  CompareServiceEnums.ComparisonType.Online ;
                    }
                    else
                    {
                        m_DefaultAction = ActionFlag.DifferentOnly;
                    }
                    
                    m_NewComparision = false;
                    // Selects the release-then-rebuild order after the switch.
                    m_ReleaseRoot = true;
                    theCommandReturnCodes = CommandReturnCodes.OK;
                    break;
            }
                case "CompareService.ChangeRoot":
                {
                    m_NewComparision = false;
                    m_ReleaseRoot = false;
                    m_ProjectWorkingContext = command.WorkingContext;
                    // A detached context raises no events, but the cached provider is dropped
                    // either way.
                    if (!command.WorkingContext.IsDetached)
                    {
                        IRootObjectProvider tmpProvider = command.WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.ProjectRootObjectProvider") as IRootObjectProvider;
                        // Both calls carry the project root and set m_RootObject to null, so
                        // RootObject reads null afterwards.
                        FireRootObjectChanging(tmpProvider.RootObject, null);
                        ChangeRootObject(tmpProvider.RootObject, null);
                    }
                    m_RootObjectProvider = null;                    
                    theCommandReturnCodes = CommandReturnCodes.OK;
                    // Returns early, so no comparison runs for this command.
                    return new CommandResult(theCommandReturnCodes);
                }
                case "CompareService.UpdateCompareTree" :
                {
                    m_NewComparision=false;
                    m_ReleaseRoot=false;
                    m_ProjectWorkingContext=command.WorkingContext;
                    // Rescans the existing tree against the current root without rebuilding it.
                    // The result is Failed only when loading gives no ICompareTree.
                    ICompareTree tmpTree = command.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree") as ICompareTree;
                    if (tmpTree != null)
                    {
                        tmpTree.RescanTree (m_RootObject );
                        theCommandReturnCodes=CommandReturnCodes .OK ;
                    }
                    else
                    {
                        theCommandReturnCodes=CommandReturnCodes.Failed ;
                    }
                    return new CommandResult(theCommandReturnCodes);
                }
                    
            }
            // Reached by the start and refresh commands. On a start, the new root is built first
            // and Changing then carries it. On a refresh, Changing carries the old root, the
            // compare tree is released, and only then is the root rebuilt.
            if (!m_ReleaseRoot)
            {
                StartComparison(ComparisonType, m_CurrentProject, m_ImportProject, m_DefaultAction, m_SkipNewObjects, m_CompareUsingMasterId);
                FireRootObjectChanging(m_PnvRoot, m_PnvRoot);
            }
            else
            {
                FireRootObjectChanging(m_PnvRoot, m_PnvRoot);
                // Loaded through the last command's working context, not the one stored by Attach.
                ICompareTree tmpTree = m_ProjectWorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree") as ICompareTree;
                if (tmpTree != null)
                {
                    tmpTree.Release(true);
                }
                StartComparison(ComparisonType, m_CurrentProject, m_ImportProject, m_DefaultAction, m_SkipNewObjects, m_CompareUsingMasterId);
            }  
            // Changed carries the new root, which also becomes RootObject. If that root is null,
            // no event fires but RootObject is still set to null.
            ChangeRootObject(m_PnvRoot, m_PnvRoot);
            return new CommandResult(theCommandReturnCodes);
        }

        /// <summary>
        /// Updates the command UI
        /// </summary>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            // Enables and claims only the two start commands and UpdateCompareTree. For any other
            // ID, updateUI is left untouched and false is returned.
            bool returnValue = false;

            if (command != null)
            {
                switch (command.CommandID)
                {
                    case "CompareService.StartCompare":
                    case "CompareService.StartOnlineCompare":
                        returnValue = true;
                        updateUI.Enabled = true;
                        break;
                    case "CompareService.UpdateCompareTree" :
                        returnValue = true;
                        updateUI.Enabled = true;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the command macro.
        /// </summary>
        /// <param name="command">The command.</param>
        public string CreateMacro(ICommand command)
        {
            return null;
        }

        /// <summary>
        /// Get the undo behavior for the given command.
        /// </summary>
        /// <param name="command">The command.</param>
        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotUndoable;
        }

        /// <summary>
        /// Determines whether this target is responsible for the given command.
        /// </summary>
        /// <param name="command">The command.</param>
        public bool IsResponsible(ICommand command)
        {
            // Only the two start commands return true, although Execute also handles refresh, root
            // change and tree update.
            bool responsible = false; 

            if (command == null)
                return responsible;

            if (command != null)
            {
                switch(command.CommandID)
                {
                     case "CompareService.StartOnlineCompare":
                     case "CompareService.StartCompare":
                            responsible = true;
                        break;
                }
            }
            return responsible;
        }

        /// <summary>
        /// Gets the description of the command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="simpleDescription">The simple description.</param>
        /// <param name="detailedDescription">The detailed description.</param>
        /// <param name="tooltipText">The tooltip text.</param>
        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            // No descriptions are offered, so all three outputs are null.
            simpleDescription = null;
            detailedDescription = null;
            tooltipText = null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sets the root objects and raises the RootObjectChanged event.
        /// </summary>
        /// <param name="rootObjectToChange">The root object passed with the event.</param>
        /// <param name="rootObject">The new root object.</param>
        private void ChangeRootObject(IBrowsable rootObjectToChange, IBrowsable rootObject)
        {            
            // Both fields are overwritten before the check, so RootObject changes even when no
            // event fires. The event needs subscribers and a non-null first argument, which
            // becomes the event's browsable.
            m_RootToChange = rootObjectToChange;
            m_RootObject = rootObject;
            if (RootObjectChanged != null && m_RootToChange != null)
            {
                BrowsableEventArgs eventArgs = new BrowsableEventArgs(m_RootToChange);
                RootObjectChanged.Invoke(this, eventArgs);                
            }
        }

        /// <summary>
        /// Same bookkeeping as ChangeRootObject, but it raises RootObjectChanging. Callers run it
        /// before ChangeRootObject, so listeners see Changing and then Changed.
        /// </summary>
        private void FireRootObjectChanging(IBrowsable rootObjectToChange, IBrowsable rootObject)
        {            
            m_RootToChange = rootObjectToChange;
            m_RootObject = rootObject;
            if (RootObjectChanging != null && m_RootToChange != null)
            {
                RootObjectChanging(this, new BrowsableEventArgs(m_RootToChange));
            }
        }

        /// <summary>
        /// Builds m_PnvRoot from the stored state. Import passes both projects, the action and the
        /// flags to SetRootProxyNodes, with the master-id flag ahead of the skip flag. Online
        /// passes only the stored online object. m_NewComparision tells the helper whether this is
        /// a fresh run. The method always returns true, and Execute ignores the result.
        /// </summary>
        private bool StartComparison(CompareServiceEnums.ComparisonType CompareType, ICoreContext obCurrentProject, ICoreContext obImportProject, ActionFlag DefaultAction, bool blSkipNewObjects, bool blCompareUsingMasterId)
        {
            switch (CompareType)
            {
                case CompareServiceEnums.ComparisonType.Import:
                    {
                        m_PnvRoot = m_PopulateResutlStruct.SetRootProxyNodes(obCurrentProject, obImportProject, DefaultAction, blCompareUsingMasterId, blSkipNewObjects, m_NewComparision);
                        break;
                    }
                case CompareServiceEnums.ComparisonType.Online:
                    m_PnvRoot = m_PopulateResutlStruct.StartOnlineCompare(m_OnlineObjectToCompare, m_NewComparision );
                    break;
            }


            return true;
        }
        #endregion
        /// <summary>
        /// Set true only by RefreshCompare. The other commands and PreClose set it back to false.
        /// </summary>
        private bool m_ReleaseRoot;
        /// <summary>
        /// Context of the last command, used to load the compare tree service after the switch.
        /// </summary>
        private IWorkingContext m_ProjectWorkingContext;
        /// <summary>
        /// Root to change
        /// </summary>
        private IBrowsable m_RootToChange ;
        /// <summary>
        /// Provider for the ProjectRootObject
        /// </summary>
        private IRootObjectProvider m_RootObjectProvider;
        /// <summary>
        /// Cached with m_RootObjectProvider by StartOnlineCompare and cleared together with it in
        /// PreClose.
        /// </summary>
        private IProjectManager m_ProjectManager;        
        /// <summary>
        /// Runs when the current project is about to close. If the provider has a root, both events
        /// carry it and RootObject is cleared. The handler then unsubscribes itself, since a new
        /// delegate on the same method and target compares equal, and drops both cached services so
        /// the next online start reloads them and subscribes again. The cancel argument is never
        /// set, so closing is not blocked.
        /// </summary>
        private void CurrentCoreContextHandler_PreClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(m_RootObjectProvider != null && m_RootObjectProvider.RootObject != null)
            {
                m_ReleaseRoot = false;
                FireRootObjectChanging(m_RootObjectProvider.RootObject, null);
                ChangeRootObject(m_RootObjectProvider.RootObject, null);
            }

            if(m_ProjectManager != null && m_ProjectManager.CurrentCoreContextHandler != null)
            {
               m_ProjectManager.CurrentCoreContextHandler.PreClose -= new System.ComponentModel.CancelEventHandler(CurrentCoreContextHandler_PreClose);            
            }
            m_RootObjectProvider = null;
            m_ProjectManager = null;
        }
    }
}
