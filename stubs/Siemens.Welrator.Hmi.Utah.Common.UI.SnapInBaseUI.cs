// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.SnapInBaseUI): not part of this product.
// A snap-in whose views are described by view descriptors (object type -> view class, created by name),
// and the grid view base of Utah editors: it builds its grid over the children of a base object, in the
// order the derived view's overrides set it up.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.SnapInBaseUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter;
    using Siemens.Welrator.Hmi.Utah.Common.UI.ObjectEditorFramework;

    /// <summary>A snap-in that opens the view class its descriptors name for an object type.</summary>
    public partial class SnapInBaseUI : SnapInBase
    {
        private readonly ViewDescriptor[] m_Descriptors;

        public SnapInBaseUI(ViewDescriptor[] descriptors, int priority)
        {
            m_Descriptors = descriptors ?? new ViewDescriptor[0];
            Priority = priority;
        }

        public int Priority { get; private set; }

        public IList<ViewDescriptor> Descriptors
        {
            get { return m_Descriptors; }
        }

        /// <summary>Opens the view of an object type on the objects of a manager below a parent (their folder): creates the view class by its name.</summary>
        public GridViewBase OpenView(string objectTypeName, IHmiObjects manager, HmiObjectHandle parent)
        {
            foreach (ViewDescriptor descriptor in m_Descriptors)
            {
                if (descriptor.ViewType.ObjectTypeName == objectTypeName)
                {
                    Type viewType = FindType(descriptor.ViewType.ViewTypeName);
                    GridViewBase view = viewType != null ? Activator.CreateInstance(viewType) as GridViewBase : null;
                    if (view != null)
                    {
                        view.Open(Context, manager, parent, descriptor.ViewType.ViewId);
                        ShowView(view, view.CaptionTextMultiLanguage != null ? view.CaptionTextMultiLanguage.ToString() : view.Name);
                    }
                    return view;
                }
            }
            return null;
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }

    /// <summary>The base of the grid editors of Utah objects.</summary>
    public partial class GridViewBase : System.Windows.Forms.UserControl
    {
        private LocalSelectionProvider m_LocalSelectionService;

        public IContext Context { get; private set; }
        public Grid Grid { get; set; }
        public UtahGridAdapter GridAdapter { get; set; }
        public HmiObjectHandle BaseHandle { get; private set; }
        public IHmiObjects BaseManager { get; private set; }
        public string ViewId { get; private set; }
        public bool ShowHeadline { get; set; }
        public MultiLanguageString CaptionTextMultiLanguage { get; set; }
        public SizeGripStyle SizeGripStyle { get; set; }
        public Size AutoScaleBaseSize { get; set; }

        public ResourceManager ViewResourceManager
        {
            get { return new ResourceManager(GetType()); }
        }

        public LocalSelectionProvider LocalSelectionService
        {
            get { return m_LocalSelectionService ?? (m_LocalSelectionService = CreateLocalSelectionProvider()); }
        }

        /// <summary>Opens the view on the base object: the manager of its children's type builds the grid.</summary>
        public void Open(IContext context, IHmiObject baseObject, string viewId)
        {
            Context = context;
            ViewId = viewId;
            BaseHandle = baseObject != null ? baseObject.Handle : HmiObjectHandle.Empty;
            BaseManager = baseObject != null ? baseObject.Manager : null;
            DoInitializeComponent();
            DoConnectViewData(null);
            DoGridSetup();
            DoGridPostSetup();
            HookEvents();
        }

        /// <summary>Opens the view on the objects of a manager (under the given parent).</summary>
        public void Open(IContext context, IHmiObjects manager, HmiObjectHandle parent, string viewId)
        {
            Context = context;
            ViewId = viewId;
            BaseHandle = parent ?? HmiObjectHandle.Empty;
            BaseManager = manager;
            DoInitializeComponent();
            DoConnectViewData(null);
            DoGridSetup();
            DoGridPostSetup();
            HookEvents();
        }

        protected virtual void DoInitializeComponent()
        {
        }

        protected virtual void DoConnectViewData(IHmiObjectMemberSelector memberSelector)
        {
        }

        protected virtual void DoGridSetup()
        {
            if (GridAdapter != null && Grid != null)
            {
                GridAdapter.Setup(Grid);
                Grid.Rebuild();
            }
        }

        protected virtual void DoGridPostSetup()
        {
        }

        protected virtual LocalSelectionProvider CreateLocalSelectionProvider()
        {
            return new LocalSelectionProvider();
        }

        protected virtual void OnCultureChanged(object sender, HmiObjectEventArgs args)
        {
        }

        protected virtual void HookEvents()
        {
        }

        protected virtual void UnHookEvents()
        {
        }

        protected virtual void CellClicked(Cell currentCell)
        {
        }

        /// <summary>Shows the grid's rows again (after a change of the objects).</summary>
        protected void RefreshSelection()
        {
            if (Grid != null)
            {
                Grid.Rebuild();
            }
        }

        /// <summary>A command sent to the view (".UpdateCommandUI" asks whether it is enabled).</summary>
        public virtual bool OnCommand(object sender, CommandArgs commandArgs)
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Context != null)
            {
                UnHookEvents();
                Context = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.ObjectEditorFramework
{
    public enum EditObjectRelevance { Instance, Type }

    public enum ViewOpenMode { OpenFirstIfMultipleSelected, OpenAll }

    /// <summary>A view of an object type: the view class (by name) and the view's id.</summary>
    public partial class ViewTypeWithId
    {
        public ViewTypeWithId(string objectTypeName, string viewTypeName, string viewId, object parameters, EditObjectRelevance relevance)
        {
            ObjectTypeName = objectTypeName;
            ViewTypeName = viewTypeName;
            ViewId = viewId;
            Relevance = relevance;
        }

        public string ObjectTypeName { get; private set; }
        public string ViewTypeName { get; private set; }
        public string ViewId { get; private set; }
        public EditObjectRelevance Relevance { get; private set; }
    }

    public partial class ViewDescriptor
    {
        public ViewDescriptor(ViewTypeWithId viewType, ViewOpenMode openMode)
        {
            ViewType = viewType;
            OpenMode = openMode;
        }

        public ViewTypeWithId ViewType { get; private set; }
        public ViewOpenMode OpenMode { get; private set; }
    }
}
