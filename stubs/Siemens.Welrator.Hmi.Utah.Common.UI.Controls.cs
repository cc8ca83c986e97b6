// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.Controls): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.Controls
{
    using System.Windows.Forms;

    /// <summary>The head line bar of an editor.</summary>
    public partial class HeadLineBar : System.Windows.Forms.Label
    {
        public enum Alignment { Left, Center, Right }
    }
}
