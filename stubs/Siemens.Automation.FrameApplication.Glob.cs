// Stand-in for the engineering platform (Siemens.Automation.FrameApplication): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.FrameApplication
{
    /// <summary>The category (page) of the property view to show for a selection.</summary>
    public partial class PropertyViewCategoryInfo
    {
        public PropertyViewCategoryInfo(string category)
        {
            Category = category;
        }

        public string Category { get; private set; }
    }
}
