// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.Theme): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.Theme
{
    using System.Drawing;

    /// <summary>The colors of the platform's theme.</summary>
    public static partial class Colors
    {
        public static readonly Color PVBG = SystemColors.Control;
        public static readonly Color Dialog = SystemColors.Control;
        public static readonly Color DialogLight = SystemColors.ControlLight;
        public static readonly Color DialogDark = SystemColors.ControlDark;
        public static readonly Color White = Color.White;
        public static readonly Color RolloutErrorInput = Color.MistyRose;
        public static readonly Color Ro = SystemColors.Control;
    }
}
