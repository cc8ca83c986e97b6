// Stand-in for the engineering platform (Siemens.Automation.Basics.Urts): not part of this product.
// 001_CompareService imports this namespace but uses none of its types.
namespace Siemens.Automation.Basics.Urts
{
    internal static class NamespaceDoc
    {
    }
}
