// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the template editor host (a user control that edits
// a selected object in a snap-in context), and the platform font dialog that lists the fonts an adapter
// offers.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Siemens.Automation.FrameApplication.SessionMemory;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>A user control that edits its selected object in the snap-in's context.</summary>
    public partial class TemplateUIEditorHost : System.Windows.Forms.UserControl
    {
        public object SelectedObject { get; set; }
        public IContext SnapinContext { get; set; }
        public bool WindowlessActivated { get; set; }
        public Control ActiveWindowlessChild { get; set; }
        public bool KeepAlive { get; set; }
        public object TextDisplay { get; set; }

        protected virtual void OnCultureChanged(object sender, HmiObjectEventArgs args)
        {
        }

        protected virtual void OnDeviceTypeChanged(object source, DeviceTypeChangeEventArgs e)
        {
        }

        public virtual object GetSession(SessionReason sessionReason)
        {
            return null;
        }

        public virtual void RestoreSession(object session, SessionReason sessionReason)
        {
        }

        /// <summary>Edits the selected object: the property controls (Tag = property name) show its properties.</summary>
        public void SetSelection(object selectedObject, object[] selectedObjects)
        {
            SelectedObject = selectedObject;
            UpdateEnableControls();
        }

        /// <summary>Shows the selected object's properties in the property controls again.</summary>
        public void UpdateEnableControls()
        {
            Bind(Controls);
        }

        private void Bind(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl typeControl = control as Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl;
                if (typeControl != null)
                {
                    typeControl.Bind(SelectedObject);
                }
                else
                {
                    Bind(control.Controls);
                }
            }
        }
    }

    /// <summary>What the font dialog offers: families, styles, sizes and a preview text.</summary>
    public partial interface IFontDialogAdapter
    {
        ICollection FontFamilies { get; }
        string GetPerviewString();
        FontStyle GetSupportedFontStyles();
        int GetMaxFontSize();
        int GetMinFontSize();
    }

    /// <summary>A form that a UI type editor opens.</summary>
    public partial interface IUITypeEditorForm
    {
    }

    /// <summary>The platform font dialog: a family list, a size box and the style boxes the adapter allows.</summary>
    public partial class FontDialog : Form
    {
        private readonly IFontDialogAdapter m_Adapter;
        private readonly ListBox m_Families = new ListBox();
        private readonly NumericUpDown m_Size = new NumericUpDown();
        private readonly CheckBox m_Bold = new CheckBox();
        private readonly CheckBox m_Italic = new CheckBox();
        private readonly Label m_Preview = new Label();

        public FontDialog(IFontDialogAdapter adapter)
        {
            m_Adapter = adapter;
            Text = "Font";
            Size = new Size(360, 320);
            m_Families.SetBounds(8, 8, 200, 200);
            m_Size.SetBounds(216, 8, 60, 20);
            m_Bold.SetBounds(216, 40, 100, 20);
            m_Bold.Text = "Bold";
            m_Italic.SetBounds(216, 64, 100, 20);
            m_Italic.Text = "Italic";
            m_Preview.SetBounds(8, 214, 330, 30);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(180, 250, 75, 23);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(262, 250, 75, 23);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { m_Families, m_Size, m_Bold, m_Italic, m_Preview, ok, cancel });
            if (adapter != null)
            {
                m_Size.Minimum = adapter.GetMinFontSize();
                m_Size.Maximum = Math.Max(adapter.GetMaxFontSize(), adapter.GetMinFontSize());
                FontStyle styles = adapter.GetSupportedFontStyles();
                m_Bold.Enabled = (styles & FontStyle.Bold) != 0;
                m_Italic.Enabled = (styles & FontStyle.Italic) != 0;
                m_Preview.Text = adapter.GetPerviewString();
                if (adapter.FontFamilies != null)
                {
                    foreach (FontFamily family in adapter.FontFamilies)
                    {
                        m_Families.Items.Add(family.Name);
                    }
                }
            }
        }

        /// <summary>The chosen font (set before the dialog opens to preselect it).</summary>
        public Font ResultFont
        {
            get
            {
                string family = m_Families.SelectedItem as string;
                if (family == null)
                {
                    return null;
                }
                FontStyle style = (m_Bold.Checked ? FontStyle.Bold : FontStyle.Regular) | (m_Italic.Checked ? FontStyle.Italic : FontStyle.Regular);
                return new Font(family, (float)m_Size.Value, style);
            }
            set
            {
                if (value != null)
                {
                    m_Families.SelectedItem = value.FontFamily.Name;
                    m_Size.Value = Math.Min(m_Size.Maximum, Math.Max(m_Size.Minimum, (decimal)value.Size));
                    m_Bold.Checked = value.Bold;
                    m_Italic.Checked = value.Italic;
                }
            }
        }
    }


    /// <summary>
    /// A control that edits a value in a drop-down or dialog of a UI type editor: Start hands it the value;
    /// it sets Value and raises ValueChanged; CloseDropDown ends the edit.
    /// </summary>
    public partial class TemplateUIEditorControl : System.Windows.Forms.UserControl, IHmiUITypeEditorControl
    {
        public IContext Context { get; private set; }
        public ITypeDescriptorContext TypeContext { get; private set; }
        public object Value { get; set; }

        /// <summary>True when the drop-down of the control can be resized.</summary>
        public bool BResizeSupported { get; set; }

        public event EventHandler ValueChanged;

        /// <summary>Raised when the control ends the edit.</summary>
        public event EventHandler DropDownClosed;

        public virtual void Start(ITypeDescriptorContext typeContext, IContext context, object value)
        {
            TypeContext = typeContext;
            Context = context;
            Value = value;
        }

        protected void RaiseValueChangedEvent(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }

        protected void CloseDropDown()
        {
            if (DropDownClosed != null)
            {
                DropDownClosed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The editor control of an HMI UI type editor.</summary>
    public partial interface IHmiUITypeEditorControl
    {
        object Value { get; }
        void Start(ITypeDescriptorContext typeContext, IContext context, object value);
    }

    /// <summary>
    /// A UI type editor that hosts a control (in a drop-down of the property grid): EditValue shows the
    /// hosted control in the editor service's drop-down and gives the control's value when it was changed.
    /// </summary>
    public abstract partial class UITypeEditorBase : System.Drawing.Design.UITypeEditor
    {
        protected ITypeDescriptorContext TypeDescriptorContext { get; private set; }

        protected virtual bool HasAcknowledgeArea
        {
            get { return false; }
        }

        protected abstract Control HostedControl(object value);

        protected virtual void PerformCleanUp()
        {
        }

        protected abstract object Value { get; }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            TypeDescriptorContext = context;
            System.Windows.Forms.Design.IWindowsFormsEditorService service = provider != null ? provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as System.Windows.Forms.Design.IWindowsFormsEditorService : null;
            Control control = HostedControl(context, provider, value);
            TemplateUIEditorControl editorControl = control as TemplateUIEditorControl;
            bool changed = false;
            if (editorControl != null)
            {
                editorControl.ValueChanged += delegate { changed = true; };
                if (service != null)
                {
                    editorControl.DropDownClosed += delegate { service.CloseDropDown(); };
                }
            }
            if (service != null)
            {
                service.DropDownControl(control);
            }
            object result = changed ? Value : value;
            PerformCleanUp();
            return result;
        }
    }

    /// <summary>An HMI UI type editor whose editor control the derived editor creates.</summary>
    public abstract partial class HmiUITypeEditor : UITypeEditorBase
    {
        private IHmiUITypeEditorControl m_Control;

        protected abstract IHmiUITypeEditorControl CreateEditorControl();

        protected override Control HostedControl(object value)
        {
            m_Control = CreateEditorControl();
            m_Control.Start(TypeDescriptorContext, null, value);
            return m_Control as Control;
        }

        protected override object Value
        {
            get { return m_Control != null ? m_Control.Value : null; }
        }
    }
}
