// Stand-in for the engineering platform's object store (Siemens.Automation.ObjectFrame): not part of this product.
// A project file (XML) holds core objects: type, name, attributes, relations and children.
// The objects live in memory; a change of an attribute or relation raises the object-changed events.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml.Linq;

    /// <summary>The identity of a core object in its project.</summary>
    public partial struct ObjectId : IEquatable<ObjectId>
    {
        public static readonly ObjectId Empty = new ObjectId();

        public ObjectId(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public bool IsEmpty { get { return string.IsNullOrEmpty(Value); } }

        public static bool TryParse(string text, out ObjectId id)
        {
            id = string.IsNullOrEmpty(text) ? Empty : new ObjectId(text);
            return !id.IsEmpty;
        }

        public bool Equals(ObjectId other) { return string.Equals(Value ?? string.Empty, other.Value ?? string.Empty); }
        public override bool Equals(object obj) { return obj is ObjectId && Equals((ObjectId)obj); }
        public override int GetHashCode() { return (Value ?? string.Empty).GetHashCode(); }
        public static bool operator ==(ObjectId a, ObjectId b) { return a.Equals(b); }
        public static bool operator !=(ObjectId a, ObjectId b) { return !a.Equals(b); }
        public override string ToString() { return Value ?? string.Empty; }
    }

    public class CoreObjectChangedEventArgs : EventArgs
    {
        public CoreObjectChangedEventArgs(ICoreObject obj, string memberName)
        {
            Object = obj;
            MemberName = memberName;
        }

        public ICoreObject Object { get; private set; }
        public string MemberName { get; private set; }
    }

    /// <summary>An object of the project's object store.</summary>
    public partial interface ICoreObject
    {
        ObjectId Id { get; }
        string TypeName { get; }
        string Name { get; set; }
        ICoreObject Parent { get; }
        IList<ICoreObject> Children { get; }
        ProjectStore Store { get; }
        bool IsDeleted { get; }
        object GetAttributeValue(string name);
        void SetAttributeValue(string name, object value);
        IList<ICoreObject> GetRelation(string name);
        event EventHandler<CoreObjectChangedEventArgs> Changed;
    }

    /// <summary>A core object held in memory.</summary>
    public partial class CoreObject : ICoreObject
    {
        private readonly Dictionary<string, object> m_Attributes = new Dictionary<string, object>(StringComparer.Ordinal);
        private readonly Dictionary<string, List<ICoreObject>> m_Relations = new Dictionary<string, List<ICoreObject>>(StringComparer.Ordinal);
        private readonly List<ICoreObject> m_Children = new List<ICoreObject>();
        private string m_Name;

        public CoreObject(ProjectStore store, ObjectId id, string typeName, string name, ICoreObject parent)
        {
            Store = store;
            Id = id;
            TypeName = typeName;
            m_Name = name;
            Parent = parent;
        }

        public ObjectId Id { get; private set; }
        public string TypeName { get; private set; }
        public ICoreObject Parent { get; internal set; }
        public IList<ICoreObject> Children { get { return m_Children; } }
        public ProjectStore Store { get; private set; }
        public bool IsDeleted { get; internal set; }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; OnChanged("Name"); }
        }

        public event EventHandler<CoreObjectChangedEventArgs> Changed;

        public object GetAttributeValue(string name)
        {
            object value;
            return m_Attributes.TryGetValue(name, out value) ? value : null;
        }

        public void SetAttributeValue(string name, object value)
        {
            m_Attributes[name] = value;
            OnChanged(name);
        }

        public IEnumerable<string> AttributeNames { get { return m_Attributes.Keys; } }

        public IList<ICoreObject> GetRelation(string name)
        {
            List<ICoreObject> targets;
            if (!m_Relations.TryGetValue(name, out targets))
            {
                targets = new List<ICoreObject>();
                m_Relations[name] = targets;
            }
            return targets;
        }

        internal void OnChanged(string memberName)
        {
            ModifiedTime = DateTime.Now;
            EventHandler<CoreObjectChangedEventArgs> handler = Changed;
            if (handler != null)
            {
                handler(this, new CoreObjectChangedEventArgs(this, memberName));
            }
            Store.RaiseObjectChanged(this, memberName);
        }

        public override string ToString()
        {
            return TypeName + " '" + m_Name + "'";
        }
    }

    /// <summary>
    /// The objects of one project file. Format:
    /// &lt;Project name="..."&gt; &lt;Object type="..." name="..." id="..."&gt;
    ///   &lt;Attribute name="..." value="..."/&gt; &lt;Relation name="..." target="id"/&gt; &lt;Object .../&gt; (children)
    /// &lt;/Object&gt; &lt;/Project&gt;
    /// </summary>
    public partial class ProjectStore
    {
        private readonly List<ICoreObject> m_Roots = new List<ICoreObject>();
        private readonly Dictionary<ObjectId, ICoreObject> m_ById = new Dictionary<ObjectId, ICoreObject>();
        private int m_NextId;

        public ProjectStore(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string FileName { get; private set; }
        public IList<ICoreObject> Roots { get { return m_Roots; } }

        /// <summary>Raised when an attribute, relation or the name of an object of this project changes.</summary>
        public event EventHandler<CoreObjectChangedEventArgs> ObjectChanged;

        public static ProjectStore Load(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            ProjectStore store = new ProjectStore((string)root.Attribute("name") ?? System.IO.Path.GetFileNameWithoutExtension(fileName));
            store.FileName = fileName;
            List<KeyValuePair<CoreObject, XElement>> relations = new List<KeyValuePair<CoreObject, XElement>>();
            foreach (XElement element in root.Elements("Object"))
            {
                store.m_Roots.Add(store.Read(element, null, relations));
            }
            foreach (KeyValuePair<CoreObject, XElement> pair in relations)
            {
                ICoreObject target = store.Find(new ObjectId((string)pair.Value.Attribute("target")));
                if (target == null)
                {
                    throw new FormatException("Relation '" + (string)pair.Value.Attribute("name") + "' of " + pair.Key + " names the unknown object '" + (string)pair.Value.Attribute("target") + "'.");
                }
                pair.Key.GetRelation((string)pair.Value.Attribute("name")).Add(target);
            }
            return store;
        }

        private CoreObject Read(XElement element, ICoreObject parent, List<KeyValuePair<CoreObject, XElement>> relations)
        {
            string id = (string)element.Attribute("id") ?? NewIdText();
            CoreObject obj = new CoreObject(this, new ObjectId(id), (string)element.Attribute("type"), (string)element.Attribute("name"), parent);
            m_ById[obj.Id] = obj;
            foreach (XElement attribute in element.Elements("Attribute"))
            {
                obj.SetAttributeValue((string)attribute.Attribute("name"), (string)attribute.Attribute("value") ?? attribute.Value);
            }
            foreach (XElement relation in element.Elements("Relation"))
            {
                relations.Add(new KeyValuePair<CoreObject, XElement>(obj, relation));
            }
            foreach (XElement child in element.Elements("Object"))
            {
                obj.Children.Add(Read(child, obj, relations));
            }
            return obj;
        }

        private string NewIdText()
        {
            return (Name + "#" + (++m_NextId).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Creates a new object in this project, below the parent (or as a root).</summary>
        public ICoreObject Create(string typeName, string name, ICoreObject parent)
        {
            CoreObject obj = new CoreObject(this, new ObjectId(NewIdText()), typeName, name, parent);
            m_ById[obj.Id] = obj;
            if (parent == null)
            {
                m_Roots.Add(obj);
            }
            else
            {
                parent.Children.Add(obj);
            }
            RaiseObjectChanged(parent ?? obj, "Children");
            return obj;
        }

        public void Delete(ICoreObject obj)
        {
            IList<ICoreObject> owner = obj.Parent == null ? m_Roots : obj.Parent.Children;
            owner.Remove(obj);
            m_ById.Remove(obj.Id);
            ((CoreObject)obj).IsDeleted = true;
            RaiseObjectChanged(obj.Parent ?? obj, "Children");
        }

        public ICoreObject Find(ObjectId id)
        {
            ICoreObject obj;
            return m_ById.TryGetValue(id, out obj) ? obj : null;
        }

        /// <summary>All objects of the project, depth first.</summary>
        public IEnumerable<ICoreObject> AllObjects()
        {
            Stack<ICoreObject> pending = new Stack<ICoreObject>();
            for (int i = m_Roots.Count - 1; i >= 0; i--)
            {
                pending.Push(m_Roots[i]);
            }
            while (pending.Count > 0)
            {
                ICoreObject obj = pending.Pop();
                yield return obj;
                for (int i = obj.Children.Count - 1; i >= 0; i--)
                {
                    pending.Push(obj.Children[i]);
                }
            }
        }

        /// <summary>The objects whose type is the given type name.</summary>
        public IEnumerable<ICoreObject> OfType(string typeName)
        {
            foreach (ICoreObject obj in AllObjects())
            {
                if (obj.TypeName == typeName)
                {
                    yield return obj;
                }
            }
        }

        internal void RaiseObjectChanged(ICoreObject obj, string memberName)
        {
            EventHandler<CoreObjectChangedEventArgs> handler = ObjectChanged;
            if (handler != null)
            {
                handler(this, new CoreObjectChangedEventArgs(obj, memberName));
            }
        }
    }
}
