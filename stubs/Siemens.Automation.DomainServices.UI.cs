// Stand-in for the engineering platform's online compare tree (Siemens.Automation.DomainServices.UI): not part of this product.
// The device is a stand-in too: its content (as read online) is a project file. The tree pairs an object
// of the open project (left, offline) with the device's object of the same name (right, online), and
// their children by name. A pair is Same when its attributes and all children are the same, else
// EqualAndUnEqual; an object of one side only is LeftOnly or RightOnly. Each node has a compare action
// (its possible actions depend on the status); Sync lists the nodes whose action changes the device.
namespace Siemens.Automation.DomainServices.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;

    public sealed partial class CompareTree : StandInDlc, ICompareTree, ICommandTarget, IWorkingContextProvider
    {
        private ICoreObject m_Online;
        private CompareNode m_Root;
        private readonly List<string> m_Synchronized = new List<string>();

        /// <summary>The lines of the last synchronization ("action name").</summary>
        public IList<string> Synchronized { get { return m_Synchronized; } }

        public void Initialize(IBrowsable firstComparedObject)
        {
            m_Online = firstComparedObject as ICoreObject;
        }

        /// <summary>The compare tree of an object: the online object with its offline namesake, or an offline object with the online object.</summary>
        public IBrowsable CreateProxyTree(IBrowsable rootObject)
        {
            ICoreObject obj = rootObject as ICoreObject;
            if (obj == null || m_Online == null)
            {
                return null;
            }
            if (obj == m_Online)
            {
                m_Root = new CompareNode(this, FindOffline(m_Online.Name), m_Online);
            }
            else
            {
                m_Root = new CompareNode(this, obj, obj.Name == m_Online.Name ? m_Online : null);
            }
            return m_Root;
        }

        public bool Release(bool refresh)
        {
            m_Root = null;
            return true;
        }

        public void RescanTree(IBrowsable browsable)
        {
            CompareNode node = browsable as CompareNode;
            if (node != null)
            {
                node.Rescan();
            }
        }

        public bool FireSyncCommand()
        {
            m_Synchronized.Clear();
            if (m_Root != null)
            {
                Synchronize(m_Root);
            }
            return true;
        }

        private void Synchronize(CompareNode node)
        {
            string action = node.Action.ToString();
            if (action != "NoAction" && action != "RetainOnline" && action != "None")
            {
                string line = action + " " + node.Name;
                m_Synchronized.Add(line);
                Console.WriteLine("sync: " + line);
            }
            foreach (CompareNode child in node.Children)
            {
                Synchronize(child);
            }
        }

        private ICoreObject FindOffline(string name)
        {
            ProjectManager projects = WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as ProjectManager;
            ProjectStore project = projects == null ? null : projects.CurrentProject as ProjectStore;
            if (project != null)
            {
                foreach (ICoreObject obj in project.AllObjects())
                {
                    if (obj.Name == name)
                    {
                        return obj;
                    }
                }
            }
            return null;
        }

        /// <summary>A value of an enum of the compare service, by name.</summary>
        internal static object CompareServiceValue(string enumName, string valueName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType("Siemens.Automation.CompareService." + enumName, false);
                if (type != null)
                {
                    return Enum.Parse(type, valueName);
                }
            }
            return valueName;
        }

        #region ICommandTarget: the detailed comparison of the selected objects

        public CommandResult Execute(ICommand command)
        {
            foreach (object obj in command.CommandObjects ?? new List<object>())
            {
                CompareNode node = obj as CompareNode;
                if (node != null)
                {
                    Console.WriteLine("detailed compare of " + node.Name + ":");
                    foreach (string line in node.Details())
                    {
                        Console.WriteLine("  " + line);
                    }
                }
            }
            return new CommandResult(CommandReturnCodes.Responsible);
        }

        public bool IsResponsible(ICommand command)
        {
            return command.CommandID == "CompareService.FireDetailed";
        }

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            return false;
        }

        public string CreateMacro(ICommand command)
        {
            return null;
        }

        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotUndoable;
        }

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString("Detailed comparison");
        }

        #endregion
    }

    /// <summary>A pair of compared objects (either side may be missing).</summary>
    public sealed partial class CompareNode : IBrowsable, IBrowsableTypeInfo, IServiceProvider, IProvideCompareObjects, IPropertyContainer
    {
        private readonly CompareTree m_Tree;
        private readonly ICoreObject m_Left;
        private readonly ICoreObject m_Right;
        private List<CompareNode> m_Children;
        private string m_Status;
        private object m_Action;

        internal CompareNode(CompareTree tree, ICoreObject left, ICoreObject right)
        {
            m_Tree = tree;
            m_Left = left;
            m_Right = right;
        }

        public IBrowsable Left { get { return m_Left as IBrowsable; } }
        public IBrowsable Right { get { return m_Right as IBrowsable; } }
        public string Name { get { return (m_Left ?? m_Right).Name; } }

        /// <summary>Same, EqualAndUnEqual, LeftOnly or RightOnly.</summary>
        public string Status
        {
            get
            {
                if (m_Status == null)
                {
                    m_Status = m_Right == null ? "LeftOnly" : m_Left == null ? "RightOnly" : "Same";
                    if (m_Status == "Same" && (Details().Exists(delegate(string line) { return line.StartsWith("*", StringComparison.Ordinal); })
                        || Children.Exists(delegate(CompareNode child) { return child.Status != "Same"; })))
                    {
                        m_Status = "EqualAndUnEqual";
                    }
                }
                return m_Status;
            }
        }

        /// <summary>The actions the status allows; the first is the default.</summary>
        public string[] PossibleActions
        {
            get
            {
                switch (Status)
                {
                    case "Same": return new string[] { "NoAction" };
                    case "LeftOnly": return new string[] { "NoAction", "UseOffline" };
                    case "RightOnly": return new string[] { "RetainOnline", "RemoveOnline" };
                    default: return new string[] { "RetainOnline", "UseOffline" };
                }
            }
        }

        public object Action
        {
            get { return m_Action ?? CompareTree.CompareServiceValue("ActionFlag", PossibleActions[0]); }
            set { m_Action = value; }
        }

        public List<CompareNode> Children
        {
            get
            {
                if (m_Children == null)
                {
                    m_Children = new List<CompareNode>();
                    List<ICoreObject> rights = m_Right == null ? new List<ICoreObject>() : new List<ICoreObject>(m_Right.Children);
                    foreach (ICoreObject left in m_Left == null ? new List<ICoreObject>() : m_Left.Children)
                    {
                        ICoreObject right = rights.Find(delegate(ICoreObject candidate) { return candidate.Name == left.Name; });
                        rights.Remove(right);
                        m_Children.Add(new CompareNode(m_Tree, left, right));
                    }
                    foreach (ICoreObject right in rights)
                    {
                        m_Children.Add(new CompareNode(m_Tree, null, right));
                    }
                }
                return m_Children;
            }
        }

        /// <summary>The attributes of both sides ("name: left | right"), a difference marked "*".</summary>
        public List<string> Details()
        {
            List<string> names = new List<string>();
            foreach (ICoreObject side in new ICoreObject[] { m_Left, m_Right })
            {
                CoreObject obj = side as CoreObject;
                if (obj != null)
                {
                    foreach (string name in obj.AttributeNames)
                    {
                        if (!names.Contains(name))
                        {
                            names.Add(name);
                        }
                    }
                }
            }
            List<string> lines = new List<string>();
            foreach (string name in names)
            {
                string left = m_Left == null ? "-" : Convert.ToString(m_Left.GetAttributeValue(name), CultureInfo.InvariantCulture);
                string right = m_Right == null ? "-" : Convert.ToString(m_Right.GetAttributeValue(name), CultureInfo.InvariantCulture);
                lines.Add((left == right ? " " : "*") + name + ": " + left + " | " + right);
            }
            return lines;
        }

        internal void Rescan()
        {
            m_Children = null;
            m_Status = null;
        }

        public IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            BrowsableCollection children = new BrowsableCollection(collectionBehavior);
            foreach (CompareNode child in Children)
            {
                children.Add(child);
            }
            children.ApplyFilter(filter);
            return children;
        }

        public bool IsLink { get { return false; } }
        public bool SupportsMultiRelationQuery { get { return false; } }
        public string TypeName { get { return (m_Left ?? m_Right).TypeName; } }

        public IBrowsableTypeInfo GetBrowsableType() { return this; }
        public IBrowsableTypeInfo[] GetBaseTypes() { return new IBrowsableTypeInfo[0]; }
        public ImageResource GetIcon() { return null; }
        public MultiLanguageString GetLocalizedAttributeName(string attributeName) { return new MultiLanguageString(attributeName); }
        public MultiLanguageString GetLocalizedTypeName(bool plural) { return new MultiLanguageString(TypeName); }
        public string GetNameOfNameAttribute() { return CoreObject.NameAttribute; }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return this;
            }
            if (serviceType == typeof(IWorkingContextProvider))
            {
                return m_Tree;
            }
            return null;
        }

        public IList<string> Properties
        {
            get { return new List<string>(new string[] { CoreObject.NameAttribute, "StatusEnumValue", "CompareAction" }); }
        }

        public IPropertyAdapter this[string name]
        {
            get { return Properties.Contains(name) ? new CompareNodeProperty(this, name) : null; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A property of a compare node: its name, status or compare action.</summary>
    internal sealed class CompareNodeProperty : IPropertyAdapter
    {
        private readonly CompareNode m_Node;
        private readonly string m_Name;

        public CompareNodeProperty(CompareNode node, string name)
        {
            m_Node = node;
            m_Name = name;
        }

        public string PropertyName { get { return m_Name; } }
        public object PropertyOwner { get { return m_Node; } }
        public bool ReadOnly { get { return m_Name != "CompareAction"; } }
        public bool Browsable { get { return true; } }
        public bool Enable { get { return true; } }
        public object TypeEditor { get { return null; } }

        public TypeConverter TypeConverter
        {
            get { return m_Name == "CompareAction" ? new ActionConverter(m_Node) : null; }
        }

        public object PropertyValue
        {
            get
            {
                switch (m_Name)
                {
                    case "StatusEnumValue": return CompareTree.CompareServiceValue("StatusEnum", m_Node.Status);
                    case "CompareAction": return m_Node.Action;
                    default: return m_Node.Name;
                }
            }
            set
            {
                SetValueWithoutCommand(value);
            }
        }

        public void SetValueWithoutCommand(object value)
        {
            if (m_Name == "CompareAction")
            {
                m_Node.Action = value;
            }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add { }
            remove { }
        }

        /// <summary>The possible compare actions of the node.</summary>
        private sealed class ActionConverter : TypeConverter
        {
            private readonly CompareNode m_Node;

            public ActionConverter(CompareNode node)
            {
                m_Node = node;
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(Array.ConvertAll(m_Node.PossibleActions, delegate(string action) { return CompareTree.CompareServiceValue("ActionFlag", action); }));
            }
        }
    }
}
