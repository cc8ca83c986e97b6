// Stand-in for the engineering platform (the screen editor's device skins): not part of this product.
// A device skin is a control that shows the device's frame image and, in its screen panel, the editor's
// design surface (DesHostCtrl).
namespace Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>The display data of a device: the size of its screen and of its soft-key area.</summary>
    public struct DisplayDeviceInfo
    {
        public Size DevSize;
        public Size SoftkeySize;
    }

    /// <summary>The base of the device skins: paints the frame image in the background area and hosts the design surface.</summary>
    public partial class DeviceBase : UserControl
    {
        protected Control screenPanel;
        protected Control overviewPanel;
        private Rectangle m_BackgroundArea;

        public DeviceBase()
        {
            DesHostCtrl = new Panel();
            DesHostCtrl.Name = "DesHostCtrl";
            DesHostCtrl.BackColor = Color.White;
            AutoScroll = true;
        }

        /// <summary>The screen editor's design surface, placed in the device's screen panel.</summary>
        public Control DesHostCtrl { get; private set; }

        /// <summary>The device's display data.</summary>
        public DisplayDeviceInfo DevInfo { get; set; }

        /// <summary>The panel that shows the device's screen.</summary>
        public Control ScreenPanel
        {
            get { return screenPanel; }
        }

        public Control ParentPanel { get; set; }

        /// <summary>The frame image of the device.</summary>
        public Image Background { get; set; }

        /// <summary>Where the frame image is painted.</summary>
        public Rectangle BackgroundArea
        {
            get { return m_BackgroundArea; }
            set { m_BackgroundArea = value; Invalidate(); }
        }

        /// <summary>The frame image from a resource value (an image or its bytes).</summary>
        protected Image DefineImage(object resource)
        {
            Image image = resource as Image;
            if (image != null)
            {
                return image;
            }
            byte[] bytes = resource as byte[];
            return bytes != null ? Image.FromStream(new MemoryStream(bytes)) : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Background != null)
            {
                e.Graphics.DrawImage(Background, new Rectangle(m_BackgroundArea.X + AutoScrollPosition.X, m_BackgroundArea.Y + AutoScrollPosition.Y, m_BackgroundArea.Width, m_BackgroundArea.Height));
            }
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DevicePanels
{
    using System.Windows.Forms;

    /// <summary>The panel of a device skin that shows one of the device's screens.</summary>
    public partial class BasePanel : Panel
    {
    }
}
