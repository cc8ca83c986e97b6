using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms.Design;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.Resources;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Dropdown editor for selecting device types.
    /// </summary>
    public class PreviewDeviceSelectionDropDownEditor : UITypeEditorBase, IDisposable
    {
        private readonly IContext m_Context;
        private TemplateUIEditorControl m_EditorControl;
        private object m_Value;

        /// <summary>
        /// Event occurs as soon as the value of the control changes.
        /// </summary>
        public event System.EventHandler ValueChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">Utah context.</param>
        public PreviewDeviceSelectionDropDownEditor(IContext context)
        {
            m_Context = context;
        }

        /// <summary>
        /// IDisposable implementation to ensure that underlying component gets disposed correctly.
        /// </summary>
        void IDisposable.Dispose()
        {
            PerformCleanUp();
        }

        /// <summary>
        /// Provides a value indicating whether the control exposes an built-in acknowledge area.
        /// </summary>
        protected override bool HasAcknowledgeArea
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the edit control.
        /// </summary>
        /// <param name="value">The value to be edited.</param>
        /// <returns>The edit control.</returns>
        protected override System.Windows.Forms.Control HostedControl(object value)
        {
            m_EditorControl = new PreviewDeviceSelectionControl();
            m_EditorControl.Start(TypeDescriptorContext, m_Context, value);
            m_EditorControl.ValueChanged += EditorControl_ValueChanged;
            return m_EditorControl;
        }


        /// <summary>
        /// Cleans resources of the current template editor control.
        /// </summary>
        protected override void PerformCleanUp()
        {
            try
            {
                // Unregister events
                if (m_EditorControl != null)
                {
                    m_EditorControl.ValueChanged -= EditorControl_ValueChanged;
                    m_EditorControl.Dispose();
                }
            }
            finally
            {
                m_EditorControl = null;
            }
        }


        /// <summary>
        /// Returns the editor style of the dropdown editor; i.e., whether a drop-down list is displayed shown the edit control or a model dialog.
        /// </summary>
        /// <param name="cx">type descriptor context</param>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext cx)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Gets the selected name.
        /// </summary>
        protected override object Value
        {
            get
            {
                return this.m_Value ;
            }
        }

        /// <summary>
        /// Handler for editor control value changed.
        /// </summary>
        private void EditorControl_ValueChanged(object sender, EventArgs e)
        {
            TemplateUIEditorControl control = sender as TemplateUIEditorControl;
            if (control != null)
            {
                this.m_Value = control.Value;
            }
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }
    }
}
