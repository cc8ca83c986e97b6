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

    /// <summary>An image resource of an assembly.</summary>
    public partial class ImageResource
    {
        public ImageResource(Assembly assembly, string resourceName)
        {
            Assembly = assembly;
            ResourceName = resourceName;
        }

        public ImageResource(Assembly assembly, string resourceName, string imageName)
            : this(assembly, resourceName)
        {
            ImageName = imageName;
        }

        public string ImageName { get; private set; }

        public Assembly Assembly { get; private set; }
        public string ResourceName { get; private set; }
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

    public enum BrowsableCollectionBehavior
    {
        None = 0,
        Default = 0,
        ReadOnly = 1
    }

    public partial interface IBrowsingFilter
    {
        bool Accept(object item);
    }

    public partial interface IBrowsingSorter : IComparer
    {
    }

    /// <summary>Objects handed to a browser.</summary>
    public partial interface IBrowsableCollection : IEnumerable
    {
        int Count { get; }
    }

    public partial class BrowsableCollection : IBrowsableCollection, IList
    {
        private readonly ArrayList m_Items = new ArrayList();

        public BrowsableCollection()
        {
        }

        public BrowsableCollection(BrowsableCollectionBehavior behavior)
        {
        }

        public BrowsableCollection(IEnumerable items)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    m_Items.Add(item);
                }
            }
        }

        public int Count { get { return m_Items.Count; } }
        public object this[int index] { get { return m_Items[index]; } set { m_Items[index] = value; } }
        public int Add(object value) { return m_Items.Add(value); }
        public void Clear() { m_Items.Clear(); }
        public bool Contains(object value) { return m_Items.Contains(value); }
        public int IndexOf(object value) { return m_Items.IndexOf(value); }
        public void Insert(int index, object value) { m_Items.Insert(index, value); }
        public void Remove(object value) { m_Items.Remove(value); }
        public void RemoveAt(int index) { m_Items.RemoveAt(index); }
        public bool IsFixedSize { get { return false; } }
        public bool IsReadOnly { get { return false; } }
        public void CopyTo(Array array, int index) { m_Items.CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_Items; } }
        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }
}
