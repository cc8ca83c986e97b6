/*
 * Builds a Windows Forms settings panel for image-to-text graphics, shown through the template UI
 * editor host base class. The panel holds a device-type group, an image-settings group with
 * dithering and smoothness controls, and a preview control to their right. Each value control gets
 * a Tag string when it is built. On resize, the preview stretches to fill the remaining space and
 * scrolling turns on when the panel gets too small. On a culture change, three captions are
 * reloaded from local resources before the base class handles the event.
 */
using System;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers;

namespace Siemens.Welrator.Hmi.Utah.Globalization.PropertyView
{
	/// <summary>
	/// Settings for image to text graphics (<see cref="Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.TemplateUIEditor"/>
	/// </summary>
	public class GraphicsSettings : Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.TemplateUIEditorHost
	{
		/// <summary>
		/// affected locale string resources
		/// </summary>
		private const string previewDeviceTypeId = "PreviewDeviceType";
		private const string pictureSettingsId = "PictureSettings";
		/// <summary>
		/// Also used as the Tag of ctSmoothness, so one string serves as both resource key and tag.
		/// </summary>
		private const string smoothnessId = "Smoothness";

		/// <summary>
		/// Resourcemanager for local resources
		/// </summary>
		Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers.SafeResourceManager safeResourceManager;

		private Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar groupTitle;
		private Siemens.Automation.UI.Controls.GroupBox gbDeviceType;
		private Siemens.Automation.UI.Controls.GroupBox gbImageSettings;
		private Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl ctSmoothness;
		private Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl ctDithering;
		private Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl ctDeviceType;
		private Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl ctImagePreview;

		private Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers.SafeResourceManager SafeResourceManager
		{
			get
			{
				// Created lazily on first use and keyed to the runtime type, so a subclass reads
				// its own resources.
				if (safeResourceManager == null)
				{
					safeResourceManager = new Siemens.Welrator.Hmi.Utah.Common.Utils.Helpers.SafeResourceManager(this.GetType());
				}
				return safeResourceManager;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GraphicsSettings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adjust the picture preview panel to the paint area hight
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// At the designed size of 564 by 246, with the settings group 264 wide, the preview
			// becomes 206 high and 564 - 290 = 274 wide.
			ctImagePreview.Height = Height - 40;
			ctImagePreview.Width = Width - (gbImageSettings.Width + 26);
			// With the settings group at 264 by 102, scrolling turns on below a width of 280 or a
			// height of 205.
			if (this.Width < (gbImageSettings.Width + 16) || this.Height < (85 + (gbImageSettings.Height + 18)))
			{
				AutoScroll = true;
			}
			else
			{
				AutoScroll = false;
			}
		}

		/// <summary>
		/// Will be called if language changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void OnCultureChanged(object sender, HmiObjectEventArgs args)
		{
			// The captions are refreshed first, then the base handling runs.
			GetLocalResources();
			base.OnCultureChanged(sender, args);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicsSettings));
			this.gbDeviceType = new Siemens.Automation.UI.Controls.GroupBox();
			this.gbImageSettings = new Siemens.Automation.UI.Controls.GroupBox();
			this.ctDithering = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
			this.ctSmoothness = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
			this.ctDeviceType = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
			this.ctImagePreview = new Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl();
			this.groupTitle = new Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar();
			this.gbDeviceType.SuspendLayout();
			this.gbImageSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDeviceType
			// 
			resources.ApplyResources(this.gbDeviceType, "gbDeviceType");
			this.gbDeviceType.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.gbDeviceType.ActiveWindowlessChild = null;
			this.gbDeviceType.Controls.Add(this.ctDeviceType);
			this.gbDeviceType.Location = new System.Drawing.Point(12, 36);
			this.gbDeviceType.Name = "gbDeviceType";
			this.gbDeviceType.Size = new System.Drawing.Size(264, 54);
			// 
			// gbImageSettings
			// 
			resources.ApplyResources(this.gbImageSettings, "gbImageSettings");
			this.gbImageSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.gbImageSettings.ActiveWindowlessChild = null;
			this.gbImageSettings.Controls.Add(this.ctDithering);
			this.gbImageSettings.Controls.Add(this.ctSmoothness);
			this.gbImageSettings.Location = new System.Drawing.Point(12, 102);
			this.gbImageSettings.Name = "gbImageSettings";
			this.gbImageSettings.Size = new System.Drawing.Size(264, 102);
			// 
			// ctDeviceType
			// 
			resources.ApplyResources(this.ctDeviceType, "ctDeviceType");
			this.ctDeviceType.ActiveWindowlessChild = null;
			this.ctDeviceType.EditEnabled = false;
			this.ctDeviceType.Location = new System.Drawing.Point(24, 30);
			this.ctDeviceType.Name = "ctDeviceType";
			this.ctDeviceType.Size = new System.Drawing.Size(186, 18);
			this.ctDeviceType.Tag = "DeviceType";
			// 
			// ctImagePreview
			// 
			resources.ApplyResources(this.ctImagePreview, "ctImagePreview");
			this.ctImagePreview.ActiveWindowlessChild = null;
			this.ctImagePreview.Location = new System.Drawing.Point(284, 36);
			this.ctImagePreview.Name = "ctImagePreview";
			this.ctImagePreview.Size = new System.Drawing.Size(300, 384);
			this.ctImagePreview.Tag = "ImageForPreview";
			// 
			// ctDithering
			// 
			resources.ApplyResources(this.ctDithering, "ctDithering");
			this.ctDithering.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ctDithering.ActiveWindowlessChild = null;
			this.ctDithering.Location = new System.Drawing.Point(24, 30);
			this.ctDithering.Name = "ctDithering";
			this.ctDithering.Size = new System.Drawing.Size(234, 48);
			this.ctDithering.Tag = "DitheringMode";
			// 
			// ctSmoothness
			// 
			resources.ApplyResources(this.ctSmoothness, "ctSmoothness");
			this.ctSmoothness.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.ctSmoothness.ActiveWindowlessChild = null;
			this.ctSmoothness.ControlAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ctSmoothness.Location = new System.Drawing.Point(24, 78);
			this.ctSmoothness.Name = "ctSmoothness";
			this.ctSmoothness.Size = new System.Drawing.Size(234, 18);
			this.ctSmoothness.Tag = Siemens.Welrator.Hmi.Utah.Globalization.PropertyView.GraphicsSettings.smoothnessId;
			// 
			// groupTitle
			// 
			resources.ApplyResources(this.groupTitle, "groupTitle");
            this.groupTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
			this.groupTitle.HeadlineAlignment = Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar.Alignment.Middle;
			this.groupTitle.Name = "groupTitle";
			this.groupTitle.Size = new System.Drawing.Size(564, 26);
			this.groupTitle.WindowlessActivated = true;
			this.groupTitle.ActiveWindowlessChild = null;
			// 
			// GraphicsSettings
			// 
			this.Controls.Add(this.groupTitle);
			this.Controls.Add(this.gbDeviceType);
			this.Controls.Add(this.gbImageSettings);
			this.Controls.Add(this.ctImagePreview);
			this.Size = new System.Drawing.Size(564, 246);
			this.WindowlessActivated = true;
			this.gbDeviceType.ResumeLayout(false);
			this.gbImageSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void GetLocalResources()
		{
			// Only these three captions change at runtime; other texts come from ApplyResources
			// during construction.
			this.gbDeviceType.Text = SafeResourceManager.GetString(previewDeviceTypeId);
			this.gbImageSettings.Text = SafeResourceManager.GetString(pictureSettingsId);
			this.ctSmoothness.Text = SafeResourceManager.GetString(smoothnessId);

		}
	}
}
