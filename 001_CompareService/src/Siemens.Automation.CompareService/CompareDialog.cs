/*
 * Lays out a form with three icon buttons for the compare targets, labelled online object, object
 * of this project and object of a saved project. Each icon's click handler gives its own button a
 * blue border and sets the other two to white. The options panel with its two compare checkboxes
 * is shown only when the first icon is clicked. Cancel closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;

namespace Siemens.Automation.CompareService
{
	/// <summary>
	/// Dialog for choosing what to compare with.
	/// </summary>
	public class CompareDialog : Siemens.Automation.UI.Controls.Form
	{
        private Siemens.Automation.UI.Controls.IconicButton compareIcon1;
        private Siemens.Automation.UI.Controls.IconicButton compareIcon2;
        private Siemens.Automation.UI.Controls.IconicButton compareIcon3;
        private Siemens.Automation.UI.Controls.Label label1;
        private Siemens.Automation.UI.Controls.Label label2;
        private Siemens.Automation.UI.Controls.Label label3;
        private Siemens.Automation.UI.Controls.Panel panel1;
        private Siemens.Automation.UI.Controls.Label label4;
        private Siemens.Automation.UI.Controls.CheckBox checkBox2;
        private Siemens.Automation.UI.Controls.CheckBox checkBox1;
        private Siemens.Automation.UI.Controls.Label label5;
        private Siemens.Automation.UI.Controls.Button okBtn;
        private Siemens.Automation.UI.Controls.Button cancelBtn;
        /// <summary>
        /// Shows the path handed to ShowCompareDialog, which replaces the designer placeholder
        /// text.
        /// </summary>
        private Siemens.Automation.UI.Controls.Label pathLbl;
        private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on a managed dispose. The base call runs in
			// both cases.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareDialog));
            this.compareIcon1 = new Siemens.Automation.UI.Controls.IconicButton();
            this.compareIcon2 = new Siemens.Automation.UI.Controls.IconicButton();
            this.compareIcon3 = new Siemens.Automation.UI.Controls.IconicButton();
            this.label1 = new Siemens.Automation.UI.Controls.Label();
            this.label2 = new Siemens.Automation.UI.Controls.Label();
            this.label3 = new Siemens.Automation.UI.Controls.Label();
            this.panel1 = new Siemens.Automation.UI.Controls.Panel();
            this.checkBox2 = new Siemens.Automation.UI.Controls.CheckBox();
            this.label5 = new Siemens.Automation.UI.Controls.Label();
            this.checkBox1 = new Siemens.Automation.UI.Controls.CheckBox();
            this.label4 = new Siemens.Automation.UI.Controls.Label();
            this.okBtn = new Siemens.Automation.UI.Controls.Button();
            this.cancelBtn = new Siemens.Automation.UI.Controls.Button();
            this.pathLbl = new Siemens.Automation.UI.Controls.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // compareIcon1
            // 
            this.compareIcon1.IconDefault = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon1.IconDefault")));
            this.compareIcon1.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon1.IconDisabled")));
            this.compareIcon1.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon1.IconDown")));
            this.compareIcon1.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon1.IconNormal")));
            this.compareIcon1.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon1.IconOver")));
            this.compareIcon1.Location = new System.Drawing.Point(32, 66);
            this.compareIcon1.Name = "compareIcon1";
            this.compareIcon1.Size = new System.Drawing.Size(36, 36);
            this.compareIcon1.TabIndex = 0;
            this.compareIcon1.UseVisualStyleBackColor = false;
            this.compareIcon1.Click += new System.EventHandler(this.compareIcon1_Click);
            // 
            // compareIcon2
            // 
            this.compareIcon2.IconDefault = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon2.IconDefault")));
            this.compareIcon2.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon2.IconDisabled")));
            this.compareIcon2.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon2.IconDown")));
            this.compareIcon2.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon2.IconNormal")));
            this.compareIcon2.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon2.IconOver")));
            this.compareIcon2.Location = new System.Drawing.Point(32, 147);
            this.compareIcon2.Name = "compareIcon2";
            this.compareIcon2.Size = new System.Drawing.Size(36, 36);
            this.compareIcon2.TabIndex = 1;
            this.compareIcon2.UseVisualStyleBackColor = false;
            this.compareIcon2.Click += new System.EventHandler(this.compareIcon2_Click);
            // 
            // compareIcon3
            // 
            this.compareIcon3.IconDefault = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon3.IconDefault")));
            this.compareIcon3.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon3.IconDisabled")));
            this.compareIcon3.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon3.IconDown")));
            this.compareIcon3.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon3.IconNormal")));
            this.compareIcon3.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("compareIcon3.IconOver")));
            this.compareIcon3.Location = new System.Drawing.Point(32, 236);
            this.compareIcon3.Name = "compareIcon3";
            this.compareIcon3.Size = new System.Drawing.Size(36, 36);
            this.compareIcon3.TabIndex = 2;
            this.compareIcon3.UseVisualStyleBackColor = false;
            this.compareIcon3.Click += new System.EventHandler(this.compareIcon3_Click);
            // 
            // label1
            // 
            this.label1.AllowDrop = true;
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 31);
            this.label1.TabIndex = 3;
            this.label1.Text = "Online Object";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 31);
            this.label2.TabIndex = 4;
            this.label2.Text = "Object of this project";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AllowDrop = true;
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 37);
            this.label3.TabIndex = 5;
            this.label3.Text = "Object of a saved project";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.ActiveWindowlessChild = null;
            this.panel1.AllowDrop = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Location = new System.Drawing.Point(141, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 6;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(19, 60);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(121, 16);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "Compare User Program";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 25);
            this.label5.TabIndex = 0;
            this.label5.Text = "Options:";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(19, 38);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(135, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Compare HW configuration";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(2, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Compare with:";
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(198, 301);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(73, 21);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "Ok";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(292, 301);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(73, 21);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // pathLbl
            // 
            this.pathLbl.Location = new System.Drawing.Point(14, 26);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(194, 19);
            this.pathLbl.TabIndex = 9;
            this.pathLbl.Text = "label6";
            // 
            // CompareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 334);
            this.Controls.Add(this.pathLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.compareIcon3);
            this.Controls.Add(this.compareIcon2);
            this.Controls.Add(this.compareIcon1);
            this.Name = "CompareDialog";
            this.Text = "CompareDialog";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
    
        /// <summary>
        /// Building the controls here is what wires the icon and Cancel click handlers.
        /// </summary>
        public CompareDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates a second, separate CompareDialog, shows it modelessly, and only then sets that
        /// new instance's path label. This instance's own controls are left unchanged.
        /// </summary>
        public void ShowCompareDialog(string csPath)
        {
            CompareDialog compareDlg = new CompareDialog();
            compareDlg.Show();
            compareDlg.pathLbl.Text = csPath;
        }

        /// <summary>
        /// The online-object choice makes the options panel visible. Taken together, the three icon
        /// handlers leave exactly one icon with a blue border after any click.
        /// </summary>
        private void compareIcon1_Click(object sender, EventArgs e)
        {
            panel1.Visible = true;
            compareIcon1.ButtonBorderColor = Color.Blue;
            compareIcon2.ButtonBorderColor = Color.White;
            compareIcon3.ButtonBorderColor = Color.White;
        }

        /// <summary>
        /// The options panel is hidden for this choice, and only this icon is marked blue.
        /// </summary>
        private void compareIcon2_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            compareIcon2.ButtonBorderColor = Color.Blue;
            compareIcon1.ButtonBorderColor = Color.White;
            compareIcon3.ButtonBorderColor = Color.White;
        }

        /// <summary>
        /// Same as the second icon: the panel is hidden and only this icon gets the blue border.
        /// </summary>
        private void compareIcon3_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            compareIcon3.ButtonBorderColor = Color.Blue;
            compareIcon2.ButtonBorderColor = Color.White;
            compareIcon1.ButtonBorderColor = Color.White;
        }

        /// <summary>
        /// Closes without reading the checkboxes or which icon was selected.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
