/*
 * Opens and drives a single compare editor view and answers the compare commands issued against
 * it. Execute handles "CompareService.LaunchEditor" through OpenEditor, which either shows a new
 * view frame or reloads the open one with a new root proxy node. The filter, options, detailed,
 * sync and refresh commands then work on that view's grid selection or grid data, passing new
 * commands through the lazily loaded command processor. UpdateCommandUI enables or checks the
 * matching toolbar items and hands the sync UI object to the view. Shared state lives in the
 * frame, view, root and launch-context fields and in the static CompareEditorViewData flags
 * OnlineCompare and FilterEnabled. Attach must run before the command processor or working context
 * is used, and LaunchEditor must run before the commands that read the view.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.FrameApplication.WindowManager;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.CommonTrace.IntegrationDotNet;
using Siemens.Automation.CommonTrace.Global;
using Siemens.Automation.CompareService.CompareResultStructure;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CompareService.CompareEditor
{
    #region CompareEditorManager

    /// <summary>
    /// Acts both as a loadable DLC, with lifecycle hooks that mostly do nothing, and as the command
    /// target for the compare editor commands. One instance keeps at most one view frame open at a
    /// time.
    /// </summary>
    public sealed class CompareEditorManager : Siemens.Automation.Basics.IDlc, ICommandTarget
    {
        #region IDlc member variables
        /// <summary>
        /// Set only when the launch arguments say the compare is online, and never set back to
        /// false here, so it stays true for the rest of this instance's life. OpenEditor reads it
        /// to make a newly opened editor read-only.
        /// </summary>
        private bool m_OnlineCompare;
        /// <summary>
        /// Context supplied by Attach or Clone. It is used to load the command processor, the
        /// settings service, the window manager and the offline sync tree, and it is the context
        /// for the options and sync feedback messages.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// A null value means no editor is open, so the next launch shows a new frame instead of
        /// reloading the current one. OpenEditor sets it and FrameClosedHandler clears it.
        /// </summary>
        private IViewFrame m_ViewFrame = null;
	    /// <summary>
	    /// Shared feedback service, taken from its singleton in the constructor and given the
	    /// working context in Attach.
	    /// </summary>
	    private CSFeedBackService m_FeedBack;
        #endregion

        #region member variables

        /// <summary>
        /// The view cast from the frame in OpenEditor. FrameClosedHandler clears only m_ViewFrame,
        /// so this field still refers to the last view after its frame has closed.
        /// </summary>
        private CompareEditorView m_EditorView;
        private ICommandProcessor m_CommandProcessor;
        /// <summary>
        /// Working context of the command that launched the editor. It is used to load the view
        /// manager, as the context of the fire commands, and for the "compare loaded" message.
        /// </summary>
        private IWorkingContext m_OnlineTreeWorkingContext = null;
        /// <summary>
        /// Root proxy node currently shown. Its WorkingContext is where online sync loads its
        /// compare tree and where refresh sends its command.
        /// </summary>
        private IProxyNode m_Root = null;
        /// <summary>
        /// Holds the last UI update object passed in for the Filter command.
        /// </summary>
        private ICommandUIUpdate m_FilterUpdateCommandUI = null;

        private FilterPropertyContainer m_FilterPC = new FilterPropertyContainer();
        /// <summary>
        /// Filter toggle. The Filter command flips it, opening a new editor resets it to true, and
        /// UpdateCommandUI reports it as the checked state.
        /// </summary>
        private bool m_EnableGridFilter = true;

        public ICommandProcessor CommandProcessor
        {
            get
            {
                // Loaded from the DLC manager on first access and then cached, so m_WorkingContext
                // must already be set by Attach.
                if (m_CommandProcessor == null)
                {
                    m_CommandProcessor = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }
                return m_CommandProcessor;
            }
        }

        #endregion

        #region Event Handler

        private void FrameClosingHandler(object sender, System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Clears m_ViewFrame so the next LaunchEditor opens a fresh view. It also unsubscribes, so
        /// the closed frame no longer holds a reference to this manager.
        /// </summary>
        private void FrameClosedHandler(object sender, System.EventArgs e)
        {
            IViewFrame activeFrame = sender as IViewFrame;
            if (activeFrame != null)
            {
                m_ViewFrame = null;
                activeFrame.Closed -= FrameClosedHandler;
            }
        }
        #endregion // Event Handler

        #region IDlc Member

        public CompareEditorManager()
            : base()
        {
            m_FeedBack = CSFeedBackService.GetInstance();
        }

        public string ClassName
        {
            get { return GetType().FullName; }
        }

        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        public void PostAttach()
        {

        }

        /// <summary>
        /// Passes the same context to the feedback service so that messages sent with the
        /// instance's own context go to the right place. It always accepts the attach.
        /// </summary>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
	        m_FeedBack.WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Returns no clone and moves this single instance onto the new context instead.
        /// </summary>
        public Siemens.Automation.Basics.IDlc Clone(IWorkingContext workingContext)
        {
            // The CompareEditorManager does not need to be cloned next to the workingcontext
            m_WorkingContext = workingContext;
            return null;
        }

        public void PreDetach()
        {
        }

        /// <summary>
        /// Always Ok, so this DLC never blocks unloading.
        /// </summary>
        PreDetachResults Siemens.Automation.Basics.IDlc.CanUnload
        {
            get { return PreDetachResults.Ok; }
        }

        public void Detach()
        {
        }

        #endregion

        #region ICommandTarget Member

        /// <summary>
        /// Starts as Unhandled. A null command, an unknown ID, or a launch without a root object
        /// returns Unhandled.
        /// </summary>
        public CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Unhandled);

            if (null != command)
            {
                switch (command.CommandID)
                {
                    case "CompareService.LaunchEditor":
                        {
                            CommandReturnCodes resultCode = CommandReturnCodes.Responsible;
                            IProxyNode proxyNode = null;
                            bool newCompare = true;
                            // Recorded before the arguments are checked, so it is updated even
                            // when the launch then stops for lack of a root object.
                            m_OnlineTreeWorkingContext = command.WorkingContext;
                            // A missing RootObject breaks out of the switch before result is
                            // replaced, so the caller gets Unhandled.
                            if (command.Arguments["RootObject"] != null)
                            {
                                // In an online compare the root is an IBrowsable that is wrapped
                                // into a proxy node. Otherwise the argument already is a
                                // ProxyNode. The static OnlineCompare flag set here decides which
                                // object the options, detailed and sync commands use.
                                if ((bool)command.Arguments["OnlineCompareActive"])
                                {
                                    m_OnlineCompare = (bool)command.Arguments["OnlineCompareActive"];
                                    proxyNode = CompareEditorViewData.BuildProxyNode(command.Arguments["RootObject"] as IBrowsable);
                                    CompareEditorViewData.OnlineCompare = true;
                                }
                                else
                                {
                                    proxyNode = command.Arguments["RootObject"] as ProxyNode;
                                    CompareEditorViewData.OnlineCompare = false;
                                }
                            }
                            else
                            {
                                break;
                            }
                            // NewComparision decides whether a reused online editor resets its
                            // filter and whether the success message is sent.
                            newCompare = (bool)command.Arguments["NewComparision"];

                            // start compare service --> start editor
                            if (OpenEditor(proxyNode, newCompare) == false)
                            {
                                // Adding the Failed flag makes the code differ from plain
                                // Responsible. For example, Responsible | Failed no longer equals
                                // Responsible, so the check below skips the success message.
                                resultCode |= CommandReturnCodes.Failed;
                            }

                            if (resultCode == CommandReturnCodes.Responsible)
                            {
                                if (newCompare)
                                {
                                    m_FeedBack.SetFeedbackMessage(m_OnlineTreeWorkingContext, "ID_ENDCOMPARE", TraceLevel.Info, "Compare Editor loaded successfully", null);
                                }
                            }

                            result = new CommandResult(resultCode);
                        }
                        break;
                    case "CompareService.Filter":
                        {
                            CommandReturnCodes resultCode = CommandReturnCodes.Responsible;
                            // Flipped before it is applied. ApplyFilterToEditor returns false when
                            // the frame's view is not a CompareEditorView, and that adds the
                            // Failed flag.
                            m_EnableGridFilter = !m_EnableGridFilter;
                            var editor = m_ViewFrame.View as CompareEditorView;

                            if (ApplyFilterToEditor(editor) == false)
                            {
                                resultCode |= CommandReturnCodes.Failed;
                            }

                            result = new CommandResult(resultCode);
                        }
                        break;
                    case "CompareService.Options":
                        {
                            m_FeedBack.SetFeedbackMessage(m_WorkingContext, "ID_OPTIONSSTART", TraceLevel.Info, "Optional comparison started", null);
                            CommandReturnCodes resultcode = CommandReturnCodes.Responsible;
                            // The fire command runs in the launch context. The selected row adds
                            // its online object in online mode and its current object otherwise.
                            // Unlike Detailed, this command executes even when nothing is
                            // selected, in which case it carries no object from the grid.
                            ICommand fireOptions = CreateCommand("CompareService.FireOptions");
                            fireOptions.WorkingContext = m_OnlineTreeWorkingContext;
                            ProxyNode proxyNode = GetSelectedProxyNode() as ProxyNode;
                            if (proxyNode != null)
                            {
                                if (fireOptions.CommandObjects == null)
                                {
                                    fireOptions.CommandObjects = new List<object>();
                                }
                                if (CompareEditorViewData.OnlineCompare)
                                {
                                    fireOptions.CommandObjects.Add(proxyNode.OnlineObject);
                                }
                                else
                                {
                                    fireOptions.CommandObjects.Add(proxyNode.CurrentObject);
                                }
                            }
                            CommandProcessor.ExecuteCommand(fireOptions);
                            result = new CommandResult(resultcode);
                            m_FeedBack.SetFeedbackMessage(m_WorkingContext, "ID_OPTIONSEND", TraceLevel.Info, "Optional comparison completed", null);
                        }
                        break;
                    case "CompareService.Detailed":
                        {
                            CommandReturnCodes resultcode = CommandReturnCodes.Responsible;
                            // The detailed command is executed only when a row is selected. The
                            // result is Responsible whether or not it ran.
                            ICommand fireCommand = CreateCommand("CompareService.FireDetailed");
                            fireCommand.WorkingContext = m_OnlineTreeWorkingContext;
                            ProxyNode proxyNode = GetSelectedProxyNode() as ProxyNode;
                            if (proxyNode != null)
                            {
                                if (fireCommand.CommandObjects == null)
                                {
                                    fireCommand.CommandObjects = new List<object>();
                                }
                                if (CompareEditorViewData.OnlineCompare)
                                {
                                    fireCommand.CommandObjects.Add(proxyNode.OnlineObject);
                                }
                                else
                                {
                                    fireCommand.CommandObjects.Add(proxyNode.CurrentObject);
                                }
                                CommandProcessor.ExecuteCommand(fireCommand);
                            }
                            result = new CommandResult(resultcode);
                        }
                        break;
                    case "CompareService.Sync":
                        {
                            try
                            {
                                m_FeedBack.SetFeedbackMessage(m_WorkingContext, "ID_SYNCSTART", TraceLevel.Info, "Sync operation started", null);
                                bool syncResult = false;
                                // Offline sync uses the tree DLC loaded from the manager's own
                                // context. Online sync uses the compare tree from the root node's
                                // context, and nothing is synced when there is no root. A missing
                                // tree leaves syncResult false, which reports the sync as
                                // incomplete.
                                if (!CompareEditorViewData.OnlineCompare)
                                {
                                    ICompareTree ct = null;
                                    ct = m_WorkingContext.DlcManager.Load("Siemens.Automation.CompareService.ProxyTreeStruct") as ICompareTree;
                                    if (ct != null)
                                    {
                                        syncResult = ct.FireSyncCommand();
                                        result = new CommandResult(CommandReturnCodes.Responsible);
                                    }
                                }
                                else
                                {
                                    if (m_Root != null)
                                    {
                                        ICompareTree ct = m_Root.WorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree") as ICompareTree;
                                        if (ct != null)
                                        {
                                            syncResult = ct.FireSyncCommand();
                                        }
                                    }
                                }
                            
                                result = new CommandResult(CommandReturnCodes.Responsible); 
                                if (syncResult)
                                {
                                    m_FeedBack.SetFeedbackMessage(m_WorkingContext, "ID_SYNCEND", TraceLevel.Info, "Sync operation completed", null);
                                }
                                else
                                {
                                    m_FeedBack.SetFeedbackMessage(m_WorkingContext, "ID_SYNCINCOMPLETE", TraceLevel.Error, "Synchronization was not complete", null);
                                }
                            }
                            finally
                            {
                                // Runs even when the sync throws, so the editor view always gets
                                // its default cursor back.
                                if (m_EditorView != null)
                                {
                                    m_EditorView.Cursor = System.Windows.Forms.Cursors.Default;
                                }
                            }
                            break;
                        }
                    case "CompareService.Refresh":
                        {
                            // The wait cursor is set here and reset in the finally block. That
                            // reset also runs on the early return when no editor view exists.
                            DlcWindowManager windowManager = m_WorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.WindowManager") as DlcWindowManager;
                            try
                            {
                                if (windowManager != null)
                                {
                                    windowManager.ApplicationFrame.SetWaitCursor();
                                }
                                Siemens.Automation.Basics.WorkingContext workingContext = m_Root.WorkingContext as Siemens.Automation.Basics.WorkingContext;
                                IGrid grid = null;
                                if (m_EditorView != null)
                                {
                                    grid = m_EditorView.GetActiveGrid();
                                    // Old compare data is cleared from the active grid before the
                                    // new compare is requested. This assumes the grid data is a
                                    // CompareEditorViewData.
                                    if ((grid != null) && (grid.GridData != null))
                                    {
                                        CompareEditorViewData data = grid.GridData as CompareEditorViewData;
                                        data.ClearData();
                                    }
                                }
                                else
                                {
                                    return new CommandResult(CommandReturnCodes.Responsible);
                                }
                                // The refresh runs in the root node's context and is targeted
                                // directly at the compare service manager DLC. It passes the
                                // current online flag so the refresh uses the same compare mode.
                                ICommand refreshCommand = this.CreateCommand("CompareService.RefreshCompare");
                                refreshCommand.WorkingContext = workingContext;
                                ICommandTarget commandTarget = m_WorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareServiceManager") as ICommandTarget;
                                refreshCommand.CommandTarget = commandTarget;
                                refreshCommand.CommandID = "CompareService.RefreshCompare";
                                refreshCommand.Arguments.Add("OnlineCompareActive", CompareEditorViewData.OnlineCompare);

                                CommandProcessor.ExecuteCommand(refreshCommand);

                                result = new CommandResult(CommandReturnCodes.Responsible);
                            }
                            finally
                            {
                                if (windowManager != null)
                                {
                                    windowManager.ApplicationFrame.ResetWaitCursor();
                                }
                            }
                        }
                        break;
                    default:
                        result = new CommandResult(CommandReturnCodes.Unhandled);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns true. The FilterCombo and Options commands leave their UI unchanged, as
        /// do IDs not listed.
        /// </summary>
        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            bool bResult = true;
            if (null != command)
            {
                switch (command.CommandID)
                {
                    case "CompareService.FilterCombo":
                        {
                        }
                        break;

                    case "CompareService.Detailed":
                        {
                            // When no row is selected, the enabled state is left as it was.
                            ProxyNode proxyNode = GetSelectedProxyNode() as ProxyNode;
                            if (proxyNode == null)
                            {
                                break;
                            }
                            // Rows that are checked out, locked, deleted or added cannot be
                            // compared in detail.
                            if (proxyNode.Status == StatusEnum.CheckedOut || proxyNode.Status == StatusEnum.Locked || proxyNode.Status == StatusEnum.Deleted ||
                                                                    proxyNode.Status == StatusEnum.Added)
                            {
                                updateUI.Enabled = false;
                                break;
                            }
                            ICoreObject coreObject = null;
                            // The left object of the online pair is preferred, and the right one
                            // is used only when left is null. A row with no online object, or one
                            // whose chosen side is not an ICoreObject, disables the command.
                            if (proxyNode.OnlineObject != null)
                            {
                                if (((IProvideCompareObjects)proxyNode.OnlineObject).Left != null)
                                {
                                    coreObject = ((IProvideCompareObjects)proxyNode.OnlineObject).Left as ICoreObject;
                                }
                                else
                                {
                                    coreObject = ((IProvideCompareObjects)proxyNode.OnlineObject).Right as ICoreObject;
                                }
                            }
                            if (coreObject != null)
                            {
                                var coreAttributes = coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                                if (coreAttributes != null)
                                {
                                    if (!string.IsNullOrEmpty(coreAttributes.Subtype))
                                    {
                                        // Upper-casing with the invariant culture keeps the check
                                        // independent of the user's culture. For example, a
                                        // subtype of "db_x" becomes "DB_X" and starts with "DB",
                                        // and "ProgramFolder" becomes "PROGRAMFOLDER" and ends
                                        // with "FOLDER". Both disable the command.
                                        string objectSubType = coreAttributes.Subtype.ToUpper(CultureInfo.InvariantCulture);
                                        if (objectSubType.StartsWith("DB") || objectSubType.EndsWith("FOLDER"))
                                        {
                                            updateUI.Enabled = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    updateUI.Enabled = false;
                                    break;
                                }
                            }
                            else
                            {
                                updateUI.Enabled = false;
                                break;
                            }
                            // Reached only when core attributes exist and the subtype is empty or
                            // matches neither pattern.
                            updateUI.Enabled = true;
                            break;
                        }
                    case "CompareService.Options":
                        break;
                    case "CompareService.Filter":
                        {
                            // Kept so the filter button's state can be reached later. Checked
                            // mirrors the current toggle.
                            m_FilterUpdateCommandUI = updateUI;
                            updateUI.Enabled = true;
                            updateUI.Checked = m_EnableGridFilter;
                        }
                        break;

                    case "CompareService.Refresh":
                        {
                            updateUI.Enabled = true;
                        }
                        break;
                    case "CompareService.Sync":
                        {
                            // Enabled when the active grid's data allows a sync. The UI object and
                            // command are handed to the view, which needs an active grid and an
                            // open editor. This lets the view update the sync button itself later.
                            CompareEditorViewData editorData = m_EditorView.GetActiveGrid().GridData as CompareEditorViewData;
                            updateUI.Enabled = editorData.EnableSyncButton();
                            m_EditorView.Sync = updateUI;
                            m_EditorView.SyncCommand = command;
                        }
                        break;

                    default:
                        break;
                }
            }

            return bResult;
        }

        public string CreateMacro(ICommand command)
        {
            return null;
        }

        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.Ignored;
        }

        /// <summary>
        /// Also claims "Application.EditObject", which Execute does not handle, so that command
        /// comes back Unhandled.
        /// </summary>
        public bool IsResponsible(ICommand command)
        {
            bool responsible = false;

            if (command != null)
            {
                switch (command.CommandID)
                {
                    case "Application.EditObject":
                    case "CompareService.LaunchEditor":
                    case "CompareService.Filter":
                    case "CompareService.Detailed":
                    case "CompareService.Options":
                    case "CompareService.Refresh":
                    case "CompareService.Sync":
                        {
                            responsible = true;
                        }
                        break;
                }
            }

            return responsible;
        }

        /// <summary>
        /// Gives the same "Opens the Compare Editor" text for every command. The tooltip is the
        /// same instance as the detailed description.
        /// </summary>
        public void GetDescription(Siemens.Automation.CommonServices.ICommand command,
                    out Siemens.Automation.Basics.MultiLanguageString simpleDescription,
                    out Siemens.Automation.Basics.MultiLanguageString detailedDescription,
                    out Siemens.Automation.Basics.MultiLanguageString tooltipText)
        {
            simpleDescription = new MultiLanguageString("Opens the Compare Editor.");
            detailedDescription = new MultiLanguageString("Opens the Compare Editor.");
            tooltipText = detailedDescription;
        }

        #endregion // ICommandTarget Member

        /// <summary>
        /// Returns true when a frame exists afterwards. The first branch shows a new view, and the
        /// second reloads the open view with the new root.
        /// </summary>
        private bool OpenEditor(IProxyNode root, bool isNewComparision)
        {

            // A new editor always starts with the filter on, both in the static flag and in the
            // toggle. If the view manager cannot be loaded, the method returns false before any
            // frame is stored.
            if (m_ViewFrame == null)
            {
                IViewManager viewManager = m_OnlineTreeWorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ViewManager") as IViewManager;
                m_Root = root;
                CompareEditorViewData.FilterEnabled = true;
                m_EnableGridFilter = true;
                if (viewManager == null)
                {
                    return false;
                }

                // The root proxy node is passed as the view's payload.
                m_ViewFrame = viewManager.Show("Siemens.Automation.CompareService.CompareEditor.CompareEditorView", m_Root) as IViewFrame;

                // register event handler on change of language settings
                if (m_WorkingContext != null)
                {
                    // The language handler is registered only while the manager's context is
                    // attached, so column names follow GUI language changes.
                    if (!m_WorkingContext.IsDetached)
                    {
                        ISettingsService settings = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
                        if (settings != null)
                        {
                            settings.AddSettingChangedEventHandler("_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE", LanguageChanged);
                        }
                    }
                }
                m_EditorView = m_ViewFrame.View as CompareEditorView;
                if (m_EditorView != null && m_EditorView.GetActiveGrid() == null)
                {
                    System.Windows.Forms.Control ctp = m_EditorView.Control;
                }
                if (m_EditorView != null)
                {
                    // Gives the view a back reference to this manager.
                    m_EditorView.Manager = this;
                }

                if (m_ViewFrame != null)
                {
                    IEditorFrame editorFrame = m_ViewFrame.GetService(typeof(Siemens.Automation.FrameApplication.IEditorFrame)) as Siemens.Automation.FrameApplication.IEditorFrame;
                    // Online comparisons open read-only.
                    if ((editorFrame != null) && m_OnlineCompare)
                    {
                        editorFrame.EditorState = EditorState.ReadOnly;
                    }
                }
                // Subscribed so that closing the frame clears m_ViewFrame.
                m_ViewFrame.Closed += FrameClosedHandler;
            }
            else
            {
                // Reuse path: the static root, the view's payload and its domain logic's payload
                // all point to the new root before the view data is reloaded and the frame is
                // brought to the front.
                CompareEditorViewData.RootObject = root;
                m_Root = root;
                CompareEditorView editorView = m_ViewFrame.View as CompareEditorView;
                editorView.SetPayload(root);
                editorView.DomainLogic.SetPayload(root);
                if (CompareEditorViewData.OnlineCompare)
                {
                    // Only a new online comparison resets the filter. Offline reloads and repeated
                    // online reloads keep the current toggle.
                    if (isNewComparision)
                    {
                        CompareEditorViewData.FilterEnabled = true;
                        m_EnableGridFilter = true;
                    }
                }
                if (editorView != null)
                {
                    editorView.DomainLogic.LoadViewData();
                }
                m_ViewFrame.Activate(true);
            }

            if (null == m_ViewFrame)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes column names, syncs grid data to the new language and re-initializes the
        /// compare data. It does nothing when there is no view, no active grid or no grid data.
        /// </summary>
        internal void LanguageChanged(object sender, SettingChangedEventArgs changedSettings)
        {
            if (m_EditorView != null)
            {
                if ((m_EditorView.GetActiveGrid() != null) && (m_EditorView.GetActiveGrid().GridData != null))
                {
                    m_EditorView.SetColumnNames();
                    m_EditorView.SyncGridDataWithLanguageChange();

                    CompareEditorViewData comparedata = m_EditorView.GetActiveGrid().GridData as CompareEditorViewData;
                    comparedata.InitializeData();
                }
            }
        }

        /// <summary>
        /// Creates a command and returns the created command to the calling method.
        /// </summary>
        /// <param name="csCommandId">The commandID of the command to create</param>
        /// <returns>The created command</returns>
        private ICommand CreateCommand(string csCommandId)
        {
            ICommand command = null;

            // Delegates to the lazily loaded command processor, so the working context must
            // already be attached.
            command = CommandProcessor.CreateCommand(csCommandId);

            return command;
        }

        /// <summary>
        /// Returns the proxy node tagged on the first row of the first selected area. It returns
        /// null when there is no view, no active grid or no selection.
        /// </summary>
        private IProxyNode GetSelectedProxyNode()
        {
            IProxyNode proxy = null;
            IGrid grid = null;

            if (m_EditorView != null)
            {
                grid = m_EditorView.GetActiveGrid();
            }
            if ((grid != null) && (grid.Body.SelectionManager.Selection != null))
            {
                AreaDescription ad = grid.Body.SelectionManager.Selection[0];

                RowIdentifier rowIdent = ad.RowIdentifiers[0] as RowIdentifier;

                proxy = rowIdent.Tag as IProxyNode;
            }

            return proxy;
        }

        /// <summary>
        /// Copies the toggle into the static FilterEnabled flag before reloading the active grid.
        /// The reload reads that flag, so the order matters. It returns false only when no editor
        /// view is given.
        /// </summary>
        private bool ApplyFilterToEditor(CompareEditorView editor)
        {
            if (editor != null)
            {
                CompareEditorViewData activeEditor = editor.GetActiveGrid().GridData as CompareEditorViewData;
                CompareEditorViewData.FilterEnabled = m_EnableGridFilter;
                activeEditor.ReloadGridWithFilter(null);
                return true;
            }
            return false;
        }

    }
    #endregion
}
;
