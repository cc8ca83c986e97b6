// Stand-in for the engineering platform (Siemens.Automation.Basics.Exceptions): not part of this product.
// 001_CompareService imports this namespace but uses none of its types.
namespace Siemens.Automation.Basics.Exceptions
{
    internal static class NamespaceDoc
    {
    }
}
