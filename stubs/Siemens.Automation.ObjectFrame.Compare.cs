// Stand-in for the engineering platform's object store (Siemens.Automation.ObjectFrame): not part of this product.
// Additions for 001_CompareService: a project is a core context with its root objects and working
// context; core objects are browsable (their children) and give their attributes as properties.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;

    /// <summary>An open project.</summary>
    public partial interface ICoreContext
    {
        IBrowsableCollection RootObjects { get; }
    }

    public partial class ProjectStore : ICoreContext, IWorkingContextProvider
    {
        /// <summary>The working context the project is open in (set by the start).</summary>
        public IWorkingContext WorkingContext { get; set; }

        public IBrowsableCollection RootObjects
        {
            get
            {
                BrowsableCollection roots = new BrowsableCollection();
                foreach (ICoreObject root in m_Roots)
                {
                    roots.Add((IBrowsable)root);
                }
                return roots;
            }
        }
    }

    public partial class CoreObject : IBrowsable, IBrowsableTypeInfo, IServiceProvider, ICoreAttributes
    {
        /// <summary>Name of the name attribute, as the property grid names it.</summary>
        public const string NameAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";

        public string Subtype
        {
            get { return GetAttributeValue("Subtype") as string; }
            set { SetAttributeValue("Subtype", value); }
        }

        public DateTime ModifiedTime { get; set; }

        public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            BrowsableCollection children = new BrowsableCollection(collectionBehavior);
            foreach (ICoreObject child in Children)
            {
                children.Add((IBrowsable)child);
            }
            children.ApplyFilter(filter);
            return children;
        }

        public bool IsLink { get { return false; } }
        public bool SupportsMultiRelationQuery { get { return false; } }

        public IBrowsableTypeInfo GetBrowsableType()
        {
            return this;
        }

        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            return new IBrowsableTypeInfo[0];
        }

        public ImageResource GetIcon()
        {
            return null;
        }

        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            return new MultiLanguageString(attributeName);
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            return new MultiLanguageString(TypeName);
        }

        public string GetNameOfNameAttribute()
        {
            return NameAttribute;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return new CorePropertyContainer(this);
            }
            if (serviceType == typeof(IWorkingContextProvider))
            {
                return Store;
            }
            // 004_SiemensWelratorHmiGlobalization: the project's culture manager (asked of the environment root object)
            if (serviceType == typeof(ICultureManager) || serviceType == typeof(ICultureManagerReadEvents) || serviceType == typeof(ICultureManagerWriteEvents))
            {
                return Store.CultureManager;
            }
            return null;
        }
    }

    /// <summary>The properties of a core object: its name and its attributes.</summary>
    internal sealed class CorePropertyContainer : IPropertyContainer
    {
        private readonly CoreObject m_Object;

        public CorePropertyContainer(CoreObject obj)
        {
            m_Object = obj;
        }

        public IList<string> Properties
        {
            get
            {
                List<string> names = new List<string>();
                names.Add(CoreObject.NameAttribute);
                names.AddRange(m_Object.AttributeNames);
                return names;
            }
        }

        public IPropertyAdapter this[string name]
        {
            get
            {
                if (name == CoreObject.NameAttribute || m_Object.GetAttributeValue(name) != null)
                {
                    return new CoreAttributeAdapter(m_Object, name);
                }
                return null;
            }
        }
    }

    /// <summary>One attribute of a core object.</summary>
    internal sealed class CoreAttributeAdapter : IPropertyAdapter
    {
        private readonly CoreObject m_Object;
        private readonly string m_Name;

        public CoreAttributeAdapter(CoreObject obj, string name)
        {
            m_Object = obj;
            m_Name = name;
        }

        public string PropertyName { get { return m_Name; } }
        public object PropertyOwner { get { return m_Object; } }
        public bool ReadOnly { get { return false; } }
        public bool Browsable { get { return true; } }
        public bool Enable { get { return true; } }
        public TypeConverter TypeConverter { get { return null; } }
        public object TypeEditor { get { return null; } }

        public object PropertyValue
        {
            get { return m_Name == CoreObject.NameAttribute ? m_Object.Name : m_Object.GetAttributeValue(m_Name); }
            set { SetValueWithoutCommand(value); }
        }

        public void SetValueWithoutCommand(object value)
        {
            if (m_Name == CoreObject.NameAttribute)
            {
                m_Object.Name = Convert.ToString(value);
            }
            else
            {
                m_Object.SetAttributeValue(m_Name, value);
            }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add { }
            remove { }
        }
    }

    /// <summary>Gives the root object of a tree (the project navigator shows it).</summary>
    public partial interface IRootObjectProvider
    {
        IBrowsable RootObject { get; }
        event EventHandler<BrowsableEventArgs> RootObjectChanged;
        event EventHandler<BrowsableEventArgs> RootObjectChanging;
    }

    /// <summary>The root object of the open project of the working context.</summary>
    public sealed partial class ProjectRootObjectProvider : StandInDlc, IRootObjectProvider
    {
        public IBrowsable RootObject
        {
            get
            {
                ProjectManager manager = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as ProjectManager;
                if (manager == null || manager.CurrentProject == null || manager.CurrentProject.RootObjects.Count == 0)
                {
                    return null;
                }
                return manager.CurrentProject.RootObjects[0];
            }
        }

        public event EventHandler<BrowsableEventArgs> RootObjectChanged
        {
            add { }
            remove { }
        }

        public event EventHandler<BrowsableEventArgs> RootObjectChanging
        {
            add { }
            remove { }
        }
    }
}
