// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Utils.Win32): not part of this product.
// Windows-only calls (user32 messages and windows, OLE clipboard formats): they do nothing under Mono.
namespace Siemens.Welrator.Hmi.Utah.Common.Utils.Win32
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public static partial class WindowsMessages
    {
        public const int Close = 0x0010;
        public const int WM_SETREDRAW = 0x000B;
    }

    public static partial class User32
    {
        /// <summary>Sends a window message: nothing happens in the stand-in (no Windows message loop of other windows).</summary>
        public static IntPtr SendMessage(IntPtr window, int message, int wParam, int lParam)
        {
            return IntPtr.Zero;
        }
    }

    public static partial class Win32API
    {
        /// <summary>Finds a top-level window: none in the stand-in.</summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>The OLE formats of a data object.</summary>
    public static partial class OleDataObject
    {
        public static bool HasMetafile(IDataObject dataObject)
        {
            return dataObject != null && dataObject.GetDataPresent(DataFormats.EnhancedMetafile);
        }

        public static Image GetMetafile(IDataObject dataObject)
        {
            return dataObject != null ? dataObject.GetData(DataFormats.EnhancedMetafile) as Image : null;
        }
    }
}
