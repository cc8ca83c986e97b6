// Stand-in for the engineering platform (Siemens.Automation.CommonServices.Commands): not part of this product.
// 001_CompareService imports this namespace but uses none of its types.
namespace Siemens.Automation.CommonServices.Commands
{
    internal static class NamespaceDoc
    {
    }
}
