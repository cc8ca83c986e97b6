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
        IgnoreObjectState = 128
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
        object GetAttributeSet(Type attributeSetType);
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

        public IObjectTypeInfo GetObjectType()
        {
            return new ObjectTypeInfo(TypeName);
        }

        public ICoreObject GetParent()
        {
            return Parent;
        }

        /// <summary>An attribute set: an object of the given interface whose properties read and write this object's attributes.</summary>
        public object GetAttributeSet(Type attributeSetType)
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
            return set;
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
                result.AddRange(GetRelation(relationName));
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
        }

        public void RemoveLink(string relationName, ICoreObject target)
        {
            GetRelation(relationName).Remove(target);
            OnChanged(relationName);
        }

        public void Delete()
        {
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
    internal sealed class AttributeSetProxy : RealProxy
    {
        private readonly CoreObject m_Owner;

        private AttributeSetProxy(CoreObject owner, Type attributeSetType)
            : base(attributeSetType)
        {
            m_Owner = owner;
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

    public partial class CoreObject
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

        public string this[CultureInfo culture]
        {
            get { return (GetAttributeValue(culture.Name) ?? GetAttributeValue("Text")) as string ?? string.Empty; }
            set { SetAttributeValue(culture.Name, value); }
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
    public partial class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(ICoreObject obj, IAttributeSetInfo attributeSet, string attribute, object oldValue)
        {
            Object = obj;
            AttributeSet = attributeSet;
            Attribute = attribute;
            OldValue = oldValue;
        }

        public ICoreObject Object { get; private set; }
        public IAttributeSetInfo AttributeSet { get; private set; }
        public string Attribute { get; private set; }
        public string PropertyName { get { return Attribute; } }
        public object OldValue { get; private set; }
        public bool CreatedDuringUndo { get; set; }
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
        DateTime ModifiedTime { get; }
    }

    /// <summary>Holds collections of core objects that a query gave.</summary>
    public partial interface ICoreObjectCollectionContainer : IDisposable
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
    }
}
