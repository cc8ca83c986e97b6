// Stand-in for the engineering platform (Siemens.Automation.DomainServices): not part of this product.
namespace Siemens.Automation.DomainServices
{
    /// <summary>The business logic of a controller tag.</summary>
    public partial interface IBLTag
    {
    }
}
