// Stand-in for the engineering platform's trace (Siemens.Automation.CommonTrace.IntegrationDotNet): not part of this product.
// 001_CompareService imports this namespace but uses none of its types.
namespace Siemens.Automation.CommonTrace.IntegrationDotNet
{
    internal static class NamespaceDoc
    {
    }
}
