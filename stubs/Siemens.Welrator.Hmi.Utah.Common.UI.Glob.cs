// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the snap-in base (its context, the types it is
// responsible for, its open editor resources, commands) and the views it opens. A view is shown by the
// IViewHost service of the context (the start's window); without one it is not shown.
namespace Siemens.Welrator.Hmi.Utah.Common.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial interface ISnapIn
    {
        IContext Context { get; }
    }

    /// <summary>Shows the views that snap-ins open (the suite's editor area).</summary>
    public partial interface IViewHost
    {
        void ShowView(Control view, string caption);
    }

    /// <summary>The snap-ins by the types they are responsible for.</summary>
    public partial class SnapInHost
    {
        private readonly Dictionary<Type, ISnapIn> m_SnapIns = new Dictionary<Type, ISnapIn>();

        public void Add(Type type, ISnapIn snapIn)
        {
            m_SnapIns[type] = snapIn;
        }

        public ISnapIn this[Type type]
        {
            get
            {
                ISnapIn snapIn;
                return m_SnapIns.TryGetValue(type, out snapIn) ? snapIn : null;
            }
        }
    }

    /// <summary>The editor resources a snap-in has open, by id and type.</summary>
    public partial class SnapInResourceManager
    {
        private readonly Dictionary<string, object> m_Resources = new Dictionary<string, object>();

        private static string Key(string resourceId, Type type)
        {
            return resourceId + "|" + (type != null ? type.FullName : string.Empty);
        }

        public void AddResource(string resourceId, Type type, object resource)
        {
            m_Resources[Key(resourceId, type)] = resource;
        }

        public object GetResource(string resourceId, Type type)
        {
            object resource;
            return m_Resources.TryGetValue(Key(resourceId, type), out resource) ? resource : null;
        }

        public void RemoveResource(string resourceId, Type type)
        {
            m_Resources.Remove(Key(resourceId, type));
        }
    }

    /// <summary>The base of the Utah snap-ins: attached to the Utah context, it gets the commands sent to it.</summary>
    public partial class SnapInBase : ISnapIn
    {
        private readonly SnapInHost m_SnapInHost = new SnapInHost();
        private readonly SnapInResourceManager m_ResourceManager = new SnapInResourceManager();

        public IContext Context { get; private set; }

        public SnapInHost SnapInHost
        {
            get { return m_SnapInHost; }
        }

        public SnapInResourceManager ResourceManager
        {
            get { return m_ResourceManager; }
        }

        public virtual bool Attach(IContext context)
        {
            Context = context;
            DoSetTypeResponsibility();
            return true;
        }

        /// <summary>The platform sends a command to the snap-in.</summary>
        public bool ExecuteCommand(object sender, CommandArgs commandArgs)
        {
            return DoCommand(sender, commandArgs);
        }

        protected virtual void DoSetTypeResponsibility()
        {
        }

        protected virtual bool DoCommand(object sender, CommandArgs commandArgs)
        {
            return false;
        }

        /// <summary>Shows a view in the editor area.</summary>
        protected void ShowView(Control view, string caption)
        {
            IViewHost host = Context != null ? Context.GetService(typeof(IViewHost)) as IViewHost : null;
            if (host != null)
            {
                host.ShowView(view, caption);
            }
        }
    }

    /// <summary>The header background of a snap-in's editor.</summary>
    public partial class SnapInBackground : System.Windows.Forms.UserControl
    {
        public Control ActiveWindowlessChild { get; set; }
        public Siemens.Welrator.Hmi.Utah.Common.UI.Controls.HeadLineBar.Alignment HeadlineAlignment { get; set; }
        public bool ToolTipRequired { get; set; }
        public bool WindowlessActivated { get; set; }
    }

    /// <summary>A view of a snap-in.</summary>
    public partial interface IView
    {
        Control Control { get; }
        ISnapIn SnapIn { get; }
        IServiceProvider ServiceProvider { get; }
        bool CanClose();
        bool Close();
    }

    /// <summary>Gives the objects of an editor that the project documentation prints.</summary>
    public partial interface IEditorContentExtractor
    {
        IList GetPrintObjects(HmiDocumentationOption options);
        HmiDocumentationOption GetSupportedDocumentationOptions();
    }

    [Flags]
    public enum HmiDocumentationOption
    {
        none = 0,
        includeChildren = 1,
        printReportProperties = 2,
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI
{
    using System.Windows.Forms;

    /// <summary>The drop-down window of a UI type editor.</summary>
    public partial class DropDownHolder : System.Windows.Forms.UserControl
    {
        /// <summary>True while the drop-down must stay open (a dialog of its control is open).</summary>
        public bool ExcludeFromClosing { get; set; }
    }
}
