// Stand-in for the engineering platform (Siemens.Automation.CommonServices): not part of this product.
// Additions for 001_CompareService: commands and the command processor, the generic browser over the
// loaded project, the feedback service, the project manager, settings, the selection provider, and
// the interfaces of the compare trees (the platform's online compare tree implements them too).
namespace Siemens.Automation.CommonServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.ObjectFrame;

    [Flags]
    public enum CommandReturnCodes
    {
        Unhandled = 0,
        Responsible = 1,
        OK = Responsible,
        Success = Responsible,
        Failed = 2,
        // 004_SiemensWelratorHmiGlobalization spells these the other ways (equal members):
        Ok = OK, NOk = Failed, Error = Failed
    }

    public partial class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode)
        {
            ReturnCode = returnCode;
        }

        public CommandReturnCodes ReturnCode { get; private set; }
    }

    public enum TargetUndoBehavior
    {
        NotUndoable,
        Ignored
    }

    /// <summary>A command: its id, the target (or the registered targets decide), its arguments and objects.</summary>
    public partial interface ICommand
    {
        string CommandID { get; set; }
        IWorkingContext WorkingContext { get; set; }
        ICommandTarget CommandTarget { get; set; }
        NameObjectCollection Arguments { get; }
        IList<object> CommandObjects { get; set; }
    }

    public partial class Command : ICommand
    {
        private readonly NameObjectCollection m_Arguments = new NameObjectCollection();

        public Command(string commandId)
        {
            CommandID = commandId;
        }

        public string CommandID { get; set; }
        public IWorkingContext WorkingContext { get; set; }
        public ICommandTarget CommandTarget { get; set; }
        public NameObjectCollection Arguments { get { return m_Arguments; } }
        public IList<object> CommandObjects { get; set; }
    }

    /// <summary>The enabled and checked state of a command's button or menu item.</summary>
    public partial interface ICommandUIUpdate
    {
        bool Enabled { get; set; }
        bool Checked { get; set; }
    }

    public partial interface ICommandTarget
    {
        CommandResult Execute(ICommand command);
        bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI);
        string CreateMacro(ICommand command);
        TargetUndoBehavior GetUndoBehavior(ICommand command);
        bool IsResponsible(ICommand command);
        void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText);
    }

    public partial interface ICommandProcessor
    {
        ICommand CreateCommand(string commandId);
        CommandResult ExecuteCommand(ICommand command);
    }

    /// <summary>
    /// Runs a command on its target, or else on the DLCs of the context (and its parents) that are
    /// responsible for it. Keeps the executed commands; an unhandled command is written to the console.
    /// </summary>
    public sealed partial class CommandProcessor : StandInDlc, ICommandProcessor
    {
        private readonly List<ICommand> m_Executed = new List<ICommand>();

        /// <summary>The commands executed so far.</summary>
        public IList<ICommand> Executed { get { return m_Executed; } }

        public ICommand CreateCommand(string commandId)
        {
            return new Command(commandId);
        }

        public CommandResult ExecuteCommand(ICommand command)
        {
            m_Executed.Add(command);
            if (command.CommandTarget != null)
            {
                return command.CommandTarget.Execute(command);
            }
            for (IWorkingContext context = WorkingContext; context != null; context = context.ParentWorkingContext)
            {
                DlcManager manager = context.DlcManager as DlcManager;
                if (manager == null)
                {
                    continue;
                }
                foreach (IDlc dlc in manager.LoadedDlcs)
                {
                    ICommandTarget target = dlc as ICommandTarget;
                    if (target != null && target.IsResponsible(command))
                    {
                        return target.Execute(command);
                    }
                }
            }
            Console.WriteLine("command " + command.CommandID + ": no target" + DescribeObjects(command));
            return new CommandResult(CommandReturnCodes.Unhandled);
        }

        private static string DescribeObjects(ICommand command)
        {
            if (command.CommandObjects == null || command.CommandObjects.Count == 0)
            {
                return string.Empty;
            }
            List<string> names = new List<string>();
            foreach (object obj in command.CommandObjects)
            {
                names.Add(Convert.ToString(obj));
            }
            return " (objects: " + string.Join(", ", names.ToArray()) + ")";
        }
    }

    /// <summary>Browses the children of objects (the platform's generic browser).</summary>
    public partial interface IGenericBrowser
    {
        void InitBrowser(string scope);
        IBrowsableCollection GetChildren(IBrowsable parent, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior behavior);
        IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior behavior);
        bool IsLeaf(IBrowsable browsable);
    }

    public sealed partial class GenericBrowser : StandInDlc, IGenericBrowser
    {
        public string Scope { get; private set; }

        public void InitBrowser(string scope)
        {
            Scope = scope;
        }

        public IBrowsableCollection GetChildren(IBrowsable parent, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior behavior)
        {
            return GetChildren(parent, null, filter, sorter, behavior);
        }

        public IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior behavior)
        {
            return parent == null ? null : parent.GetRelatedObjects(relationNames, filter, sorter, null, behavior);
        }

        public bool IsLeaf(IBrowsable browsable)
        {
            IBrowsableCollection children = GetChildren(browsable, null, null, BrowsableCollectionBehavior.ReferencesOnly);
            return children == null || children.Count == 0;
        }
    }

    [Flags]
    public enum DisplayStrategy
    {
        None = 0,
        TransportMessage = 1,
        SingleLine = 2,
        // 004_SiemensWelratorHmiGlobalization: a message by its resource id (with the object's data)
        ResxId = 3, ResxIdAndCoreDataID = 4
    }

    public partial class MessageCellParameters
    {
        public MessageCellParameters(object source, string link, bool isLink, object[] texts)
        {
            Texts = texts;
        }

        public object[] Texts { get; private set; }
    }

    public partial interface IMessageCell
    {
        string Result { get; }
    }

    /// <summary>A feedback message list (the "Info" window of the platform).</summary>
    public partial interface IFeedbackContext
    {
        string Name { get; set; }
        void InitActiveMessageList();
        void SetShallAddToMessageList(bool add);
        IMessageCell Log(string feedbackServiceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters);
    }

    public partial interface IFeedbackService
    {
        IFeedbackContext DefaultContext { get; }
        void AddFeedbackXmlDirectory(string directory);
        IFeedbackContext CreateFeedbackContext(string feedbackViewId);
    }

    /// <summary>Keeps the logged messages and writes each to the console ("feedback: service/message [texts]").</summary>
    public sealed partial class FeedbackContext : IFeedbackContext, IMessageCell
    {
        private readonly List<string> m_Messages = new List<string>();

        public string Name { get; set; }
        public IList<string> Messages { get { return m_Messages; } }
        public string Result { get; private set; }

        public void InitActiveMessageList()
        {
            m_Messages.Clear();
        }

        public void SetShallAddToMessageList(bool add)
        {
        }

        public IMessageCell Log(string feedbackServiceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters)
        {
            string text = feedbackServiceId + "/" + messageId;
            if (parameters != null && parameters.Texts != null && parameters.Texts.Length > 0)
            {
                text += " " + string.Join(" ", Array.ConvertAll(parameters.Texts, Convert.ToString));
            }
            m_Messages.Add(text);
            Console.WriteLine("feedback: " + text);
            Result = (m_Messages.Count - 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return this;
        }
    }

    public sealed partial class FeedbackService : StandInDlc, IFeedbackService
    {
        private FeedbackContext m_DefaultContext = new FeedbackContext();
        private readonly List<string> m_Directories = new List<string>();

        /// <summary>The messages of the application: a service in a project's context shares the one of the application's context.</summary>
        public IFeedbackContext DefaultContext { get { return m_DefaultContext; } }

        public override bool Attach(IWorkingContext workingContext)
        {
            IWorkingContext application = workingContext;
            while (application.ParentWorkingContext != null)
            {
                application = application.ParentWorkingContext;
            }
            FeedbackService shared = application == workingContext ? null : application.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService") as FeedbackService;
            if (shared != null)
            {
                m_DefaultContext = shared.m_DefaultContext;
            }
            return base.Attach(workingContext);
        }

        public void AddFeedbackXmlDirectory(string directory)
        {
            if (!m_Directories.Contains(directory))
            {
                m_Directories.Add(directory);
            }
        }

        public IFeedbackContext CreateFeedbackContext(string feedbackViewId)
        {
            FeedbackContext context = new FeedbackContext();
            context.Name = feedbackViewId;
            return context;
        }
    }

    /// <summary>The handler of the open project; PreClose is raised before it closes.</summary>
    public partial class CoreContextHandler
    {
        public event CancelEventHandler PreClose;
    }

    public partial interface IProjectManager
    {
        CoreContextHandler CurrentCoreContextHandler { get; }
    }

    /// <summary>The open project of the working context (the start opens it).</summary>
    public sealed partial class ProjectManager : StandInDlc, IProjectManager
    {
        private readonly CoreContextHandler m_Handler = new CoreContextHandler();

        public CoreContextHandler CurrentCoreContextHandler
        {
            get
            {
                m_Handler.CoreContext = CurrentProject;
                return CurrentProject == null ? null : m_Handler;
            }
        }

        public ICoreContext CurrentProject { get; set; }
    }

    public partial class SettingChangedEventArgs : EventArgs
    {
        public SettingChangedEventArgs(string settingPath)
        {
            SettingPath = settingPath;
        }

        public string SettingPath { get; private set; }
    }

    public partial interface ISettingsService
    {
        void AddSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler);
    }

    public partial interface ILocalSelectionProvider
    {
        void SetSelection(object primarySelection, object selectionContext, IList<object> selection);
    }

    /// <summary>The selection of a view.</summary>
    public partial class LocalSelectionProvider : ILocalSelectionProvider
    {
        public object PrimarySelection { get; private set; }

        public void SetSelection(object primarySelection, object selectionContext, IList<object> selection)
        {
            PrimarySelection = primarySelection;
        }
    }

    /// <summary>A tree of compare results (the compare service's own tree, or the platform's online compare tree).</summary>
    public interface ICompareTree
    {
        IBrowsable CreateProxyTree(IBrowsable rootObject);
        bool Release(bool refresh);
        void Initialize(IBrowsable firstComparedObject);
        void RescanTree(IBrowsable browsable);
        bool FireSyncCommand();
    }

    /// <summary>A node of the online compare tree: the compared objects of both sides.</summary>
    public interface IProvideCompareObjects
    {
        IBrowsable Left { get; }
        IBrowsable Right { get; }
    }
}
