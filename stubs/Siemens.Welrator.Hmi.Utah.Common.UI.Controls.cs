// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.Controls): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.Controls
{
    using System.Windows.Forms;

    /// <summary>The head line bar of an editor.</summary>
    public partial class HeadLineBar : System.Windows.Forms.Label
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.Controls
{
    using System.Windows.Forms;

    public partial class HeadLineBar
    {
        public enum Alignment { Left, Center, Right, Middle = Center }

        public string HeadLineText
        {
            get { return Text; }
            set { Text = value; }
        }

        public Alignment HeadlineAlignment { get; set; }
        public bool WindowlessActivated { get; set; }
        public Control ActiveWindowlessChild { get; set; }
    }
}
