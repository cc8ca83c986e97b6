// Stand-in for the engineering platform's UI controls (Siemens.Automation.UI.Controls): not part of this product.
// Additions for the formatted text box of 004_SiemensWelratorHmiGlobalization: the formatted text box (a text box
// whose project data holds the text with its fields), the facade that binds it to a property, the error provider,
// the rollout and info tips, the context menu.
namespace Siemens.Automation.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Siemens.Automation.Basics.DataBinding;

    /// <summary>The context menu of a control (a bar).</summary>
    public partial interface IContextMenu : IBar
    {
    }

    public partial class BarItemCollection : IContextMenu
    {
    }

    public partial interface IActionItem
    {
        Siemens.Automation.Basics.MultiLanguageString MultiLanguageAccessibleName { get; set; }
        event EventHandler UpdateItemState;
    }

    public partial class DefaultActionItem
    {
        public Siemens.Automation.Basics.MultiLanguageString MultiLanguageAccessibleName { get; set; }
        public event EventHandler UpdateItemState;
    }

    /// <summary>A field of a formatted text box (its id).</summary>
    public partial class FieldInfoEventArgs : EventArgs
    {
        public FieldInfoEventArgs(string fieldInfo)
        {
            FieldInfo = fieldInfo;
        }

        public string FieldInfo { get; private set; }
    }

    /// <summary>
    /// A text box whose project data is the text with its fields (&lt;SpecFTI&gt;...&lt;/SpecFTI&gt;): a field shows as
    /// "&lt;field&gt;" in the box and is kept as it is while the text around it is edited.
    /// </summary>
    public partial class FormattedTextBox : System.Windows.Forms.TextBox
    {
        private static readonly Regex s_Field = new Regex("<SpecFTI\\b[^>]*>.*?</SpecFTI>", RegexOptions.Singleline);
        private const string FieldMark = "\u2039field\u203a";
        private readonly List<string> m_Fields = new List<string>();

        public event ContextMenuEventHandler ContextMenuItemsEdit;
        public event EventHandler<FieldInfoEventArgs> FieldInfoDeleteEvent;

        /// <summary>The id of the field whose editor the box was asked to open (null: none).</summary>
        public string OpenedFieldInfoEditor { get; private set; }

        public bool SelectionBold { get; set; }
        public bool SelectionItalic { get; set; }
        public bool SelectionUnderline { get; set; }
        public bool SelectionStrikeThrough { get; set; }

        public bool SelectionToUpper
        {
            get { return SelectionLength > 0 && SelectedText == SelectedText.ToUpperInvariant(); }
            set { if (value) { SelectedText = SelectedText.ToUpperInvariant(); } }
        }

        public bool SelectionToLower
        {
            get { return SelectionLength > 0 && SelectedText == SelectedText.ToLowerInvariant(); }
            set { if (value) { SelectedText = SelectedText.ToLowerInvariant(); } }
        }

        /// <summary>The text with its fields.</summary>
        public string ProjectData
        {
            get
            {
                string text = Text;
                int field = 0;
                int at;
                while (field < m_Fields.Count && (at = text.IndexOf(FieldMark, StringComparison.Ordinal)) >= 0)
                {
                    text = text.Substring(0, at) + m_Fields[field++] + text.Substring(at + FieldMark.Length);
                }
                return text;
            }
            set
            {
                m_Fields.Clear();
                foreach (Match match in s_Field.Matches(value ?? string.Empty))
                {
                    m_Fields.Add(match.Value);
                }
                Text = s_Field.Replace(value ?? string.Empty, FieldMark);
            }
        }

        /// <summary>Inserts a field at the caret.</summary>
        public bool InsertFieldInfo(string fieldInfo)
        {
            if (string.IsNullOrEmpty(fieldInfo))
            {
                return false;
            }
            string data = ProjectData;
            int caret = SelectionStart;
            int fieldsBefore = Regex.Matches(Text.Substring(0, Math.Min(caret, Text.Length)), Regex.Escape(FieldMark)).Count;
            m_Fields.Insert(fieldsBefore, fieldInfo);
            Text = Text.Substring(0, caret) + FieldMark + Text.Substring(caret);
            SelectionStart = caret + FieldMark.Length;
            return true;
        }

        /// <summary>Deletes the selection (a field in it: the box reports it).</summary>
        public void Delete()
        {
            if (SelectionLength > 0)
            {
                string before = ProjectData;
                SelectedText = string.Empty;
                List<string> kept = new List<string>();
                foreach (Match match in s_Field.Matches(before))
                {
                    kept.Add(match.Value);
                }
                int marks = Regex.Matches(Text, Regex.Escape(FieldMark)).Count;
                while (m_Fields.Count > marks)
                {
                    string removed = m_Fields[m_Fields.Count - 1];
                    m_Fields.RemoveAt(m_Fields.Count - 1);
                    if (FieldInfoDeleteEvent != null)
                    {
                        FieldInfoDeleteEvent(this, new FieldInfoEventArgs(removed));
                    }
                }
            }
        }

        /// <summary>Opens the editor of the field with that id (the property grid's field editor).</summary>
        public void OpenFieldInfoTypeEditor(string fieldInfoId)
        {
            OpenedFieldInfoEditor = fieldInfoId;
        }

        /// <summary>A key the user types: the key press handlers see it first; unless they handle it, it goes in at the caret.</summary>
        public bool TypeChar(char keyChar)
        {
            KeyPressEventArgs args = new KeyPressEventArgs(keyChar);
            OnKeyPress(args);
            if (args.Handled)
            {
                return false;
            }
            int caret = SelectionStart;
            if (keyChar == '\b')
            {
                // Backspace removes the selection, else the character before the caret.
                int start = SelectionLength > 0 ? caret : Math.Max(caret - 1, 0);
                Text = Text.Substring(0, start) + Text.Substring(caret + SelectionLength);
                SelectionStart = start;
                return true;
            }
            Text = Text.Substring(0, caret) + keyChar + Text.Substring(caret + SelectionLength);
            SelectionStart = caret + 1;
            return true;
        }

        /// <summary>Builds the context menu: the owner fills it; it is shown at the location.</summary>
        public BarItemCollection ShowContextMenu()
        {
            ContextMenuEventArgs args = new ContextMenuEventArgs(new BarItemCollection());
            if (ContextMenuItemsEdit != null)
            {
                ContextMenuItemsEdit(this, args);
            }
            return args.ContextMenu;
        }
    }

    /// <summary>The error states of the controls (by control).</summary>
    public partial class ErrorProvider : System.ComponentModel.Component
    {
        private readonly Dictionary<Control, RolloutInfo> m_MapCtrlToErrorInfo = new Dictionary<Control, RolloutInfo>();

        public Dictionary<Control, RolloutInfo> MapCtrlToErrorInfo
        {
            get { return m_MapCtrlToErrorInfo; }
        }
    }

    /// <summary>A tip that rolls out below a control with a message (an input error).</summary>
    public partial class RolloutTip : IDisposable
    {
        private static readonly Dictionary<Control, string> s_Shown = new Dictionary<Control, string>();
        private Control m_Control;

        /// <summary>The message a rollout tip shows below the control (null: none).</summary>
        public static string ShownAt(Control control)
        {
            string text;
            return s_Shown.TryGetValue(control, out text) ? text : null;
        }

        public void Show(Control control, string text, ErrorState errorState)
        {
            m_Control = control;
            s_Shown[control] = text;
        }

        public void Hide()
        {
            if (m_Control != null)
            {
                s_Shown.Remove(m_Control);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A tip beside a control with a short information (e.g. the number of characters).</summary>
    public partial class InfoTip : IDisposable
    {
        public InfoTip(Control control)
        {
        }

        /// <summary>The information shown (null when hidden).</summary>
        public string ShownText { get; private set; }

        public void Display(string text)
        {
            ShownText = text;
        }

        public void Hide()
        {
            ShownText = null;
        }

        public void Conceal()
        {
            ShownText = null;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Binds a text box to a property adapter: the box shows the property's value and writes what the user types.</summary>
    public partial class FormattedTextBoxFacade : IServiceProvider, IDisposable
    {
        private IPropertyAdapter m_Adapter;
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

        public FormattedTextBoxFacade(Control control)
        {
            Control = control;
        }

        public Control Control { get; private set; }

        /// <summary>The error states of the controls of the facade.</summary>
        protected ErrorProvider ErrorProvider
        {
            get { return m_ErrorProvider; }
        }

        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();

        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set
            {
                IPropertyAdapter old = m_Adapter;
                m_Adapter = value;
                OnAdapterChanged(old, value);
            }
        }

        protected virtual bool RequiresValidation
        {
            get { return false; }
        }

        protected virtual void OnAdapterChanged(IPropertyAdapter oldAdapter, IPropertyAdapter newAdapter)
        {
            FormattedTextBox box = Control as FormattedTextBox;
            if (box != null && newAdapter != null)
            {
                box.ProjectData = newAdapter.PropertyValue as string;
            }
        }

        /// <summary>Writes the box's text to the property; false when the property refuses it (a facade that requires validation asks the adapter first).</summary>
        protected bool ValidateSaveValue(string value)
        {
            IPropertyValidateValue validator = RequiresValidation ? m_Adapter.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue : null;
            if (m_Adapter == null || (validator != null && !validator.ValidateValue(value, null)))
            {
                return false;
            }
            m_Adapter.PropertyValue = value;
            return true;
        }

        /// <summary>The box loses the focus: its text is written to the property.</summary>
        public bool Commit()
        {
            FormattedTextBox box = Control as FormattedTextBox;
            return box != null && ValidateSaveValue(box.ProjectData);
        }

        public void AddService(Type serviceType, object service)
        {
            m_Services[serviceType] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            return m_Services.TryGetValue(serviceType, out service) ? service : null;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
