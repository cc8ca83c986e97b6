// Stand-in for the engineering platform's object store (Siemens.Automation.ObjectFrame): not part of this product.
// What the alarm part (002) needs of it: attribute sets over a core object's attributes, links (relations),
// texts in several languages, maps, object collections and the few query shapes the alarm code uses.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame.Meta;

    public partial struct ObjectId
    {
        /// <summary>The id of no object.</summary>
        public static readonly ObjectId Null = new ObjectId();
    }

    [Flags]
    public enum GetLinkedObjectsFlags
    {
        None = 0,
        OnlyCoreObjects = 1,
        AllCoreObjects = 2,
        DiscardTrefs = 4,
        DontLoadDeletedOrDeletingObjects = 8,
        LockForRead = 16,
        OpenObjectsForReadInTransaction = 32,
        RelationOfTypeHmiOnlyAlarm = 64,
        IgnoreObjectState = 128,
        AllLanguages = 0x100,
        DirectionForward = 0x200,
        DoIncludeBrokenLinks = 0x400,
        DoIncludeCached = 0x800,
        ExtentCopiedChildObjects = 0x1000,
        ExtentLinkedContaineeIfContainer = 0x2000,
        ExtentMultipliedObjects = 0x4000,
        GetChildren = 0x8000,
        GetDerivedObjects = 0x10000,
        GetPrototypeObjects = 0x20000,
        InRelation = 0x40000,
        IsTemporary = 0x80000,
        LinkType = 0x100000,
        LinkeeAttribute = 0x200000,
        LinkeeRole = 0x400000,
        NoDuplicates = 0x800000,
        NoSelfRefs = 0x1000000,
        OrderedBySourceTimeStamp = 0x2000000,
        SkipNonInitializedObjects = 0x4000000,
        UnlockAfterRead = 0x8000000
    }

    public partial interface ICoreObject
    {
        ICoreContext Context { get; }
        bool IsDeleting { get; }
        bool IsTransient { get; }
        bool IsTRef { get; }
        bool IsTypeOf(Type dataType);
        bool IsTypeOf(string typeName);
        IObjectTypeInfo GetObjectType();
        ICoreObject GetParent();
        IAttributeSet GetAttributeSet(Type attributeSetType);
        IAttributeSet GetAttributeSet(Type attributeSetType, bool create);
        ICoreObjectCollection TryGetLinkedObjects(RelationId relation, GetLinkedObjectsFlags flags);
        ICoreObject GetLinkedObject(string relationName);
        ICoreObjectCollection GetLinkedObjects(string relationName);
        ICoreObjectCollection GetLinkedObjects(string relationName, GetLinkedObjectsFlags flags);
        ICoreObjectCollection TryGetLinkedObjects(string relationName, GetLinkedObjectsFlags flags);
        void AddLink(string relationName, ICoreObject target);
        void RemoveLink(string relationName, ICoreObject target);
        void Delete();
    }

    public partial class CoreObject
    {
        public ICoreContext Context { get { return Store.Context; } }
        public bool IsDeleting { get { return false; } }
        public bool IsTransient { get { return false; } }
        public bool IsTRef { get { return false; } }

        /// <summary>True when the object's type is the data class or derives from it (by the type names of the project file).</summary>
        public bool IsTypeOf(Type dataType)
        {
            return IsTypeOf(dataType.FullName) || (dataType.IsInterface && dataType.IsAssignableFrom(CoreTypes.Resolve(TypeName) ?? typeof(object)));
        }

        public bool IsTypeOf(string typeName)
        {
            return CoreTypes.IsTypeOf(TypeName, typeName);
        }

        /// <summary>The object's core type; a screen item (type "&lt;item class&gt;Data" in the project file) has the screen items' one core type, whose subtype is the item class.</summary>
        public IObjectTypeInfo GetObjectType()
        {
            return new ObjectTypeInfo(Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemManager.BusinessType(this) != null ? Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemManager.CoreTypeName : TypeName);
        }

        public ICoreObject GetParent()
        {
            return Parent;
        }

        /// <summary>An attribute set: an object of the given interface whose properties read and write this object's attributes.</summary>
        public IAttributeSet GetAttributeSet(Type attributeSetType, bool create)
        {
            return GetAttributeSet(attributeSetType);
        }

        public ICoreObjectCollection TryGetLinkedObjects(RelationId relation, GetLinkedObjectsFlags flags)
        {
            return GetLinkedObjects(relation.Name, flags);
        }

        public IAttributeSet GetAttributeSet(Type attributeSetType)
        {
            if (attributeSetType.IsInstanceOfType(this))
            {
                return this;
            }
            object set;
            if (!m_AttributeSets.TryGetValue(attributeSetType, out set))
            {
                set = AttributeSetProxy.Create(this, attributeSetType);
                m_AttributeSets[attributeSetType] = set;
            }
            return (IAttributeSet)set;
        }

        private readonly Dictionary<Type, object> m_AttributeSets = new Dictionary<Type, object>();

        public ICoreObject GetLinkedObject(string relationName)
        {
            IList<ICoreObject> targets = GetRelation(relationName);
            return targets.Count > 0 ? targets[0] : null;
        }

        public ICoreObjectCollection GetLinkedObjects(string relationName)
        {
            return GetLinkedObjects(relationName, GetLinkedObjectsFlags.None);
        }

        /// <summary>
        /// The objects of a relation. A relation named "ChildRelationTo&lt;Type&gt;" gives the children of that type;
        /// one ending in "_Inverse" gives the objects whose relation of that name points here.
        /// </summary>
        public ICoreObjectCollection GetLinkedObjects(string relationName, GetLinkedObjectsFlags flags)
        {
            List<ICoreObject> result = new List<ICoreObject>();
            if (relationName.StartsWith("ChildRelationTo", StringComparison.Ordinal))
            {
                string typeName = relationName.Substring("ChildRelationTo".Length);
                foreach (ICoreObject child in Children)
                {
                    if (CoreTypes.IsTypeOf(child.TypeName, typeName))
                    {
                        result.Add(child);
                    }
                }
            }
            else if (relationName.EndsWith("_Inverse", StringComparison.Ordinal))
            {
                string forward = relationName.Substring(0, relationName.Length - "_Inverse".Length);
                foreach (ICoreObject obj in Store.AllObjects())
                {
                    if (obj.GetRelation(forward).Contains(this))
                    {
                        result.Add(obj);
                    }
                }
            }
            else
            {
                return new CoreObjectCollection((List<ICoreObject>)GetRelation(relationName), true);
            }
            return new CoreObjectCollection(result);
        }

        public ICoreObjectCollection TryGetLinkedObjects(string relationName, GetLinkedObjectsFlags flags)
        {
            return GetLinkedObjects(relationName, flags);
        }

        public void AddLink(string relationName, ICoreObject target)
        {
            GetRelation(relationName).Add(target);
            OnChanged(relationName);
            OnLinkAdded(relationName);
        }

        public void RemoveLink(string relationName, ICoreObject target)
        {
            GetRelation(relationName).Remove(target);
            OnChanged(relationName);
            OnLinkRemoved(relationName);
        }

        public void Delete()
        {
            Store.RaiseObjectDeleted(this);
            Store.Delete(this);
        }
    }

    public partial class ProjectStore
    {
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

        /// <summary>Moves an object below another parent (or to the roots).</summary>
        public void Move(ICoreObject obj, ICoreObject newParent)
        {
            IList<ICoreObject> owner = obj.Parent == null ? m_Roots : obj.Parent.Children;
            owner.Remove(obj);
            ((CoreObject)obj).Parent = newParent;
            (newParent == null ? m_Roots : newParent.Children).Add(obj);
            RaiseObjectChanged(obj, "Parent");
        }

        /// <summary>The core context of this project (its meta data, queries and object creation): the project itself.</summary>
        public ICoreContext Context
        {
            get { return this; }
        }

        public ProjectStore Store { get { return this; } }
        public IMetaService Meta { get { return new MetaService(); } }

        public ICoreObject CreateInstance(IObjectTypeInfo type, ICoreObject parent, ICreateParams createParams)
        {
            string name = createParams != null && createParams.Contains("Name") ? Convert.ToString(createParams["Name"], CultureInfo.InvariantCulture) : null;
            ICoreObject obj = Create(type.FullName, name, parent);
            if (createParams != null)
            {
                foreach (DictionaryEntry entry in createParams)
                {
                    if ((string)entry.Key != "Name")
                    {
                        obj.SetAttributeValue((string)entry.Key, entry.Value);
                    }
                }
            }
            OnInstanceCreated(obj, createParams);
            return obj;
        }

        public void AddService(Type type, object service)
        {
            m_Services[type] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            return m_Services.TryGetValue(serviceType, out service) ? service : null;
        }
    }

    /// <summary>The type names of core objects: a data class of the loaded assemblies (or a type name) and its base types.</summary>
    public static class CoreTypes
    {
        public static Type Resolve(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>True when the type name (full or short) is the wanted type or one of its base classes.</summary>
        public static bool IsTypeOf(string objectTypeName, string wanted)
        {
            if (objectTypeName == null || wanted == null)
            {
                return false;
            }
            if (SameName(objectTypeName, wanted))
            {
                return true;
            }
            for (Type type = Resolve(objectTypeName); type != null; type = type.BaseType)
            {
                if (SameName(type.FullName, wanted))
                {
                    return true;
                }
            }
            string baseType = CoreObject.GetRegisteredBaseType(objectTypeName);
            return baseType != null && IsTypeOf(baseType, wanted);
        }

        private static bool SameName(string a, string b)
        {
            return a == b || a.EndsWith("." + b, StringComparison.Ordinal) || b.EndsWith("." + a, StringComparison.Ordinal);
        }

        /// <summary>Converts an attribute's stored value (a text from the project file) to the wanted type.</summary>
        public static object Convert(object value, Type type)
        {
            if (type == typeof(object) || (value != null && type.IsInstanceOfType(value)))
            {
                return value;
            }
            if (value == null || (value is string && ((string)value).Length == 0 && type != typeof(string)))
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            string text = value as string;
            if (type.IsEnum)
            {
                return text != null ? Enum.Parse(type, text.Replace('|', ','), true) : Enum.ToObject(type, value);
            }
            if (type == typeof(bool) && text != null)
            {
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }
            if (type == typeof(CoreMap) && text != null)
            {
                return CoreMap.Parse(text);
            }
            if (type == typeof(string))
            {
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (value is IConvertible)
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }

    /// <summary>An attribute set: the properties of an interface read and write the attributes of the same name.</summary>
    internal sealed class AttributeSetProxy : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
    {
        private readonly CoreObject m_Owner;

        private AttributeSetProxy(CoreObject owner, Type attributeSetType)
            : base(attributeSetType)
        {
            m_Owner = owner;
        }

        /// <summary>The proxy can be seen as its attribute set's interface and as an attribute set.</summary>
        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsAssignableFrom(GetProxiedType()) || fromType == typeof(IAttributeSet);
        }

        public string TypeName
        {
            get { return GetProxiedType().FullName; }
            set { }
        }

        public static object Create(CoreObject owner, Type attributeSetType)
        {
            return new AttributeSetProxy(owner, attributeSetType).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            string name = method.Name;
            object result = null;
            if ((name == "get_CoreObject" || name == "get_Parent") && typeof(ICoreObject).IsAssignableFrom(method.ReturnType))
            {
                result = name == "get_CoreObject" ? (object)m_Owner : m_Owner.Parent;
            }
            else if (name == "get_Name" && method.ReturnType == typeof(string))
            {
                result = m_Owner.Name;
            }
            else if (name == "set_Name")
            {
                m_Owner.Name = (string)call.GetArg(0);
            }
            else if (name.StartsWith("get_", StringComparison.Ordinal) && call.ArgCount == 0)
            {
                result = Get(name.Substring(4), method.ReturnType);
            }
            else if (name.StartsWith("set_", StringComparison.Ordinal) && call.ArgCount == 1)
            {
                Set(name.Substring(4), call.GetArg(0));
            }
            else if (name == "GetType")
            {
                result = GetProxiedType();
            }
            else if (name == "GetHashCode")
            {
                result = m_Owner.GetHashCode();
            }
            else if (name == "Equals")
            {
                result = ReferenceEquals(this, RemotingServicesProxy(call.GetArg(0)));
            }
            else if (name == "ToString")
            {
                result = m_Owner.ToString();
            }
            else if (name == "GetAttribute" && call.ArgCount == 1 && call.GetArg(0) is string)
            {
                result = m_Owner.GetAttributeValue((string)call.GetArg(0));
            }
            else if (name == "SetAttribute" && call.ArgCount == 2 && call.GetArg(0) is string)
            {
                m_Owner.SetAttributeValue((string)call.GetArg(0), call.GetArg(1));
            }
            else if (name == "get_Item" && call.ArgCount == 1)
            {
                result = m_Owner.GetAttributeValue(System.Convert.ToString(call.GetArg(0), CultureInfo.InvariantCulture));
            }
            else if (method.ReturnType.IsValueType && method.ReturnType != typeof(void))
            {
                result = Activator.CreateInstance(method.ReturnType);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        private static RealProxy RemotingServicesProxy(object obj)
        {
            return obj != null && System.Runtime.Remoting.RemotingServices.IsTransparentProxy(obj) ? System.Runtime.Remoting.RemotingServices.GetRealProxy(obj) : null;
        }

        private object Get(string attribute, Type type)
        {
            if (typeof(ICoreObject).IsAssignableFrom(type))
            {
                return m_Owner.GetLinkedObject(attribute);
            }
            if (typeof(ICoreObjectCollection).IsAssignableFrom(type))
            {
                return m_Owner.GetLinkedObjects(attribute);
            }
            object value = m_Owner.GetAttributeValue(attribute);
            object converted = CoreTypes.Convert(value, type);
            if (type == typeof(CoreMap) && converted == null)
            {
                converted = new CoreMap();
            }
            if (converted != null && !ReferenceEquals(converted, value) && !(value is string && type == typeof(string)) && !type.IsValueType)
            {
                m_Owner.SetAttributeValueSilent(attribute, converted);
            }
            return converted;
        }

        private void Set(string attribute, object value)
        {
            if (value is ICoreObject || (value == null && m_Owner.GetRelation(attribute).Count > 0))
            {
                IList<ICoreObject> targets = m_Owner.GetRelation(attribute);
                targets.Clear();
                if (value != null)
                {
                    targets.Add((ICoreObject)value);
                }
                m_Owner.OnChanged(attribute);
                return;
            }
            m_Owner.SetAttributeValue(attribute, value);
        }
    }

    public partial class CoreObject : IAttributeSet
    {
        /// <summary>Keeps a converted value without raising a change (the stored text is the same value).</summary>
        internal void SetAttributeValueSilent(string name, object value)
        {
            m_Attributes[name] = value;
        }
    }

    /// <summary>A collection of core objects (the result of a relation or a query).</summary>
    public partial interface ICoreObjectCollection : IEnumerable, IDisposable
    {
        int Count { get; }
        ICoreObject this[int index] { get; }
        bool Contains(ICoreObject obj);
    }

    public partial class CoreObjectCollection : ICoreObjectCollection, IList
    {
        private readonly List<ICoreObject> m_Items;

        public CoreObjectCollection()
            : this(new List<ICoreObject>())
        {
        }

        public CoreObjectCollection(IEnumerable<ICoreObject> items)
        {
            m_Items = new List<ICoreObject>(items);
        }

        public int Count { get { return m_Items.Count; } }
        public ICoreObject this[int index] { get { return m_Items[index]; } }
        object IList.this[int index] { get { return m_Items[index]; } set { m_Items[index] = (ICoreObject)value; } }
        public bool Contains(ICoreObject obj) { return m_Items.Contains(obj); }
        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
        public void Dispose() { }
        public int Add(object value) { m_Items.Add((ICoreObject)value); return m_Items.Count - 1; }
        public void Clear() { m_Items.Clear(); }
        public bool Contains(object value) { return m_Items.Contains(value as ICoreObject); }
        public int IndexOf(object value) { return m_Items.IndexOf(value as ICoreObject); }
        public void Insert(int index, object value) { m_Items.Insert(index, (ICoreObject)value); }
        public void Remove(object value) { m_Items.Remove(value as ICoreObject); }
        public void RemoveAt(int index) { m_Items.RemoveAt(index); }
        public bool IsFixedSize { get { return false; } }
        public bool IsReadOnly { get { return false; } }
        public void CopyTo(Array array, int index) { ((ICollection)m_Items).CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return m_Items; } }
    }

    /// <summary>A map of keys to values kept as one attribute (e.g. a text index map).</summary>
    public partial class CoreMap : Hashtable
    {
        public CoreMap()
        {
        }

        /// <summary>Reads "key=value;key=value".</summary>
        public static CoreMap Parse(string text)
        {
            CoreMap map = new CoreMap();
            foreach (string pair in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    int number;
                    string value = pair.Substring(eq + 1);
                    map[pair.Substring(0, eq)] = int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? (object)number : value;
                }
            }
            return map;
        }
    }

    /// <summary>A text in several languages: a core object whose attributes are the culture names.</summary>
    public partial interface ICoreText : ICoreObject
    {
        string this[CultureInfo culture] { get; set; }
    }

    public partial class CoreText : CoreObject, ICoreText
    {
        public CoreText(ProjectStore store, ObjectId id, string typeName, string name, ICoreObject parent)
            : base(store, id, typeName, name, parent)
        {
        }

    }

    /// <summary>The core context of a project: meta data, object creation and queries.</summary>
    public partial interface ICoreContext : IServiceProvider
    {
        ProjectStore Store { get; }
        IMetaService Meta { get; }
        ICoreObject CreateInstance(IObjectTypeInfo type, ICoreObject parent, ICreateParams createParams);
    }

    /// <summary>Attribute values given when an object is created.</summary>
    public partial interface ICreateParams : IDictionary
    {
    }

    public partial class CreateParams : Hashtable, ICreateParams
    {
    }

    /// <summary>Values an object is initialized with when it is created.</summary>
    public partial interface IInitializeParams
    {
        IDictionary Parameters { get; }
    }

    /// <summary>The context of a delete operation.</summary>
    public partial interface IDeleteContext
    {
    }

    /// <summary>The context of a copy operation.</summary>
    public partial interface ICopyContext
    {
    }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
    using System;
    using System.Collections;

    /// <summary>The meta data of a core object type.</summary>
    public partial interface IObjectTypeInfo
    {
        string FullName { get; }
        bool IsTypeOf(Type dataType);
    }

    public partial class ObjectTypeInfo : IObjectTypeInfo
    {
        public string FullName { get { return Name; } }

        public bool IsTypeOf(Type dataType)
        {
            return CoreTypes.IsTypeOf(FullName, dataType.FullName);
        }

        public override string ToString()
        {
            return FullName;
        }
    }

    /// <summary>The meta data of an attribute set (an interface over a core object's attributes).</summary>
    public partial interface IAttributeSetInfo
    {
    }

    public partial interface IMetaService
    {
        IObjectTypeInfo GetObjectType(string typeName);
    }

    public partial class MetaService : IMetaService
    {
        public IObjectTypeInfo GetObjectType(string typeName)
        {
            return new ObjectTypeInfo(typeName);
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    using System;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>A change of an attribute of a core object (also the Utah framework's object-changed arguments).</summary>
    public partial class ObjectChangedEventArgs : CoreObjectEventArgs
    {
        public ObjectChangedEventArgs(ICoreObject obj, IAttributeSetInfo attributeSet, string attribute, object oldValue)
            : base(obj)
        {
            AttributeSet = attributeSet;
            Attribute = attribute;
            OldValue = oldValue;
        }

        public IAttributeSetInfo AttributeSet { get; private set; }
        public string Attribute { get; private set; }
        public string PropertyName { get { return Attribute; } }
        public object OldValue { get; private set; }
    }

    /// <summary>An event of a core object raised to the business logic (change, creation, deletion).</summary>
    public partial class CoreObjectEventArgs : EventArgs
    {
        public CoreObjectEventArgs(ICoreObject obj)
        {
            Object = obj;
        }

        public ICoreObject Object { get; private set; }
        public bool CreatedDuringUndo { get; set; }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>An attribute set whose attributes are given by name (expando or dynamic attributes).</summary>
    public partial interface IGenericAttributeSet
    {
        object GetAttribute(string name);
    }

    public partial interface IGenericAttributeSetEnumerator : IEnumerator
    {
    }

    /// <summary>An attribute set of a core object.</summary>
    public partial interface IAttributeSet
    {
    }

    /// <summary>The common attributes of every core object (its name).</summary>
    public partial interface ICoreAttributes
    {
        string Name { get; set; }
        string Subtype { get; set; }
        ICoreObject Parent { get; }
        DateTime ModifiedTime { get; set; }
        bool IsDeleted { get; }
        bool IsUndeletable { get; set; }
        ICoreObject Target { get; }
    }

    public partial class CoreObject
    {
        public bool IsUndeletable
        {
            get { return (bool)CoreTypes.Convert(GetAttributeValue("IsUndeletable"), typeof(bool)); }
            set { SetAttributeValue("IsUndeletable", value); }
        }

        /// <summary>The object this object belongs to (relation "Target"; else its parent).</summary>
        public ICoreObject Target
        {
            get { return GetLinkedObject("Target") ?? Parent; }
        }
    }

    /// <summary>Holds collections of core objects that a query gave.</summary>
    public partial interface ICoreObjectCollectionContainer : ICoreObjectCollection
    {
    }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
    /// <summary>The meta data of an attribute.</summary>
    public partial interface IAttributeInfo
    {
        string Name { get; }
    }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
    /// <summary>The kind of a copy operation.</summary>
    public enum Action
    {
        Copy = 0,
        Paste = 1,
        Duplicate = 2
    }

    /// <summary>The identity of a relation.</summary>
    public partial struct RelationId
    {
        public RelationId(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static implicit operator RelationId(string name)
        {
            return new RelationId(name);
        }

        public static implicit operator string(RelationId relation)
        {
            return relation.Name;
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.Meta;
    using UtahObjectChangedEventHandler = Siemens.Welrator.Hmi.Utah.Common.Base.ObjectChangedEventHandler;
    using UtahObjectChangedEventArgs = Siemens.Welrator.Hmi.Utah.Common.Base.ObjectChangedEventArgs;

    /// <summary>The events of one core object: a change of an attribute, its deletion, a link created or deleted.</summary>
    public partial interface ICoreObjectEvents
    {
        event UtahObjectChangedEventHandler ObjectChangedEvent;
        event CoreObjectEventHandler ObjectDeletedEvent;
        event CoreObjectEventHandler LinkCreatedEvent;
        event CoreObjectEventHandler LinkDeletedEvent;
    }

    /// <summary>The events of all objects of one type (raised for each object of the type).</summary>
    public partial interface ICoreObjectManagerDelayedEvents
    {
        event UtahObjectChangedEventHandler ObjectChangedEvent;
        event CoreObjectEventHandler ObjectDeletedEvent;
        event CoreObjectEventHandler ObjectCreatedEvent;
    }

    public partial interface ICoreObject : ICoreObjectEvents, Siemens.Automation.Basics.Browsing.IBrowsable
    {
        void InsertLink(string relationName, ICoreObject target, int index);
    }

    public partial class CoreObject : ICoreObjectEvents
    {
        private UtahObjectChangedEventHandler m_ObjectChangedEvent;

        /// <summary>Raised for each change of an attribute or a relation of this object.</summary>
        public event UtahObjectChangedEventHandler ObjectChangedEvent
        {
            add
            {
                if (m_ObjectChangedEvent == null)
                {
                    Changed += ForwardObjectChanged;
                }
                m_ObjectChangedEvent += value;
            }
            remove
            {
                m_ObjectChangedEvent -= value;
                if (m_ObjectChangedEvent == null)
                {
                    Changed -= ForwardObjectChanged;
                }
            }
        }

        public event CoreObjectEventHandler ObjectDeletedEvent;
        public event CoreObjectEventHandler LinkCreatedEvent;
        public event CoreObjectEventHandler LinkDeletedEvent;

        private void ForwardObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            UtahObjectChangedEventHandler handler = m_ObjectChangedEvent;
            if (handler != null)
            {
                handler(this, new UtahObjectChangedEventArgs(this, e.MemberName, null));
            }
        }

        internal void RaiseDeleted()
        {
            CoreObjectEventHandler handler = ObjectDeletedEvent;
            if (handler != null)
            {
                handler(this, new CoreObjectEventArgs(this));
            }
        }

        private void RaiseLinkEvent(CoreObjectEventHandler handler, CoreObjectEventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>Inserts a target into a relation at the index (at the end when the index is past it).</summary>
        public void InsertLink(string relationName, ICoreObject target, int index)
        {
            if (relationName.EndsWith("_Inverse", StringComparison.Ordinal))
            {
                // a link of an inverse relation is the target's link of the forward relation to this object
                target.InsertLink(relationName.Substring(0, relationName.Length - "_Inverse".Length), this, int.MaxValue);
                return;
            }
            IList<ICoreObject> targets = GetRelation(relationName);
            targets.Insert(Math.Max(0, Math.Min(index, targets.Count)), target);
            OnChanged(relationName);
            OnLinkAdded(relationName);
        }

        private void OnLinkAdded(string relationName)
        {
            RaiseLinkEvent(LinkCreatedEvent, new LinkCreatedEventArgs(this, new RelationInfo(relationName)));
        }

        private void OnLinkRemoved(string relationName)
        {
            RaiseLinkEvent(LinkDeletedEvent, new LinkDeletedEventArgs(this, new RelationInfo(relationName)));
        }
    }

    /// <summary>The meta data of a relation.</summary>
    public partial interface IRelationInfo
    {
        string Name { get; }
        int Cardinality { get; }
    }

    public partial class RelationInfo : IRelationInfo
    {
        public RelationInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The number of targets the relation can hold: the stand-in store sets no bound (-1).</summary>
        public int Cardinality { get { return -1; } }
    }

    /// <summary>A collection that is the targets of a relation.</summary>
    public partial interface ICoreLinkCollection
    {
        IRelationInfo RelationInfo { get; }
    }

    /// <summary>A relation whose targets keep fixed indexes.</summary>
    public partial interface IFixedIndexCollection
    {
        int[] Reorganize();
    }

    public partial interface ICoreText
    {
        string Text { get; set; }
        CultureInfo[] AllCultures { get; }
        bool IsFormatted { get; set; }
        bool IsModifiedByUser { get; set; }
        IDictionary<int, ICoreObject> GetAllReferencedObject();
        event CoreObjectEventHandler TextChangedEvent;
    }

    public partial class CoreText
    {
        /// <summary>The relation from an object to the texts that refer to it.</summary>
        public const string InverseReferences = "References_Inverse";
    }

    /// <summary>Every core object of the stand-in store can be read as a text: its attributes named after a culture are its translations.</summary>
    public partial class CoreObject : ICoreText
    {
        public string this[CultureInfo culture]
        {
            get { return (GetAttributeValue(culture.Name) ?? GetAttributeValue("Text")) as string ?? string.Empty; }
            set { SetAttributeValue(culture.Name, value); }
        }

        /// <summary>The text in the current UI culture (the "Text" attribute when there is none for it).</summary>
        public string Text
        {
            get { return this[CultureInfo.CurrentUICulture]; }
            set { SetAttributeValue("Text", value); }
        }

        /// <summary>The cultures the text has a translation for (attributes named after a culture).</summary>
        public CultureInfo[] AllCultures
        {
            get
            {
                List<CultureInfo> cultures = new List<CultureInfo>();
                foreach (string name in AttributeNames)
                {
                    if (name.Length >= 2 && name.Length <= 10 && name.IndexOf('-') == 2)
                    {
                        try
                        {
                            cultures.Add(CultureInfo.GetCultureInfo(name));
                        }
                        catch (CultureNotFoundException)
                        {
                        }
                    }
                }
                return cultures.ToArray();
            }
        }

        public bool IsFormatted
        {
            get { return CoreTypes.Convert(GetAttributeValue("IsFormatted"), typeof(bool)) is bool && (bool)CoreTypes.Convert(GetAttributeValue("IsFormatted"), typeof(bool)); }
            set { SetAttributeValue("IsFormatted", value); }
        }

        public bool IsModifiedByUser
        {
            get { return (bool)CoreTypes.Convert(GetAttributeValue("IsModifiedByUser"), typeof(bool)); }
            set { SetAttributeValue("IsModifiedByUser", value); }
        }

        /// <summary>The objects the text's fields refer to (the relation "References"), by their index.</summary>
        public IDictionary<int, ICoreObject> GetAllReferencedObject()
        {
            Dictionary<int, ICoreObject> result = new Dictionary<int, ICoreObject>();
            IList<ICoreObject> references = GetRelation("References");
            for (int i = 0; i < references.Count; i++)
            {
                result[i] = references[i];
            }
            return result;
        }

        private CoreObjectEventHandler m_TextChangedEvent;

        public event CoreObjectEventHandler TextChangedEvent
        {
            add
            {
                if (m_TextChangedEvent == null)
                {
                    Changed += ForwardTextChanged;
                }
                m_TextChangedEvent += value;
            }
            remove
            {
                m_TextChangedEvent -= value;
                if (m_TextChangedEvent == null)
                {
                    Changed -= ForwardTextChanged;
                }
            }
        }

        private void ForwardTextChanged(object sender, CoreObjectChangedEventArgs e)
        {
            CoreObjectEventHandler handler = m_TextChangedEvent;
            if (handler != null)
            {
                handler(this, new Siemens.Automation.CommonServices.Text.CoreTextChangedEventArgs(new ObjectChangedEventArgs(this, null, e.MemberName, null)));
            }
        }
    }

    public partial interface ICoreContext
    {
        CultureInfo DefaultLanguage { get; }
        ICoreObject EnvironmentRootObject { get; }
        IQueryExpression CreateQuery(string queryText);
        ICoreObjectCollection GetCoreObjectCollection(IQueryExpression query, ICoreObject[] startObjects, CollectionFlag flags);
        ICoreObjectCollectionContainer GetCoreObjectCollectionContainer();
        ICoreObjectManagerDelayedEvents GetObjectManagerEvents(IObjectTypeInfo objectType);
        ICoreObject[] CopyObjects(ICoreObject[] sources, ICoreObject newParent);
    }


    public partial class ProjectStore
    {
        private readonly Dictionary<string, ObjectManagerEvents> m_ManagerEvents = new Dictionary<string, ObjectManagerEvents>();
        private readonly HashSet<ICoreObject> m_Announced = new HashSet<ICoreObject>();

        /// <summary>The project's language: the attribute "DefaultLanguage" of the first root object, else the UI culture.</summary>
        public CultureInfo DefaultLanguage
        {
            get
            {
                string name = m_Roots.Count > 0 ? m_Roots[0].GetAttributeValue("DefaultLanguage") as string : null;
                return string.IsNullOrEmpty(name) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(name);
            }
        }

        /// <summary>The root object of the project (its first root).</summary>
        public ICoreObject EnvironmentRootObject
        {
            get { return m_Roots.Count > 0 ? m_Roots[0] : null; }
        }

        public IQueryExpression CreateQuery(string queryText)
        {
            return new QueryExpression(queryText);
        }

        public ICoreObjectCollection GetCoreObjectCollection(IQueryExpression query, ICoreObject[] startObjects, CollectionFlag flags)
        {
            return new CoreObjectCollection(CoreQuery.Evaluate(query.Text, startObjects));
        }

        public ICoreObjectCollectionContainer GetCoreObjectCollectionContainer()
        {
            return new CoreObjectCollectionContainer();
        }

        public ICoreObjectCollection CreateCoreObjectCollection()
        {
            return new CoreObjectCollection();
        }

        /// <summary>The events of all objects of a type (and of the types derived from it).</summary>
        public ICoreObjectManagerDelayedEvents GetObjectManagerEvents(IObjectTypeInfo objectType)
        {
            ObjectManagerEvents events;
            if (!m_ManagerEvents.TryGetValue(objectType.FullName, out events))
            {
                if (m_ManagerEvents.Count == 0)
                {
                    ObjectChanged += RaiseManagerObjectChanged;
                }
                events = new ObjectManagerEvents();
                m_ManagerEvents[objectType.FullName] = events;
            }
            return events;
        }

        private void RaiseManagerObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            foreach (KeyValuePair<string, ObjectManagerEvents> pair in new List<KeyValuePair<string, ObjectManagerEvents>>(m_ManagerEvents))
            {
                if (e.Object != null && e.MemberName == "Children")
                {
                    foreach (ICoreObject child in e.Object.Children)
                    {
                        if (child.IsTypeOf(pair.Key) && m_Announced.Add(child))
                        {
                            pair.Value.RaiseCreated(child);
                        }
                    }
                }
                else if (e.Object != null && e.Object.IsTypeOf(pair.Key))
                {
                    pair.Value.RaiseChanged(e.Object, e.MemberName);
                }
            }
        }

        /// <summary>Raises the deleted events of an object that is about to be deleted.</summary>
        internal void RaiseObjectDeleted(CoreObject obj)
        {
            obj.RaiseDeleted();
            foreach (KeyValuePair<string, ObjectManagerEvents> pair in new List<KeyValuePair<string, ObjectManagerEvents>>(m_ManagerEvents))
            {
                if (obj.IsTypeOf(pair.Key))
                {
                    pair.Value.RaiseDeleted(obj);
                }
            }
        }

        /// <summary>Copies objects (with their attributes, relations and children) below a new parent.</summary>
        public ICoreObject[] CopyObjects(ICoreObject[] sources, ICoreObject newParent)
        {
            List<ICoreObject> copies = new List<ICoreObject>();
            foreach (ICoreObject source in sources)
            {
                copies.Add(CopyObject(source, newParent));
            }
            return copies.ToArray();
        }

        private ICoreObject CopyObject(ICoreObject source, ICoreObject newParent)
        {
            CoreObject copy = (CoreObject)Create(source.TypeName, source.Name, newParent);
            CoreObject original = source as CoreObject;
            if (original != null)
            {
                foreach (string name in new List<string>(original.AttributeNames))
                {
                    copy.SetAttributeValueSilent(name, original.GetAttributeValue(name));
                }
                foreach (KeyValuePair<string, List<ICoreObject>> relation in original.Relations)
                {
                    copy.GetRelation(relation.Key).AddRange2(relation.Value);
                }
            }
            foreach (ICoreObject child in new List<ICoreObject>(source.Children))
            {
                CopyObject(child, copy);
            }
            return copy;
        }

        private sealed class ObjectManagerEvents : ICoreObjectManagerDelayedEvents
        {
            public event UtahObjectChangedEventHandler ObjectChangedEvent;
            public event CoreObjectEventHandler ObjectDeletedEvent;
            public event CoreObjectEventHandler ObjectCreatedEvent;

            public void RaiseCreated(ICoreObject obj)
            {
                CoreObjectEventHandler handler = ObjectCreatedEvent;
                if (handler != null)
                {
                    handler(obj, new CoreObjectEventArgs(obj));
                }
            }

            public void RaiseChanged(ICoreObject obj, string memberName)
            {
                UtahObjectChangedEventHandler handler = ObjectChangedEvent;
                if (handler != null)
                {
                    handler(obj, new UtahObjectChangedEventArgs(obj, memberName, null));
                }
            }

            public void RaiseDeleted(ICoreObject obj)
            {
                CoreObjectEventHandler handler = ObjectDeletedEvent;
                if (handler != null)
                {
                    handler(obj, new CoreObjectEventArgs(obj));
                }
            }
        }
    }

    internal static class RelationListExtensions
    {
        public static void AddRange2(this IList<ICoreObject> list, IEnumerable<ICoreObject> items)
        {
            foreach (ICoreObject item in items)
            {
                list.Add(item);
            }
        }
    }

    public partial class CoreObject
    {
        internal IEnumerable<KeyValuePair<string, List<ICoreObject>>> Relations { get { return m_Relations; } }
    }

    /// <summary>
    /// The query shapes the project uses: "SELECT a.OBJECTS FROM OBJECTS(DERIVED(Type))->Rel a, a->Rel2&lt;Type&gt; b
    /// WHERE b.Interface.Attribute = value AND ...". The path starts at the given objects; a relation ending in
    /// "_Inverse" gives the objects whose relation points here; a value is a number, true/false or ObjectId('id').
    /// </summary>
    internal static class CoreQuery
    {
        public static List<ICoreObject> Evaluate(string text, ICoreObject[] startObjects)
        {
            int from = text.IndexOf(" FROM ", StringComparison.Ordinal);
            int where = text.IndexOf(" WHERE ", StringComparison.Ordinal);
            string select = text.Substring("SELECT ".Length, from - "SELECT ".Length).Trim();
            string selectedAlias = select.Split('.')[0];
            string path = where < 0 ? text.Substring(from + 6) : text.Substring(from + 6, where - from - 6);
            Dictionary<string, List<KeyValuePair<ICoreObject, ICoreObject>>> aliases = new Dictionary<string, List<KeyValuePair<ICoreObject, ICoreObject>>>();
            // each alias maps its objects to the start object they were reached from
            List<string> order = new List<string>();
            foreach (string part in path.Split(','))
            {
                string segment = part.Trim();
                int space = segment.LastIndexOf(' ');
                string alias = segment.Substring(space + 1);
                string steps = segment.Substring(0, space);
                string[] hops = steps.Split(new[] { "->" }, StringSplitOptions.None);
                List<ICoreObject> current = new List<ICoreObject>();
                string head = hops[0].Trim();
                if (head.StartsWith("OBJECTS(", StringComparison.Ordinal))
                {
                    current.AddRange(startObjects);
                }
                else if (aliases.ContainsKey(head))
                {
                    foreach (KeyValuePair<ICoreObject, ICoreObject> pair in aliases[head])
                    {
                        current.Add(pair.Key);
                    }
                }
                for (int i = 1; i < hops.Length; i++)
                {
                    current = Follow(current, hops[i].Trim());
                }
                List<KeyValuePair<ICoreObject, ICoreObject>> found = new List<KeyValuePair<ICoreObject, ICoreObject>>();
                foreach (ICoreObject obj in current)
                {
                    found.Add(new KeyValuePair<ICoreObject, ICoreObject>(obj, obj));
                }
                aliases[alias] = found;
                order.Add(alias);
            }
            List<ICoreObject> result = new List<ICoreObject>();
            if (!aliases.ContainsKey(selectedAlias))
            {
                return result;
            }
            string[] conditions = where < 0 ? new string[0] : text.Substring(where + 7).Split(new[] { " AND " }, StringSplitOptions.None);
            foreach (KeyValuePair<ICoreObject, ICoreObject> pair in aliases[selectedAlias])
            {
                bool ok = true;
                foreach (string condition in conditions)
                {
                    string[] sides = condition.Split(new[] { '=' }, 2);
                    string left = sides[0].Trim();
                    string alias = left.Substring(0, left.IndexOf('.'));
                    string attribute = left.Substring(left.LastIndexOf('.') + 1);
                    string value = sides[1].Trim();
                    if (alias == selectedAlias)
                    {
                        ok &= Matches(pair.Key, attribute, value);
                    }
                    else if (aliases.ContainsKey(alias))
                    {
                        bool any = false;
                        foreach (KeyValuePair<ICoreObject, ICoreObject> other in aliases[alias])
                        {
                            any |= Matches(other.Key, attribute, value) && IsLinked(pair.Key, other.Key);
                        }
                        ok &= any;
                    }
                }
                if (ok && !result.Contains(pair.Key))
                {
                    result.Add(pair.Key);
                }
            }
            return result;
        }

        private static bool IsLinked(ICoreObject a, ICoreObject b)
        {
            CoreObject core = a as CoreObject;
            if (core == null)
            {
                return false;
            }
            foreach (KeyValuePair<string, List<ICoreObject>> relation in core.Relations)
            {
                if (relation.Value.Contains(b))
                {
                    return true;
                }
            }
            return a.Children.Contains(b) || b.Children.Contains(a);
        }

        private static List<ICoreObject> Follow(List<ICoreObject> from, string hop)
        {
            string typeName = null;
            int lt = hop.IndexOf('<');
            if (lt >= 0)
            {
                typeName = hop.Substring(lt + 1, hop.IndexOf('>') - lt - 1);
                hop = hop.Substring(0, lt);
            }
            List<ICoreObject> result = new List<ICoreObject>();
            foreach (ICoreObject obj in from)
            {
                foreach (ICoreObject target in Targets(obj, hop))
                {
                    if ((typeName == null || target.IsTypeOf(typeName)) && !result.Contains(target))
                    {
                        result.Add(target);
                    }
                }
            }
            return result;
        }

        private static IEnumerable<ICoreObject> Targets(ICoreObject obj, string relation)
        {
            if (relation.EndsWith("_Inverse", StringComparison.Ordinal))
            {
                string forward = relation.Substring(0, relation.Length - "_Inverse".Length);
                string shortName = forward.Substring(forward.LastIndexOf('_') + 1);
                foreach (ICoreObject other in obj.Store.AllObjects())
                {
                    if (other.GetRelation(forward).Contains(obj) || other.GetRelation(shortName).Contains(obj))
                    {
                        yield return other;
                    }
                }
                yield break;
            }
            foreach (object target in obj.GetLinkedObjects(relation))
            {
                yield return (ICoreObject)target;
            }
        }

        private static bool Matches(ICoreObject obj, string attribute, string value)
        {
            if (attribute == "IsDeleting")
            {
                return string.Equals(value, (obj.IsDeleted || obj.IsDeleting).ToString(), StringComparison.OrdinalIgnoreCase);
            }
            if (value.StartsWith("ObjectId('", StringComparison.Ordinal))
            {
                string id = value.Substring("ObjectId('".Length, value.Length - "ObjectId('".Length - 2);
                ICoreObject target = obj.GetLinkedObject(attribute);
                return string.IsNullOrEmpty(id) ? target == null : target != null && target.Id.Value == id;
            }
            object stored = obj.GetAttributeValue(attribute);
            if (stored is bool || value == "true" || value == "false")
            {
                return string.Equals(value, Convert.ToString(CoreTypes.Convert(stored, typeof(bool)), CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            return string.Equals(Convert.ToString(stored, CultureInfo.InvariantCulture), value.Trim('\''), StringComparison.Ordinal);
        }
    }

    public partial interface ICoreObjectCollection : ICoreLinkCollection
    {
        int Add(ICoreObject obj);
        int IndexOf(ICoreObject obj);
        void RemoveAt(int index);
        ICoreObjectCollection GetFilteredCollection(FilterCondition condition, CollectionFlag flags);
    }

    public partial class CoreObjectCollection : ICoreObjectCollectionEvents, ICoreObjectCollectionDelayedEvents, IFixedIndexCollection
    {
        public int Add(ICoreObject obj)
        {
            m_Items.Add(obj);
            return m_Items.Count - 1;
        }

        public int IndexOf(ICoreObject obj)
        {
            return m_Items.IndexOf(obj);
        }

        public IRelationInfo RelationInfo { get { return new RelationInfo(string.Empty); } }

        /// <summary>The objects for which the condition holds.</summary>
        public ICoreObjectCollection GetFilteredCollection(FilterCondition condition, CollectionFlag flags)
        {
            List<ICoreObject> result = new List<ICoreObject>();
            foreach (ICoreObject obj in m_Items)
            {
                if (condition.Evaluate(obj))
                {
                    result.Add(obj);
                }
            }
            return new CoreObjectCollection(result);
        }

        /// <summary>Drops empty places; gives the old index of each object now in the collection.</summary>
        public int[] Reorganize()
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i] != null)
                {
                    indexes.Add(i);
                }
            }
            m_Items.RemoveAll(item => item == null);
            return indexes.ToArray();
        }

        public event EventHandler<Siemens.Welrator.Hmi.Utah.Common.Base.CoreObjectCollectionChangedEventArgs> CollectionChangedEvent;
        public event EventHandler<Siemens.Welrator.Hmi.Utah.Common.Base.RecordEventArgs> DelayedCollectionChangedEvent;

        internal void RaiseCollectionChanged()
        {
            if (CollectionChangedEvent != null)
            {
                CollectionChangedEvent(this, new Siemens.Welrator.Hmi.Utah.Common.Base.CoreObjectCollectionChangedEventArgs());
            }
            if (DelayedCollectionChangedEvent != null)
            {
                DelayedCollectionChangedEvent(this, new Siemens.Welrator.Hmi.Utah.Common.Base.RecordEventArgs());
            }
        }
    }

    /// <summary>The change events of a collection of core objects.</summary>
    public partial interface ICoreObjectCollectionEvents
    {
        event EventHandler<Siemens.Welrator.Hmi.Utah.Common.Base.CoreObjectCollectionChangedEventArgs> CollectionChangedEvent;
    }

    public partial interface ICoreObjectCollectionDelayedEvents
    {
        event EventHandler<Siemens.Welrator.Hmi.Utah.Common.Base.RecordEventArgs> DelayedCollectionChangedEvent;
    }

    public partial interface ICoreObjectCollectionContainer
    {
        IList<ICoreObjectCollection> ContainedCollections { get; }
        void Add(ICoreObjectCollection collection);
        void Remove(ICoreObjectCollection collection);
    }

    /// <summary>Several collections seen as one: the objects of all of them.</summary>
    public partial class CoreObjectCollectionContainer : CoreObjectCollection, ICoreObjectCollectionContainer
    {
        private readonly List<ICoreObjectCollection> m_Collections = new List<ICoreObjectCollection>();

        public IList<ICoreObjectCollection> ContainedCollections { get { return m_Collections; } }

        public void Add(ICoreObjectCollection collection)
        {
            m_Collections.Add(collection);
            foreach (object obj in collection)
            {
                Add((ICoreObject)obj);
            }
            RaiseCollectionChanged();
        }

        public void Remove(ICoreObjectCollection collection)
        {
            m_Collections.Remove(collection);
            foreach (object obj in collection)
            {
                Remove(obj);
            }
            RaiseCollectionChanged();
        }
    }

    public partial interface ICreateParams
    {
        /// <summary>Initial attribute values by attribute set (a type or its name): each value is a dictionary of attribute name to value.</summary>
        IDictionary Initializer { get; set; }

        /// <summary>Data for the business object's initialization (handed on to IInitializeParams.CustomInitializer).</summary>
        object CustomInitializer { get; set; }
    }

    public partial class CreateParams
    {
        public IDictionary Initializer { get; set; }
        public object CustomInitializer { get; set; }
    }

    public partial interface IInitializeParams
    {
        object CustomInitializer { get; }
        IDictionary<string, object> FlatInitializer { get; }
    }

    /// <summary>The values a new object is initialized with.</summary>
    public partial class InitializeParams : IInitializeParams
    {
        public InitializeParams(object customInitializer, IDictionary<string, object> flatInitializer)
        {
            CustomInitializer = customInitializer;
            FlatInitializer = flatInitializer ?? new Dictionary<string, object>();
            Parameters = customInitializer as IDictionary ?? new Hashtable();
        }

        public IDictionary Parameters { get; private set; }
        public object CustomInitializer { get; private set; }
        public IDictionary<string, object> FlatInitializer { get; private set; }
    }

    public partial interface IGenericAttributeSet
    {
        int AttributeCount { get; }
        object GetAttribute(int index);
        IGenericAttributeSetEnumerator GetEnumerator();
        ICollection Names { get; }
        ICollection Values { get; }
        void SetAttribute(int index, object value);
        void SetAttribute(string name, object value);
    }

    public partial class CoreObject
    {
        int IGenericAttributeSet.AttributeCount { get { return m_Attributes.Count; } }

        object IGenericAttributeSet.GetAttribute(int index)
        {
            return new List<object>(m_Attributes.Values)[index];
        }

        IGenericAttributeSetEnumerator IGenericAttributeSet.GetEnumerator()
        {
            return new AttributeEnumerator(m_Attributes);
        }

        ICollection IGenericAttributeSet.Names { get { return new List<string>(m_Attributes.Keys); } }
        ICollection IGenericAttributeSet.Values { get { return new List<object>(m_Attributes.Values); } }

        void IGenericAttributeSet.SetAttribute(int index, object value)
        {
            SetAttributeValue(new List<string>(m_Attributes.Keys)[index], value);
        }

        void IGenericAttributeSet.SetAttribute(string name, object value)
        {
            SetAttributeValue(name, value);
        }

        private sealed class AttributeEnumerator : IGenericAttributeSetEnumerator
        {
            private readonly IEnumerator m_Inner;

            public AttributeEnumerator(IDictionary<string, object> attributes)
            {
                m_Inner = new List<KeyValuePair<string, object>>(attributes).GetEnumerator();
            }

            public object Current { get { return m_Inner.Current; } }
            public bool MoveNext() { return m_Inner.MoveNext(); }
            public void Reset() { m_Inner.Reset(); }
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    using System;
    using Siemens.Automation.ObjectFrame.Meta;

    public delegate void CoreObjectEventHandler(object sender, CoreObjectEventArgs e);

    public partial class ObjectChangedEventArgs
    {
        public ObjectChangedEventArgs(ICoreObject obj, AttributeSetId attributeSet, string attribute, object oldValue)
            : this(obj, (IAttributeSetInfo)null, attribute, oldValue)
        {
        }
    }

    /// <summary>A link of a relation was created.</summary>
    public partial class LinkCreatedEventArgs : CoreObjectEventArgs
    {
        public LinkCreatedEventArgs(ICoreObject obj, IRelationInfo relation)
            : base(obj)
        {
            Relation = relation;
        }

        public IRelationInfo Relation { get; private set; }
    }

    /// <summary>A link of a relation was deleted.</summary>
    public partial class LinkDeletedEventArgs : CoreObjectEventArgs
    {
        public LinkDeletedEventArgs(ICoreObject obj, IRelationInfo relation)
            : base(obj)
        {
            Relation = relation;
        }

        public IRelationInfo Relation { get; private set; }
    }
}

namespace Siemens.Automation.ObjectFrame.Meta
{
    using System.Collections.Generic;

    /// <summary>The number of an attribute set in the type's meta data.</summary>
    public enum AttributeSetId
    {
        None = 0
    }

    public partial interface IAttributeSetInfo
    {
        IDictionary<string, IAttributeInfo> Attributes { get; }
    }

    internal partial class AttributeSetInfo
    {
        private readonly Dictionary<string, IAttributeInfo> m_Attributes = new Dictionary<string, IAttributeInfo>();

        /// <summary>The attributes of the set by name (each name is answered: the attributes are generic).</summary>
        public IDictionary<string, IAttributeInfo> Attributes
        {
            get { return new AttributeLookup(m_Attributes); }
        }

        private sealed class AttributeLookup : Dictionary<string, IAttributeInfo>, IDictionary<string, IAttributeInfo>
        {
            private readonly Dictionary<string, IAttributeInfo> m_Known;

            public AttributeLookup(Dictionary<string, IAttributeInfo> known)
                : base(known)
            {
                m_Known = known;
            }

            IAttributeInfo IDictionary<string, IAttributeInfo>.this[string key]
            {
                get
                {
                    IAttributeInfo info;
                    if (!m_Known.TryGetValue(key, out info))
                    {
                        info = new AttributeInfo(key);
                        m_Known[key] = info;
                    }
                    return info;
                }
                set { m_Known[key] = value; }
            }
        }
    }

    internal sealed class AttributeInfo : IAttributeInfo
    {
        public AttributeInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace Siemens.Automation.ObjectFrame.Filter
{
    using System;
    using System.Globalization;

    /// <summary>An expression of a filter over core objects.</summary>
    public abstract partial class FilterExpression
    {
        public abstract object Evaluate(ICoreObject obj);
    }

    public partial class EqualExpression : FilterExpression
    {
        private readonly FilterExpression m_Left;
        private readonly FilterExpression m_Right;

        public EqualExpression(FilterExpression left, FilterExpression right)
        {
            m_Left = left;
            m_Right = right;
        }

        public override object Evaluate(ICoreObject obj)
        {
            object left = m_Left.Evaluate(obj);
            object right = m_Right.Evaluate(obj);
            return string.Equals(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>An attribute of the object (by its attribute set and name).</summary>
    public partial class AttributeReferenceExpression : FilterExpression
    {
        private readonly string m_Attribute;

        public AttributeReferenceExpression(ICoreContext context, Type attributeSet, string attribute)
        {
            m_Attribute = attribute;
        }

        public override object Evaluate(ICoreObject obj)
        {
            if (m_Attribute == "IsDeleting")
            {
                return obj.IsDeleted || obj.IsDeleting;
            }
            return obj.GetAttributeValue(m_Attribute);
        }
    }

    public partial class ConstantExpression : FilterExpression
    {
        private readonly object m_Value;

        public ConstantExpression(object value)
        {
            m_Value = value;
        }

        public override object Evaluate(ICoreObject obj)
        {
            return m_Value;
        }
    }

    /// <summary>A condition: the expression is true for the object.</summary>
    public partial class FilterCondition
    {
        private readonly FilterExpression m_Expression;

        public FilterCondition(ICoreContext context, FilterExpression expression)
        {
            m_Expression = expression;
        }

        public bool Evaluate(ICoreObject obj)
        {
            return true.Equals(m_Expression.Evaluate(obj));
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Runtime
{
    public partial interface ICorePersistence
    {
        ICoreObjectCollection CreateCoreObjectCollection();
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>A business object of a core object (created by a business-logic factory).</summary>
    public partial interface IBusinessLogicObject
    {
        ICoreObject CoreObject { get; }
    }

    /// <summary>Creates the business object of a core object.</summary>
    public partial interface IBusinessLogicFactory
    {
        IBusinessLogicObject CreateBusinessLogic(ICoreObject coreObject);
    }

    /// <summary>Gives the business object of a core object by the name of its factory.</summary>
    public partial interface IBusinessLogicConnector
    {
        IBusinessLogicObject GetBusinessLogic(string factoryName);
    }

    public partial class CoreObject : IBusinessLogicConnector
    {
        private readonly Dictionary<string, IBusinessLogicObject> m_BusinessLogic = new Dictionary<string, IBusinessLogicObject>();

        /// <summary>The business object the factory of that class name (in the loaded assemblies) creates for this object; created once.</summary>
        public IBusinessLogicObject GetBusinessLogic(string factoryName)
        {
            IBusinessLogicObject businessLogic;
            if (!m_BusinessLogic.TryGetValue(factoryName, out businessLogic))
            {
                Type factoryType = CoreTypes.Resolve(factoryName);
                IBusinessLogicFactory factory = factoryType != null ? Activator.CreateInstance(factoryType) as IBusinessLogicFactory : null;
                businessLogic = factory != null ? factory.CreateBusinessLogic(this) : null;
                m_BusinessLogic[factoryName] = businessLogic;
            }
            return businessLogic;
        }
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    /// <summary>A change of the texts of an object (the base of a text's change arguments).</summary>
    public abstract partial class TextsChangedEventArgs : CoreObjectEventArgs
    {
        protected TextsChangedEventArgs(ICoreObject obj)
            : base(obj)
        {
        }

        public abstract object OldValue { get; }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>Whether a value is unique among the objects the name service compares.</summary>
    public enum NameServiceResultType
    {
        Unique = -1,
        NotUnique = 0
    }

    /// <summary>The answer of the name service: whether the value is unique, and the value it proposes.</summary>
    public partial class NameServiceResult
    {
        public NameServiceResultType Return { get; set; }
        public object Value { get; set; }
    }

    public partial interface ICoreObject
    {
        /// <summary>The business-object handle of this object (a handle over the core object).</summary>
        Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Handle { get; }
    }

    public partial class CoreObject
    {
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Handle
        {
            get { return new Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle(this); }
        }

        /// <summary>The objects of a relation that have the type (type name) given.</summary>
        public ICoreObjectCollection GetLinkedObjects(string relationName, Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo type, GetLinkedObjectsFlags flags)
        {
            List<ICoreObject> result = new List<ICoreObject>();
            foreach (object obj in GetLinkedObjects(relationName, flags))
            {
                if (type == null || ((ICoreObject)obj).IsTypeOf(type.FullName))
                {
                    result.Add((ICoreObject)obj);
                }
            }
            return new CoreObjectCollection(result);
        }
    }

    public partial interface ICoreObject
    {
        ICoreObjectCollection GetLinkedObjects(string relationName, Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo type, GetLinkedObjectsFlags flags);
    }
}

namespace Siemens.Automation.ObjectFrame.NameService
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame.Meta;

    /// <summary>The answer of the name service (the name service's own name of the result).</summary>
    public partial class NameServiceResult : Siemens.Automation.ObjectFrame.NameServiceResult
    {
    }

    /// <summary>Keeps attribute values unique among the objects of the same type below the same parent.</summary>
    public partial interface INameService
    {
        NameServiceResult IsUniqueValue(ICoreObject obj, string attributeId, object value, bool sameParent);
        NameServiceResult GetUniqueValueInt(ICoreObject obj, string attributeId, object value, bool sameParent, int first, int last);
        void CommitValue(ICoreObject obj, IAttributeInfo attribute, object value, object oldValue);
    }

    /// <summary>
    /// The name service over the project's objects: a value is unique when no other object of the same type (below
    /// the same parent when asked) has it in the attribute (the last part of the attribute id).
    /// </summary>
    public partial class CoreNameService : INameService
    {
        public NameServiceResult IsUniqueValue(ICoreObject obj, string attributeId, object value, bool sameParent)
        {
            bool unique = !IsUsed(obj, Attribute(attributeId), value, sameParent);
            return new NameServiceResult { Return = unique ? NameServiceResultType.Unique : NameServiceResultType.NotUnique, Value = value };
        }

        /// <summary>The first number from first to last that no other object uses (the value itself when it is free and in range).</summary>
        public NameServiceResult GetUniqueValueInt(ICoreObject obj, string attributeId, object value, bool sameParent, int first, int last)
        {
            string attribute = Attribute(attributeId);
            int wanted = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (wanted >= first && wanted <= last && !IsUsed(obj, attribute, wanted, sameParent))
            {
                return new NameServiceResult { Return = NameServiceResultType.Unique, Value = wanted };
            }
            for (int candidate = first; candidate <= last; candidate++)
            {
                if (!IsUsed(obj, attribute, candidate, sameParent))
                {
                    return new NameServiceResult { Return = NameServiceResultType.Unique, Value = candidate };
                }
            }
            return new NameServiceResult { Return = NameServiceResultType.NotUnique, Value = value };
        }

        public void CommitValue(ICoreObject obj, IAttributeInfo attribute, object value, object oldValue)
        {
            obj.SetAttributeValue(attribute.Name, value);
        }

        private static string Attribute(string attributeId)
        {
            return attributeId.Substring(attributeId.LastIndexOf('.') + 1);
        }

        private static bool IsUsed(ICoreObject obj, string attribute, object value, bool sameParent)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            IEnumerable<ICoreObject> candidates = sameParent && obj.Parent != null ? (IEnumerable<ICoreObject>)obj.Parent.Children : obj.Store.AllObjects();
            foreach (ICoreObject other in candidates)
            {
                if (!ReferenceEquals(other, obj) && other.TypeName == obj.TypeName && !other.IsDeleted
                    && Convert.ToString(attribute == "Name" ? other.Name : other.GetAttributeValue(attribute), CultureInfo.InvariantCulture) == text)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

namespace Siemens.Automation.ObjectFrame
{
    using System;

    /// <summary>How a collection of core objects is built.</summary>
    [Flags]
    public enum CollectionFlag
    {
        None = 0,
        HmiUtahData = 1
    }
}
