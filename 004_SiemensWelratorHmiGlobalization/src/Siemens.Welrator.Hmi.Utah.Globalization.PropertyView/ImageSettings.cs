/*
 * Lays out the page that ImagePropertyTree shows when an image node is selected. It has a headline
 * set to the node's display name, a group with dithering and smoothness controls, a size group
 * with a label and a size control, and a preview control on the right. Each UITypeControl carries
 * a Tag naming the value it shows. OnResize stretches the preview with the page and sets a minimum
 * size once the page gets small.
 */
using System;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

namespace Siemens.Welrator.Hmi.Utah.Globalization.PropertyView
{
    /// <summary>
    /// This is the settings dialog class (for Image) or the UI Templates.<br/>
    /// The UI Templates are used for the property view of the plant engineered objects .
    /// </summary>
    public class ImageSettings : TemplateUIEditorHost
    {
        #region Private Member
        
        private HeadLineBar m_HeadLine;        
        private Siemens.Automation.UI.Controls.GroupBox m_ImageSettingsGroup;
        private Siemens.Automation.UI.Controls.GroupBox m_ImageSizeGroup;
        private Siemens.Automation.UI.Controls.Label m_ImageSizeLabel;
        private UITypeControl m_ImageSizeCt;
        private UITypeControl m_SmoothnessCt;
        private UITypeControl m_DitheringCt;
        private UITypeControl m_ImagePreviewCt;        

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageSettings"/> class. 
        /// </summary>
        /// <param name="headlineText">Head line text</param>
        public ImageSettings(string headlineText)
        {
            InitializeComponent();

            // This must follow InitializeComponent, because m_HeadLine is null until that call.
            this.m_HeadLine.HeadLineText = headlineText;     
        }
        /// <summary>
        /// Called when the UserControl is resized.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"></see> with the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Below 280 wide or 194 high, the minimum size becomes 2*(15+9)+264 = 312 by
            // 2*(36+6)+90 = 174. Otherwise the minimum is cleared.
            if (this.Width < 280 || this.Height < 194)   // set these values according the width/height of the controls
                MinimumSize = new System.Drawing.Size(2 * (15 + 9) + 264, 2 * (36 + 6) + 90);
            else
                MinimumSize = new System.Drawing.Size(0, 0);

                // This runs after either branch. For example, a height of 300 gives a preview 260
                // tall, and 194 or less gives 154. A width of 600 without AutoScroll gives
                // 600-312+18 = 306.
                this.m_ImagePreviewCt.Height = this.Height>194 ? this.Height -40: 154;

                // if the scrollbar is visible (by checking the AutoScroll state), 
                // take away the width of the scrollbar (18 pixels) from the preview's width
                this.m_ImagePreviewCt.Width = this.AutoScroll ? this.Width - 312 : this.Width - 312 + 18;
        }

        #endregion Constructor

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSettings));
            this.m_ImageSettingsGroup = new Siemens.Automation.UI.Controls.GroupBox();
            this.m_ImageSizeGroup = new Siemens.Automation.UI.Controls.GroupBox();
            this.m_ImageSizeLabel = new Siemens.Automation.UI.Controls.Label();
            this.m_ImageSizeCt = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
            this.m_DitheringCt = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
            this.m_SmoothnessCt = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
            this.m_ImagePreviewCt = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
            this.m_HeadLine = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar();
            this.m_ImageSettingsGroup.SuspendLayout();
            this.m_ImageSizeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ImageSettingsGroup
            // 
            resources.ApplyResources(this.m_ImageSettingsGroup, "m_ImageSettingsGroup");
            this.m_ImageSettingsGroup.Location = new System.Drawing.Point(12, 36);
            this.m_ImageSettingsGroup.Size = new System.Drawing.Size(264, 102);
            this.m_ImageSettingsGroup.Name = "m_ImageSettingsGroup";
            m_ImageSettingsGroup.ActiveWindowlessChild = null;
                     
            // 
            // m_ImagePreviewCt
            // 
            resources.ApplyResources(this.m_ImagePreviewCt, "m_ImagePreviewCt");
            this.m_ImagePreviewCt.Location = new System.Drawing.Point(288, 36);
            this.m_ImagePreviewCt.Size = new System.Drawing.Size(296, 384);
            this.m_ImagePreviewCt.Tag = "ImageForPreview";
            this.m_ImagePreviewCt.Name = "m_ImagePreviewCt";
            this.m_ImagePreviewCt.ActiveWindowlessChild = null; 
            // 
            // m_DitheringCt
            // 
            resources.ApplyResources(this.m_DitheringCt, "m_DitheringCt");
            this.m_DitheringCt.Location = new System.Drawing.Point(24, 30);
            this.m_DitheringCt.Size = new System.Drawing.Size(234, 48);
            this.m_DitheringCt.Tag = "DitheringMode";
            this.m_DitheringCt.Name = "m_DitheringCt";
            this.m_DitheringCt.ActiveWindowlessChild = null; 
            //
            // m_SmoothnessCt
            //
            resources.ApplyResources(this.m_SmoothnessCt, "m_SmoothnessCt");
            this.m_SmoothnessCt.Location = new System.Drawing.Point(24, 78);
            this.m_SmoothnessCt.Size = new System.Drawing.Size(234, 18);
            this.m_SmoothnessCt.Tag = "Smoothness";
            this.m_SmoothnessCt.ControlAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_SmoothnessCt.Name = "m_SmoothnessCt";
            this.m_SmoothnessCt.ActiveWindowlessChild = null;
            // 
            // m_HeadLine
            // 
            resources.ApplyResources(this.m_HeadLine, "m_HeadLine");
            this.m_HeadLine.Size = new System.Drawing.Size(564, 36);
            this.m_HeadLine.HeadlineAlignment = HeadLineBar.Alignment.Right;
            this.m_HeadLine.Name = "m_HeadLine";
            this.m_HeadLine.WindowlessActivated = true;
            this.m_HeadLine.ActiveWindowlessChild = null;
             
            // m_ImageSizeLabel
            //
            resources.ApplyResources(this.m_ImageSizeLabel, "m_ImageSizeLabel");
            this.m_ImageSizeLabel.Location = new System.Drawing.Point(24, 30);
            this.m_ImageSizeLabel.Size = new System.Drawing.Size(90, 20);
            this.m_ImageSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // m_ImageSizeCt
            // 
            this.m_ImageSizeCt.Location = new System.Drawing.Point(120, 30);
            this.m_ImageSizeCt.Size = new System.Drawing.Size(114, 18);
            this.m_ImageSizeCt.Tag = "ImageSize";
            //  
            // m_ImageSizeGroup
            //
            resources.ApplyResources(this.m_ImageSizeGroup, "m_ImageSizeGroup");
            this.m_ImageSizeGroup.Location = new System.Drawing.Point(12, 150);
            this.m_ImageSizeGroup.Size = new System.Drawing.Size(264, 54);
            this.m_ImageSizeGroup.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_ImageSizeLabel, this.m_ImageSizeCt });
            // 
            // m_ImageSettingsGroup
            //
            this.m_ImageSettingsGroup.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_DitheringCt, this.m_SmoothnessCt });
            // 
            // $this
            //
            this.Controls.AddRange(new System.Windows.Forms.Control[] {  this.m_HeadLine,
                                                                            this.m_ImageSettingsGroup,
                                                                            this.m_ImagePreviewCt,
                                                                            this.m_ImageSizeGroup});
            this.Size = new System.Drawing.Size(564, 246);

            base.WindowlessActivated = true;

            this.m_ImageSizeGroup.ResumeLayout(false);
            this.m_ImageSettingsGroup.ResumeLayout(false);

            this.ResumeLayout(false);

        }

        #endregion
    }
}
