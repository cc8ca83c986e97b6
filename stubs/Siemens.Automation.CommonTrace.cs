// Stand-in for the engineering platform's trace (Siemens.Automation.CommonTrace): not part of this product.
// 001_CompareService imports this namespace but uses none of its types.
namespace Siemens.Automation.CommonTrace
{
    internal static class NamespaceDoc
    {
    }
}
