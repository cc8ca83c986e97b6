// Stand-in for the engineering platform's window manager (Siemens.Automation.FrameApplication.WindowManager): not part of this product.
// Additions for 001_CompareService. The DLC name "Siemens.Automation.FrameApplication.WindowManager" is also
// this namespace's name, so the start registers DlcWindowManager under it.
namespace Siemens.Automation.FrameApplication.WindowManager
{
    using System.Windows.Forms;
    using Siemens.Automation.Basics;

    /// <summary>The application's main window.</summary>
    public partial class ApplicationFrame
    {
        public void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void ResetWaitCursor()
        {
            Cursor.Current = Cursors.Default;
        }
    }

    public partial class DlcWindowManager : StandInDlc
    {
        private readonly ApplicationFrame m_ApplicationFrame = new ApplicationFrame();

        public ApplicationFrame ApplicationFrame { get { return m_ApplicationFrame; } }
    }
}
