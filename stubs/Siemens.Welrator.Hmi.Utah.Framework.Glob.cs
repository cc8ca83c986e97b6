// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Framework): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the property view of the inspector window. A property
// control (a DLC) shows a property tree: its nodes on the left, the page of the selected node on the right.
// The standard tree's first node is "General": the page class "General" of the tree's namespace (found by
// its name), else a property grid of the selected object.
namespace Siemens.Welrator.Hmi.Utah.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

    /// <summary>The selected object(s) of the property view.</summary>
    public partial class ObjectInfo
    {
        private readonly IWorkingContext m_WorkingContext;

        public ObjectInfo(object selectedObject, object[] selectedObjects, IWorkingContext workingContext)
        {
            SelectedObject = selectedObject;
            SelectedObjects = selectedObjects ?? new object[] { selectedObject };
            m_WorkingContext = workingContext;
        }

        public object SelectedObject { get; private set; }
        public object[] SelectedObjects { get; private set; }

        /// <summary>The Utah context: the selected object's, else the working context's.</summary>
        public IContext Context
        {
            get
            {
                IHmiObject hmiObject = SelectedObject as IHmiObject;
                if (hmiObject != null && hmiObject.Context != null)
                {
                    return hmiObject.Context;
                }
                return m_WorkingContext != null ? m_WorkingContext.GetService(typeof(IContext)) as IContext : null;
            }
        }
    }

    /// <summary>A node of the property tree: its kind, id, text and the objects its page shows.</summary>
    public partial class PropertyNodeInfo
    {
        public PropertyNodeInfo(object parentInfo, int nodeType, string id, MultiLanguageString displayName, ObjectInfo objectInfo)
        {
            NodeType = nodeType;
            Id = id;
            DisplayName = displayName;
            ObjectInfo = objectInfo;
        }

        public int NodeType { get; private set; }
        public string Id { get; private set; }
        public MultiLanguageString DisplayName { get; private set; }
        public ObjectInfo ObjectInfo { get; private set; }
    }

    /// <summary>The tree of the property view's pages.</summary>
    public partial class PropertyTree : System.Windows.Forms.UserControl
    {
        /// <summary>Shows the pages of the selected object(s).</summary>
        public virtual void AssignObject(ObjectInfo objectInfo)
        {
        }
    }

    /// <summary>The standard property tree: a tree view of nodes and the page of the selected node.</summary>
    public partial class StandardPropertyTree : PropertyTree
    {
        private const int s_GeneralNodeType = 0;
        private readonly Siemens.Automation.UI.Controls.TreeView m_Tree = new Siemens.Automation.UI.Controls.TreeView();
        private readonly Panel m_Page = new Panel();
        private int m_NextNodeType = 1;
        private int m_Blocking;

        public StandardPropertyTree()
        {
            m_Tree.Dock = DockStyle.Left;
            m_Tree.Width = 160;
            m_Page.Dock = DockStyle.Fill;
            Controls.Add(m_Page);
            Controls.Add(m_Tree);
            m_Tree.AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                if (m_Blocking == 0 && e.Node != null)
                {
                    OnSelectedNodeChanged(e.Node.Tag as PropertyNodeInfo);
                }
            };
        }

        /// <summary>The tree's nodes.</summary>
        public Siemens.Automation.UI.Controls.TreeView Tree
        {
            get { return m_Tree; }
        }

        /// <summary>The page shown (null when none is shown).</summary>
        public Control CurrentPage
        {
            get { return m_Page.Controls.Count > 0 ? m_Page.Controls[0] : null; }
        }

        public override void AssignObject(ObjectInfo objectInfo)
        {
            m_Tree.Nodes.Clear();
            Siemens.Automation.UI.Controls.TreeNode root = new Siemens.Automation.UI.Controls.TreeNode(string.Empty, Siemens.Automation.UI.Controls.TreeView.NodeType.Root);
            AddTreeNodes(objectInfo, root);
            List<Siemens.Automation.UI.Controls.TreeNode> nodes = new List<Siemens.Automation.UI.Controls.TreeNode>();
            foreach (Siemens.Automation.UI.Controls.TreeNode node in root.Nodes)
            {
                nodes.Add(node);
            }
            foreach (Siemens.Automation.UI.Controls.TreeNode node in nodes)
            {
                root.Nodes.Remove(node);
                m_Tree.Nodes.Add(node);
            }
            if (m_Tree.Nodes.Count > 0)
            {
                m_Tree.SelectedNode = (Siemens.Automation.UI.Controls.TreeNode)m_Tree.Nodes[0];
                OnSelectedNodeChanged(m_Tree.Nodes[0].Tag as PropertyNodeInfo);
            }
        }

        /// <summary>Selects the node of that id (searched through the whole tree).</summary>
        public bool SelectNode(string id)
        {
            System.Windows.Forms.TreeNode[] found = ((System.Windows.Forms.TreeView)m_Tree).Nodes.Find(id, true);
            if (found.Length == 0)
            {
                return false;
            }
            m_Tree.SelectedNode = (Siemens.Automation.UI.Controls.TreeNode)found[0];
            OnSelectedNodeChanged(found[0].Tag as PropertyNodeInfo);
            return true;
        }

        protected int GetFreeNodeTypeID()
        {
            return m_NextNodeType++;
        }

        protected void IncreaseSelectionNotificationBlocking()
        {
            m_Blocking++;
        }

        protected void DecreaseSelectionNotificationBlocking()
        {
            m_Blocking--;
        }

        /// <summary>Adds the nodes of the selected object: the "General" node.</summary>
        protected virtual void AddTreeNodes(ObjectInfo assignedObject, Siemens.Automation.UI.Controls.TreeNode parentNode)
        {
            AddNode(new PropertyNodeInfo(null, s_GeneralNodeType, "General", new MultiLanguageString("General"), assignedObject), parentNode);
        }

        protected Siemens.Automation.UI.Controls.TreeNode AddNode(PropertyNodeInfo nodeInfo, Siemens.Automation.UI.Controls.TreeNode parentNode)
        {
            Siemens.Automation.UI.Controls.TreeNode node = new Siemens.Automation.UI.Controls.TreeNode(nodeInfo.DisplayName, Siemens.Automation.UI.Controls.TreeView.NodeType.Node);
            node.Name = nodeInfo.Id;
            node.Tag = nodeInfo;
            parentNode.Nodes.Add(node);
            return node;
        }

        protected Siemens.Automation.UI.Controls.TreeNode AddFolderNode(PropertyNodeInfo nodeInfo, Siemens.Automation.UI.Controls.TreeNode parentNode)
        {
            Siemens.Automation.UI.Controls.TreeNode node = new Siemens.Automation.UI.Controls.TreeNode(nodeInfo.DisplayName, Siemens.Automation.UI.Controls.TreeView.NodeType.Root);
            node.Name = nodeInfo.Id;
            node.Tag = nodeInfo;
            parentNode.Nodes.Add(node);
            return node;
        }

        /// <summary>Shows the page of the node: for the "General" node, the tree namespace's General page or a property grid.</summary>
        protected virtual void OnSelectedNodeChanged(PropertyNodeInfo selectedNodeInfo)
        {
            if (selectedNodeInfo == null || selectedNodeInfo.ObjectInfo == null)
            {
                return;
            }
            Type generalPage = GetType().Assembly.GetType(GetType().Namespace + ".General", false);
            TemplateUIEditorHost host = generalPage != null ? Activator.CreateInstance(generalPage) as TemplateUIEditorHost : null;
            if (host != null)
            {
                host.SnapinContext = selectedNodeInfo.ObjectInfo.Context;
                host.SetSelection(selectedNodeInfo.ObjectInfo.SelectedObject, selectedNodeInfo.ObjectInfo.SelectedObjects);
                ShowPropertyPage(host);
                return;
            }
            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = selectedNodeInfo.ObjectInfo.SelectedObject;
            ShowPropertyPage(grid);
        }

        protected void ShowPropertyPage(Control page)
        {
            foreach (Control old in new List<Control>(EnumerateControls(m_Page.Controls)))
            {
                m_Page.Controls.Remove(old);
                old.Dispose();
            }
            page.Dock = DockStyle.Fill;
            m_Page.Controls.Add(page);
        }

        private static IEnumerable<Control> EnumerateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                yield return control;
            }
        }
    }

    /// <summary>
    /// The property view as a DLC (its derived class implements IDlc with these members): it creates its
    /// property tree and shows the selection in it.
    /// </summary>
    public partial class PropertyControl : System.Windows.Forms.UserControl
    {
        private PropertyTree m_Tree;

        public IWorkingContext WorkingContext { get; private set; }

        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Ok; }
        }

        public PropertyTree Tree
        {
            get
            {
                if (m_Tree == null)
                {
                    m_Tree = CreatePropertyTree();
                    m_Tree.Dock = DockStyle.Fill;
                    Controls.Add(m_Tree);
                }
                return m_Tree;
            }
        }

        public virtual PropertyTree CreatePropertyTree()
        {
            return new StandardPropertyTree();
        }

        /// <summary>Shows the selected object(s).</summary>
        public void SetSelection(object selectedObject, object[] selectedObjects)
        {
            Tree.AssignObject(new ObjectInfo(selectedObject, selectedObjects, WorkingContext));
        }

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            return Activator.CreateInstance(GetType()) as IDlc;
        }

        public void Detach()
        {
            WorkingContext = null;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }
    }
}
