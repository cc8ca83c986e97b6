/*
 * Builds the dialog for system-parameter fields. CreateFieldFormatControls adds a parameter combo
 * row and an info label to FormatPanel, then registers a caption label and the info label as one
 * layout row. The constructor hooks the combo's selection event and runs the handler once, so the
 * info label shows the resource text for the current selection. RedistributeControls sizes the
 * combo to the info label, lets the base lay out the panel, then shifts every control up and grows
 * the panel and the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.HMI;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    public class SystemParameterDialog : HMIFieldInfoDialog
    {
        #region Definitions

        /// <summary>
        /// Key used for the combo's control name, its row caption resource and the combo lookup in
        /// ParameterCombo.
        /// </summary>
        private const string s_SystemParameter = "SystemParameter";

        #endregion
        #region Members
        /// <summary>
        /// Multi-line text area whose content is replaced by the resource text for the selected
        /// parameter.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label m_InfoLabel;
        private Siemens.Automation.UI.Controls.ComboBox m_ParameterCombo;
        private ResourceManager m_ResourceManager;
        #endregion

        #region Properties

        private Siemens.Automation.UI.Controls.ComboBox ParameterCombo
        {
            get
            {
                if (m_ParameterCombo == null)
                {
                    // The combo is found by name, built as the dynamic-control prefix followed by
                    // "SystemParameter"; for a prefix "Dyn" the name is "DynSystemParameter". The
                    // result is cached, but a null result is looked up again on the next access.
                    m_ParameterCombo = (Siemens.Automation.UI.Controls.ComboBox)GetControl(string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, s_SystemParameter));
                }
                return m_ParameterCombo;
            }
        }

        #endregion 

        #region Construction

        public SystemParameterDialog(Siemens.Welrator.Hmi.Utah.Common.Base.IContext context,
            IFieldInfo fieldInfo,
            object propertyOwner,
            ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {
            // The handler reads m_InfoLabel and m_ResourceManager, so CreateFieldFormatControls
            // must already have run by the time the constructor body starts.
            ParameterCombo.SelectedValueChanged += new EventHandler(OnParameterComboSelectedValueChanged);
            // Called once by hand with null EventArgs so the label matches the initial selection;
            // the handler never reads its arguments.
            OnParameterComboSelectedValueChanged(this, null);
        }

        protected override void CreateFieldFormatControls(IFieldInfo fieldInfo)
        {
            // Resources are read from the set tied to this type; the "Info", "SystemParameter" and
            // enum-value keys all come from it.
            m_ResourceManager = new ResourceManager(typeof(SystemParameterDialog));
            Keyword k = fieldInfo.Keyword;

            AddPropertyControlRow(s_SystemParameter, m_ResourceManager.GetString(s_SystemParameter), k);

            Siemens.Automation.UI.Controls.Label lbl = new Siemens.Automation.UI.Controls.Label();
            lbl.Visible = true;
            lbl.Enabled = true;

            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Text = m_ResourceManager.GetString("Info");
            lbl.AccessibleName = string.Format("Label_{0}", lbl.Name);
            lbl.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            lbl.AccessibleRole = AccessibleRole.StaticText;

            FormatPanel.Controls.Add(lbl);

            m_InfoLabel = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
            m_InfoLabel.Visible = true;
            m_InfoLabel.Enabled = true;

            m_InfoLabel.AutoSize = false;
            m_InfoLabel.TextAlign = ContentAlignment.TopLeft;
            m_InfoLabel.Text = m_ResourceManager.GetString("Info");
            m_InfoLabel.AccessibleName = string.Format("Label_{0}", m_InfoLabel.Name);
            m_InfoLabel.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            m_InfoLabel.AccessibleRole = AccessibleRole.StaticText;
            // The fixed 186 by 36 size also becomes the combo width in RedistributeControls.
            m_InfoLabel.Size = new Size(186, 36);
            m_InfoLabel.LabelLines = LabelLine.NoWordWrap;
            
            FormatPanel.Controls.Add(m_InfoLabel);

            // Register the created controls to make layouting simple.
            FormatControls.Add(new HMIFieldInfoDialog.ControlRow(lbl, m_InfoLabel));
        }

        protected override void RedistributeControls()
        {
            // Set before the base layout runs, so the combo row and the info row use the same
            // width.
            ParameterCombo.Width = m_InfoLabel.Width;

            base.RedistributeControls();
            FormatPanel.Text = string.Empty;

            foreach(Control ctrl in FormatPanel.Controls)
            {
                // Runs after the base layout so the 18-pixel offset applies to the positions the
                // base assigned; a control at Top 40 ends at Top 22.
                ctrl.Top -= 18;
            }

            // Panel and dialog each grow by the same 18 pixels.
            FormatPanel.Height += 18;
            this.Height += 18;
        }

        #endregion

        protected override Keyword GetSupportedKeywordTypes()
        {
            return Keyword.SystemParameterItem;
        }

        private void OnParameterComboSelectedValueChanged(object sender, EventArgs e)
        {
            // Only enum items update the label; for any other item, or no selection, the label
            // keeps its previous text, initially the "Info" resource.
            if (ParameterCombo.SelectedItem != null && ParameterCombo.SelectedItem is HMIFieldInfoDialog.EnumComboBoxItem)
            {
                // The enum value is used as the resource key. ResourceManager.GetString returns
                // null for a key that is not in the resources.
                m_InfoLabel.Text = m_ResourceManager.GetString((ParameterCombo.SelectedItem as HMIFieldInfoDialog.EnumComboBoxItem).EnumValue);
            }
        }
    }
}
