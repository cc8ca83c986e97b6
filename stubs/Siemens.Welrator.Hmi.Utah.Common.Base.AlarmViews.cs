// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Base): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    /// <summary>A business object whose complex properties the documentation shows as localized text.</summary>
    public partial interface ISupportLocalizedPropertyValues
    {
        string GetLocalizedPropertyValue(string propertyName);
        bool IsPropertyValueLocalizable(string propertyName);
        bool IsPropertyValueComplex(string propertyName);
    }
}
