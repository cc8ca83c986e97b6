using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.Workspace;
using Siemens.Welrator.Hmi.Utah.Common.Workspace.Attributes;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Format control settings for controlling the display format of the control tag.
    /// </summary>
    [DialogDescriptor(DialogId = "{642178C6-F75C-3e08-9F1A-CCCA0132D369}")]
    public class ControlTagDialog 
        : DisplayFormatFieldInfoDialogBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="propertyOwner"></param>
        /// <param name="coreTextObject"></param>
        public ControlTagDialog(IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject)
            : base(context, fieldInfo, propertyOwner, coreTextObject)
        {
            // The length control only accepts values from 1 to 254, so a zero length cannot be
            // entered.
            LengthControl.Minimum = 1;
            LengthControl.Maximum = 254;
        }

        #region CreateReferenceLinkListControls
        /// <summary>
        /// Create the controls for the referenced objects.
        /// </summary>
        /// <param name="fieldInfo"></param>
        protected override void CreateReferenceLinkListControls(IFieldInfo fieldInfo)
        {
            // Strings are looked up by the runtime type, so a derived dialog would read its own
            // resource set rather than this class's.
            ResourceManager resourceManager = new ResourceManager(GetType());
        
            // Create Controls
            Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label label = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
            label.Visible = true;
            label.Enabled = true;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Text = resourceManager.GetString("Tag");
            label.AccessibleName = string.Format("Label_{0}", label.Name);
            label.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            label.AccessibleRole = AccessibleRole.StaticText;
            // The size is taken only after Text is set, so the label's size can follow the
            // localized caption.
            label.Size = GetLabelSize(label);
            ReferencePanel.Controls.Add(label);
            
            Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label tagLabel = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
            tagLabel.Visible = true;
            tagLabel.Enabled = true;
            tagLabel.TextAlign = ContentAlignment.MiddleLeft;
            tagLabel.BackColor = Colors.Ro;
            tagLabel.Size = new System.Drawing.Size(162, 18);
            tagLabel.Text = resourceManager.GetString("ControlTag");
            tagLabel.AccessibleName = string.Format("Label_{0}", tagLabel.Name);
            tagLabel.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            tagLabel.AccessibleRole = AccessibleRole.StaticText;
            ReferencePanel.Controls.Add(tagLabel);
            
            // Each row pairs a right-aligned caption with a left-aligned value. The tag row is
            // added before the info row.
            this.ReferenceControls.Add(new ControlRow(label, tagLabel));

            // Reusing the variable does not remove the first label: it is already held by the
            // panel and by its ControlRow.
            label = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
            label.Visible = true;
            label.Enabled = true;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Text = resourceManager.GetString("Info");
            label.AccessibleName = string.Format("Label_{0}", label.Name);
            label.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            label.AccessibleRole = AccessibleRole.StaticText;
            label.Size = GetLabelSize(label);
            ReferencePanel.Controls.Add(label);
            
            tagLabel = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.Label();
            tagLabel.Visible = true;
            tagLabel.Enabled = true;
            tagLabel.TextAlign = ContentAlignment.MiddleLeft;
            // The info text is multiline and four times the height of the single tag row (72
            // versus 18).
            tagLabel.Size = new System.Drawing.Size(162, 72);
            tagLabel.Text = resourceManager.GetString("InfoText");
            tagLabel.AccessibleName = string.Format("Label_{0}", tagLabel.Name);
            tagLabel.AccessibleDescription = "#AD.HMI:CommonUILabel;AddressLabel;SystemParameterDialog";
            tagLabel.AccessibleRole = AccessibleRole.StaticText;
            tagLabel.LabelLines = LabelLine.Multiline;
            ReferencePanel.Controls.Add(tagLabel);

            this.ReferenceControls.Add(new ControlRow(label, tagLabel));
            
            // This runs only after both rows exist in the panel.
            SetOkButton();
        }
        #endregion CreateReferenceLinkListControls        
        #region RedistributeControls
        /// <summary>
        /// Re-arranges the dynamic created controls and adds additional controls before
        /// the standard controls.
        /// </summary>
        protected override void RedistributeControls()
        {        
        	// The base layout runs first; the 18-pixel adjustments below are then applied on top
        	// of its result, so moving this call after them would lose or double the shift.
        	base.RedistributeControls();
            // Each of these three values grows by the same 18 pixels, the height of one
            // single-line row. For example, a reference panel at 100 becomes 118 and the format
            // panel moves from 100 to 118, so it stays directly below.
            this.ReferencePanel.Height = this.ReferencePanel.Height + 18;
            this.FormatPanel.Top = this.FormatPanel.Top + 18;
            this.Height = this.Height + 18;
        }
        #endregion RedistributeControls
        
        #region GetSupportedDisplayTypes
        /// <summary>
        /// Gets the supported DisplayType when controlling the format of this dialog type.
        /// </summary>
        /// <returns>The supported DisplayType when controlling the format of this dialog type.</returns>
        protected override DisplayType GetSupportedDisplayTypes()
        {
            // Numernic and Ascii.
            return DisplayType.NumOnly | DisplayType.ASCIIOnly;
        }
        #endregion GetSupportedDisplayTypes
        
        #region GetDisplayFormatFilter
        /// <summary>
        /// Gets the supported UIDisplayType of the FormatPanel when controlling the format of this dialog type.
        /// </summary>
        /// <returns>The supported UIDisplayType of the FormatPanel when controlling the format of this dialog type.</returns>
        protected override UIDisplayType GetDisplayFormatFilter()
        {
            // Numernic and Ascii.
            return UIDisplayType.ASCIIOnly | UIDisplayType.NumOnly;
        }
        #endregion GetDisplayFormatFilter

        #region CheckReferencedObjectValidity
        /// <summary>
        /// Checks if the referenced object is valid.
        /// 
        /// The ControlTagDialog is called by the ControlTag. The ControlTag core object only has to be a already existing object.
        /// </summary>
        /// <returns>Returns TRUE if referenced object is valid.</returns>
        protected override bool CheckReferencedObjectValidity()
        {
            // The control tag object only has to exist already, so any referenced object is
            // accepted.
            return true;
        }        
        #endregion
    }
}
