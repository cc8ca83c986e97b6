// Stand-in for the engineering platform (Siemens.Automation.Basics.Browsing): not part of this product.
namespace Siemens.Automation.Basics.Browsing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using System.Reflection;

    /// <summary>The type of browsable objects (for the project tree).</summary>
    public partial interface IBrowsableTypeInfo
    {
    }

    /// <summary>An extension of the generic browser (the project tree) that gives the children of objects.</summary>
    public partial interface IGenericBrowserBrowsingExtension
    {
    }
}

namespace Siemens.Automation.Basics.Browsing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>An object that the project tree and other browsers can show.</summary>
    public partial interface IBrowsable
    {
    }

    /// <summary>Objects handed to a browser.</summary>
    public partial interface IBrowsableCollection
    {
        BrowsableCollectionBehavior Behavior { get; }
    }

    public partial class BrowsableCollection
    {
        public BrowsableCollection(IEnumerable items)
            : this(items, BrowsableCollectionBehavior.Default)
        {
        }

        /// <summary>The items (IBrowsable) that the filter keeps, in the sorter's order.</summary>
        public BrowsableCollection(IEnumerable items, IBrowsingSorter sorter, IBrowsingFilter filter, BrowsableCollectionBehavior behavior)
            : this(items, behavior)
        {
            Behavior = behavior;
            ApplyFilter(filter);
        }

        public BrowsableCollectionBehavior Behavior { get; private set; }

        public BrowsableCollection(IEnumerable items, BrowsableCollectionBehavior behavior)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    m_Items.Add((IBrowsable)item);
                }
            }
        }
    }
}

namespace Siemens.Automation.Basics
{
    using System.Reflection;

    /// <summary>An image resource of an assembly.</summary>
    public partial class ImageResource
    {
        public ImageResource(Assembly assembly, string resourceName, string imageName)
        {
            Name = imageName;
        }
    }
}
