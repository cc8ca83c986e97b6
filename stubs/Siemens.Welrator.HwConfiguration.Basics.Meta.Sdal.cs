// Stand-in for the engineering platform (the hardware configuration's meta data, Siemens.Welrator.HwConfiguration.Basics.Meta),
// members that 006_SDAL uses: not part of this product.
namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    /// <summary>An attribute of a type's meta data (of an ACF's declaration).</summary>
    public interface ITypeAttributeInfo
    {
        string Name { get; }
        string Value { get; }
    }
}
