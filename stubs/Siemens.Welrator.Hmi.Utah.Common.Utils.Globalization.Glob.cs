// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization
{
    using System.Drawing;

    /// <summary>The font lists of the HMI.</summary>
    public static partial class HmiFontListHelper
    {
        /// <summary>The base font of the HMI texts.</summary>
        public static Font BaseFont
        {
            get { return new Font("Tahoma", 8f); }
        }
    }
}
