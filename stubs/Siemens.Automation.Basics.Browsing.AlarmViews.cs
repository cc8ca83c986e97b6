// Stand-in for the engineering platform (Siemens.Automation.Basics.Browsing): not part of this product.
namespace Siemens.Automation.Basics.Browsing
{
    /// <summary>An extension of the project tree's browser: more children for the objects it knows.</summary>
    public partial interface IGenericBrowserBrowsingExtension
    {
        IBrowsableCollection GetChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, BrowsableCollectionBehavior collectionBehavior);
        IBrowsableCollection GetAdditionalChildren(IBrowsable parent, string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, IBrowsableCollection targetCollection);
        bool SupportsMultiRelationQuery { get; }
    }
}
