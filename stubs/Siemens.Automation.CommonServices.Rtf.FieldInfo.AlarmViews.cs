// Stand-in for the engineering platform (Siemens.Automation.CommonServices.Rtf.FieldInfo): not part of this product.
namespace Siemens.Automation.CommonServices.Rtf.FieldInfo
{
    public abstract partial class ReferenceLinkListBase
    {
        /// <summary>A new list sets up its links (the derived list's Initialize).</summary>
        protected ReferenceLinkListBase()
        {
            Initialize();
        }
    }
}
