/*
 * Defines a device view with a 1217 by 982 background image and one 1024 by 768 screen panel at
 * (97, 107) that hosts the designer control, and records the same 1024 by 768 as the device
 * display size.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{   
	/// <summary>
    /// Summary description for Lean15pnColor_PE0604.
    /// </summary>
    public class Lean15pnColor_PE0604 : Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DeviceBase
	{
        
        // ------------------------------ Controls
        
        private Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DevicePanels.BasePanel panel1;
        
        // ------------------------------ Variablen

		private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// InitializeComponent must run before the panel lines below, since it creates panel1 and
        /// sets BackgroundArea.
        /// </summary>
        public Lean15pnColor_PE0604()
		{
			InitDeviceInfoStruct();
			
			// Required for the Windows Form Designer.
			InitializeComponent();
			base.screenPanel = panel1;
			base.overviewPanel = null;
			base.ParentPanel = null;
			panel1.Controls.Add(DesHostCtrl);
			DesHostCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

			// Makes the scrollable area cover the whole 1217 by 982 background set in
			// InitializeComponent.
			this.AutoScrollMinSize = base.BackgroundArea.Size;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
	
		private void InitDeviceInfoStruct()
		{
			// The local copy is changed and then assigned back to DevInfo, so the changes take
			// effect whether DisplayDeviceInfo is a value type or a reference type.
			Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DisplayDeviceInfo devinf = DevInfo;
			
			// Displaysize from development system

			devinf.DevSize = new System.Drawing.Size(1024,768);
			devinf.SoftkeySize = new System.Drawing.Size(0,0);

			DevInfo = devinf;
		}
    
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager	interface_resources		= new System.Resources.ResourceManager(typeof(Lean15pnColor_PE0604));			
			this.panel1 = new Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DevicePanels.BasePanel();
			this.SuspendLayout();
			//
			// Background
			//
			this.Background					= DefineImage(interface_resources.GetObject("pictureBox1.Image"));	
			this.BackgroundArea				= new System.Drawing.Rectangle(BackgroundArea.X, BackgroundArea.Y,1217, 982);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(97, 107);

			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1024, 768);
			this.panel1.TabIndex = 1;
			// 
			// Lean15pnColor_PE0604
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1});
			this.Name = "Lean15pnColor_PE0604";
			this.Size = new System.Drawing.Size(1217, 982);
			this.ResumeLayout(false);
		}			
    }
}
