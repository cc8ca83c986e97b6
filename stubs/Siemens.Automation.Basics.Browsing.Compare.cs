// Stand-in for the engineering platform (Siemens.Automation.Basics.Browsing): not part of this product.
// Additions for 001_CompareService: browsable objects, their collections, filters and change events.
namespace Siemens.Automation.Basics.Browsing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public enum BrowsableCollectionBehavior
    {
        Independency = 0,
        None = 0,
        Default = 0,
        ReferencesOnly = 1,
        ReadOnly = 2
    }

    /// <summary>An object the platform's browsers can walk through.</summary>
    public partial interface IBrowsable
    {
        IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior);
        bool IsLink { get; }
        bool SupportsMultiRelationQuery { get; }
        IBrowsableTypeInfo GetBrowsableType();
    }

    /// <summary>The type of a browsable object.</summary>
    public partial interface IBrowsableTypeInfo
    {
        string TypeName { get; }
        IBrowsableTypeInfo[] GetBaseTypes();
        ImageResource GetIcon();
        MultiLanguageString GetLocalizedAttributeName(string attributeName);
        MultiLanguageString GetLocalizedTypeName(bool plural);
        string GetNameOfNameAttribute();
    }

    public partial interface IBrowsableCollection : ICollection, IDisposable
    {
        IBrowsable this[int index] { get; }
    }

    /// <summary>A condition on browsable objects.</summary>
    public partial interface IBrowsingFilter
    {
        bool MatchesFilter(IBrowsable browsable); // 004_SiemensWelratorHmiGlobalization: the name the project calls (was Matches)
    }

    public partial interface IBrowsingSorter
    {
    }

    /// <summary>A list of browsable objects; a filter removes the objects that do not match it.</summary>
    public partial class BrowsableCollection : IBrowsableCollection
    {
        private readonly List<IBrowsable> m_Items = new List<IBrowsable>();

        public BrowsableCollection()
        {
        }

        public BrowsableCollection(BrowsableCollectionBehavior behavior)
        {
        }

        public string[] PreloadAttributes { get; set; }

        public int Count { get { return m_Items.Count; } }
        public IBrowsable this[int index] { get { return m_Items[index]; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_Items; } }

        public void Add(IBrowsable browsable)
        {
            m_Items.Add(browsable);
        }

        public bool ApplyFilter(IBrowsingFilter filter)
        {
            if (filter != null)
            {
                m_Items.RemoveAll(delegate(IBrowsable item) { return !filter.MatchesFilter(item); });
            }
            return true;
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)m_Items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Matches the objects of a type, or of a type below it (named "Type.Subtype").</summary>
    public partial class TargetTypeFilter : IBrowsingFilter
    {
        private readonly string m_TypeName;

        public TargetTypeFilter(string typeName)
        {
            m_TypeName = typeName;
        }

        public bool MatchesFilter(IBrowsable browsable)
        {
            IBrowsableTypeInfo type = browsable == null ? null : browsable.GetBrowsableType();
            if (type == null)
            {
                return false;
            }
            List<IBrowsableTypeInfo> types = new List<IBrowsableTypeInfo>(type.GetBaseTypes() ?? new IBrowsableTypeInfo[0]);
            types.Add(type);
            foreach (IBrowsableTypeInfo candidate in types)
            {
                string name = candidate.TypeName ?? string.Empty;
                if (name == m_TypeName || name.StartsWith(m_TypeName + ".", StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public partial class AndFilter : IBrowsingFilter
    {
        private readonly IBrowsingFilter[] m_Filters;

        public AndFilter(IBrowsingFilter[] filters)
        {
            m_Filters = filters;
        }

        public bool MatchesFilter(IBrowsable browsable)
        {
            foreach (IBrowsingFilter filter in m_Filters)
            {
                if (!filter.MatchesFilter(browsable))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public partial class OrFilter : IBrowsingFilter
    {
        private readonly IBrowsingFilter[] m_Filters;

        public OrFilter(IBrowsingFilter[] filters)
        {
            m_Filters = filters;
        }

        public bool MatchesFilter(IBrowsable browsable)
        {
            foreach (IBrowsingFilter filter in m_Filters)
            {
                if (filter.MatchesFilter(browsable))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public partial class NotFilter : IBrowsingFilter
    {
        private readonly IBrowsingFilter m_Filter;

        public NotFilter(IBrowsingFilter filter)
        {
            m_Filter = filter;
        }

        public bool MatchesFilter(IBrowsable browsable)
        {
            return !m_Filter.MatchesFilter(browsable);
        }
    }

    public enum SortDirection
    {
        Ascending,
        Descending
    }

    public partial class SortOrder
    {
        public SortOrder(string attributeName, SortDirection direction)
        {
        }
    }

    public partial class BrowsingSorter : IBrowsingSorter
    {
        public BrowsingSorter(SortOrder[] sortOrders)
        {
        }
    }

    /// <summary>An event about one browsable object.</summary>
    public partial class BrowsableEventArgs : EventArgs
    {
        public BrowsableEventArgs(IBrowsable browsable)
        {
            Object = browsable;
        }

        public IBrowsable Object { get; private set; }
    }

    public partial class BrowsableChangedEventArgs : BrowsableEventArgs
    {
        public BrowsableChangedEventArgs(IBrowsable browsable, string attributeName)
            : base(browsable)
        {
            AttributeName = attributeName;
        }

        public string AttributeName { get; private set; }
    }

    public enum BrowsableCollectionEventReason
    {
        InsertItem,
        RemoveItem,
        MoveItem
    }

    public partial class BrowsableCollectionEventArgs : BrowsableEventArgs
    {
        public BrowsableCollectionEventArgs(IBrowsable browsable, BrowsableCollectionEventReason reason, int oldIndex, int newIndex)
            : base(browsable)
        {
            Reason = reason;
            OldIndex = oldIndex;
            NewIndex = newIndex;
        }

        public BrowsableCollectionEventReason Reason { get; private set; }
        public int OldIndex { get; private set; }
        public int NewIndex { get; private set; }
    }

    public partial class BrowsableCollectionChangedEventArgs : EventArgs
    {
        public BrowsableCollectionChangedEventArgs(IList<BrowsableCollectionEventArgs> hints)
        {
            Hints = hints;
        }

        public bool HasHints { get { return Hints != null && Hints.Count > 0; } }
        public IList<BrowsableCollectionEventArgs> Hints { get; private set; }
    }

    public delegate void BrowsableCollectionChangedEventHandler(object sender, BrowsableCollectionChangedEventArgs e);
    public delegate void BrowsableChangedEventHandler(object sender, BrowsableChangedEventArgs e);

    /// <summary>A collection that reports inserted, removed and moved items.</summary>
    public partial interface IBrowsableCollectionEvents
    {
        event BrowsableCollectionChangedEventHandler CollectionChangedEvent;
    }

    /// <summary>Reports changed attributes of the objects.</summary>
    public partial interface IBrowsableEvents
    {
        event BrowsableChangedEventHandler ObjectChangedEvent;
    }
}
