// Stand-in for the engineering platform's frame (Siemens.Automation.FrameApplication): not part of this product.
// Additions for 001_CompareService: views with their domain logic, shown by the view manager in a
// Windows Forms window whose tool bar sends the view's commands through the command processor.
namespace Siemens.Automation.FrameApplication
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;

    /// <summary>A view: its control, its frame, payload and domain logic.</summary>
    public partial interface IView
    {
        Control Control { get; }
        IViewFrame ViewFrame { get; set; }
        bool CanClose();
        void Close();
        void SetPayload(object payload);
        void SetDomainLogic(IViewDomainLogic domainLogic);
    }

    public partial interface IViewDomainLogic
    {
        void SetPayload(object payload);
        void SetView(IView view);
    }

    /// <summary>The window of a view.</summary>
    public partial interface IViewFrame
    {
        IView View { get; }
        event EventHandler Closed;
        object GetService(Type serviceType);
        void Activate(bool activate);
    }

    public enum EditorState
    {
        Editable,
        ReadOnly
    }

    public partial interface IEditorFrame
    {
        EditorState EditorState { get; set; }
    }

    public enum Responsibility
    {
        NativeFrame
    }

    /// <summary>A view that lists feedback messages.</summary>
    public partial interface IFeedbackView
    {
        string SummaryText { get; set; }
        IFeedbackContext FeedbackContext { get; set; }
        string GenericBrowserId { get; set; }
    }

    public partial interface IViewManager
    {
        object Show(string viewId, object payload);
    }

    /// <summary>
    /// Shows views in windows. A view is registered with its domain logic and the commands of its tool
    /// bar (sent to the given command target); Show creates both DLCs, joins them, hands them the payload
    /// and opens the window.
    /// </summary>
    public sealed partial class ViewManager : StandInDlc, IViewManager
    {
        private readonly Dictionary<string, string[]> m_Registrations = new Dictionary<string, string[]>();
        private readonly List<ViewFrame> m_Frames = new List<ViewFrame>();

        /// <summary>The open windows.</summary>
        public IList<ViewFrame> Frames { get { return m_Frames; } }

        public void RegisterView(string viewId, string domainLogicId, string commandTargetId, params string[] commandIds)
        {
            List<string> registration = new List<string>();
            registration.Add(domainLogicId);
            registration.Add(commandTargetId);
            registration.AddRange(commandIds);
            m_Registrations[viewId] = registration.ToArray();
        }

        public object Show(string viewId, object payload)
        {
            string[] registration;
            if (!m_Registrations.TryGetValue(viewId, out registration))
            {
                registration = new string[2];
            }
            IView view = WorkingContext.DlcManager.Load(viewId) as IView;
            if (view == null)
            {
                return null;
            }
            IViewDomainLogic domainLogic = registration[0] == null ? null : WorkingContext.DlcManager.Load(registration[0]) as IViewDomainLogic;
            view.SetDomainLogic(domainLogic);
            if (domainLogic != null)
            {
                domainLogic.SetView(view);
                domainLogic.SetPayload(payload);
            }
            view.SetPayload(payload);
            string[] commands = new string[registration.Length - 2];
            Array.Copy(registration, 2, commands, 0, commands.Length);
            ViewFrame frame = new ViewFrame(this, viewId, view, registration[1], commands);
            view.ViewFrame = frame;
            m_Frames.Add(frame);
            frame.Window.Show();
            return frame;
        }

        internal void Remove(ViewFrame frame)
        {
            m_Frames.Remove(frame);
        }
    }

    /// <summary>A window with the view's tool bar and the view.</summary>
    public sealed partial class ViewFrame : IViewFrame, IEditorFrame
    {
        private readonly ViewManager m_Manager;
        private readonly Form m_Window = new Form();
        private readonly ToolStrip m_ToolBar = new ToolStrip();
        private readonly Dictionary<string, ToolStripButton> m_Buttons = new Dictionary<string, ToolStripButton>();
        private readonly string m_CommandTargetId;

        internal ViewFrame(ViewManager manager, string viewId, IView view, string commandTargetId, string[] commandIds)
        {
            m_Manager = manager;
            ViewId = viewId;
            View = view;
            m_CommandTargetId = commandTargetId;
            m_Window.Text = viewId.Substring(viewId.LastIndexOf('.') + 1);
            m_Window.Size = new System.Drawing.Size(760, 420);
            Control control = view.Control;
            control.Dock = DockStyle.Fill;
            m_Window.Controls.Add(control);
            foreach (string commandId in commandIds)
            {
                string id = commandId;
                ToolStripButton button = new ToolStripButton(id.Substring(id.LastIndexOf('.') + 1));
                button.Click += delegate { RunCommand(id); };
                m_Buttons[id] = button;
                m_ToolBar.Items.Add(button);
            }
            m_ToolBar.Dock = DockStyle.Top;
            m_Window.Controls.Add(m_ToolBar);
            m_Window.FormClosing += delegate(object sender, FormClosingEventArgs e) { e.Cancel = !View.CanClose(); };
            m_Window.FormClosed += delegate { OnClosed(); };
            Application.Idle += OnIdle;
        }

        public string ViewId { get; private set; }
        public IView View { get; private set; }
        public Form Window { get { return m_Window; } }
        public EditorState EditorState { get; set; }
        public event EventHandler Closed;

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        public void Activate(bool activate)
        {
            m_Window.Activate();
        }

        /// <summary>The tool bar button of a command: enabled and checked as the command target says.</summary>
        public ToolStripButton Button(string commandId)
        {
            ToolStripButton button;
            return m_Buttons.TryGetValue(commandId, out button) ? button : null;
        }

        /// <summary>A click on a tool bar button: the command goes to the command target through the command processor.</summary>
        public CommandResult RunCommand(string commandId)
        {
            ICommandProcessor processor = m_Manager.WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            ICommand command = processor.CreateCommand(commandId);
            command.WorkingContext = m_Manager.WorkingContext;
            command.CommandTarget = CommandTarget();
            CommandResult result = processor.ExecuteCommand(command);
            UpdateCommands();
            return result;
        }

        /// <summary>Asks the command target for the state of each tool bar button.</summary>
        public void UpdateCommands()
        {
            ICommandTarget target = CommandTarget();
            if (target == null || m_Window.IsDisposed)
            {
                return;
            }
            foreach (KeyValuePair<string, ToolStripButton> pair in m_Buttons)
            {
                ButtonState state;
                if (!m_States.TryGetValue(pair.Key, out state))
                {
                    state = new ButtonState(pair.Value);
                    m_States[pair.Key] = state;
                }
                ICommand command = new Command(pair.Key);
                command.WorkingContext = m_Manager.WorkingContext;
                target.UpdateCommandUI(command, state);
            }
        }

        public void Close()
        {
            m_Window.Close();
        }

        private readonly Dictionary<string, ButtonState> m_States = new Dictionary<string, ButtonState>();

        private ICommandTarget CommandTarget()
        {
            return m_CommandTargetId == null ? null : m_Manager.WorkingContext.DlcManager.Load(m_CommandTargetId) as ICommandTarget;
        }

        private void OnIdle(object sender, EventArgs e)
        {
            if (m_Window.Visible)
            {
                UpdateCommands();
            }
        }

        private void OnClosed()
        {
            Application.Idle -= OnIdle;
            View.Close();
            IDlc dlc = View as IDlc;
            if (dlc != null)
            {
                m_Manager.WorkingContext.DlcManager.Unload(dlc);
            }
            m_Manager.Remove(this);
            EventHandler handler = Closed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>The state of a tool bar button, as the command target sets it.</summary>
        private sealed class ButtonState : ICommandUIUpdate
        {
            private readonly ToolStripButton m_Button;

            public ButtonState(ToolStripButton button)
            {
                m_Button = button;
            }

            public bool Enabled
            {
                get { return m_Button.Enabled; }
                set { m_Button.Enabled = value; }
            }

            public bool Checked
            {
                get { return m_Button.Checked; }
                set { m_Button.Checked = value; }
            }
        }
    }
}
