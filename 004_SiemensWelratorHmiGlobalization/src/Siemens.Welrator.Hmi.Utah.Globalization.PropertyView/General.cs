/*
 * Builds a fixed-layout property page with a right-aligned headline bar across the top and a group
 * box holding a single UITypeControl tagged "Name". The constructor only runs InitializeComponent.
 * That method creates the three controls, applies their texts and layout from the General resource
 * set, nests the name control inside the group box and adds the headline and group box to the
 * page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.TypeConversions;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.FinderEditor;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl;
using Siemens.Welrator.Hmi.Utah.Framework;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Common.UIManager;

namespace Siemens.Welrator.Hmi.Utah.Globalization.PropertyView
{
    /// <summary>
    /// This is the UI Template dialog class.<br/>
    /// The UI Templates are used for the property view of the plant engineered objects .<br/>
    /// </summary>
    public class General : TemplateUIEditorHost
    {
        #region Private member

        /// <summary>
        /// Lives inside m_NameGroupBox at (24, 30), not on the page itself.
        /// </summary>
        private UITypeControl m_NameControl;
        private HeadLineBar m_HeadLine;
        private Siemens.Automation.UI.Controls.GroupBox m_NameGroupBox;        

        #endregion Private member

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the<see cref="General"/> class. 
        /// </summary>
        public General()
        {
            // Every field stays null until this call creates the controls.
            InitializeComponent();
        }

        #endregion Constructor

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(General));
            this.m_NameGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.m_NameControl = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
            this.m_HeadLine = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar();
            this.m_NameGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_HeadLine
            // 
            resources.ApplyResources(this.m_HeadLine, "m_HeadLine");
            this.m_HeadLine.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.m_HeadLine.Size = new System.Drawing.Size(564, 36);
            this.m_HeadLine.HeadlineAlignment = HeadLineBar.Alignment.Right;
                       
            this.m_HeadLine.Name = "m_HeadLine";
            this.m_HeadLine.WindowlessActivated = true;
            this.m_HeadLine.ActiveWindowlessChild = null;
                       
            // m_NameControl
            // 
            resources.ApplyResources(this.m_NameControl, "m_NameControl");
            this.m_NameControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.m_NameControl.Location = new System.Drawing.Point(24, 30);
            this.m_NameControl.Size = new System.Drawing.Size(330, 18);
            this.m_NameControl.Tag = "Name";
            this.m_NameControl.Name = "m_NameControl";
            this.m_HeadLine.WindowlessActivated = true;
            this.m_HeadLine.ActiveWindowlessChild = null;
            // 
            // m_NameGroupBox
            // 
            resources.ApplyResources(this.m_NameGroupBox, "m_NameGroupBox");
            this.m_NameGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.m_NameGroupBox.Location = new System.Drawing.Point(12, 36);
            this.m_NameGroupBox.Size = new System.Drawing.Size(360, 54);
            this.m_NameGroupBox.Name = "m_NameGroupBox";
            this.m_HeadLine.WindowlessActivated = true;
            this.m_HeadLine.ActiveWindowlessChild = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Size = new System.Drawing.Size(564, 246); 
            
            this.m_NameGroupBox.Controls.Add(this.m_NameControl);            
            
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
			            								                  this.m_HeadLine,
                                                                      this.m_NameGroupBox});
            this.m_NameGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
