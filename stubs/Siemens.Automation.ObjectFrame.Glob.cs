// Stand-in for the engineering platform (Siemens.Automation.ObjectFrame): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the project's environment root object and its
// culture manager. The project's languages are the objects of the type CultureManager.CultureTypeName
// in the project file (their name is the culture name, "en-US"), in the file's order; the editing
// language is the one whose attribute "Editing" is "true", else the first.
namespace Siemens.Automation.ObjectFrame
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public partial interface ICoreContext
    {
        object EnvironmentRootObject { get; }
    }

    public partial class ProjectStore
    {
        private ProjectEnvironment m_Environment;

        /// <summary>The project's root object: a service provider for the project-wide services (the culture manager).</summary>
        public object EnvironmentRootObject
        {
            get
            {
                if (m_Environment == null)
                {
                    m_Environment = new ProjectEnvironment(this);
                }
                return m_Environment;
            }
        }
    }

    /// <summary>The environment root object of a project.</summary>
    public partial class ProjectEnvironment : IServiceProvider
    {
        private readonly CultureManager m_CultureManager;

        public ProjectEnvironment(ProjectStore store)
        {
            m_CultureManager = new CultureManager(store);
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(ICultureManager) || serviceType == typeof(ICultureManagerReadEvents) || serviceType == typeof(ICultureManagerWriteEvents))
            {
                return m_CultureManager;
            }
            return null;
        }
    }

    /// <summary>The project's languages.</summary>
    public partial interface ICultureManager
    {
        IList<CultureInfo> Cultures { get; }
        CultureInfo EditingCulture { get; }
    }

    public partial interface ICultureManagerReadEvents
    {
        event EventHandler<CultureEventArgs> CultureAddedEvent;
        event EventHandler<CultureEventArgs> CultureRemovedEvent;
    }

    public partial interface ICultureManagerWriteEvents
    {
        event EventHandler<CultureEventArgs> CultureAddedEvent;
        event EventHandler<CultureEventArgs> CultureRemovedEvent;
    }

    public partial class CultureEventArgs : EventArgs
    {
        public CultureEventArgs(params CultureInfo[] cultures)
        {
            Cultures = cultures;
        }

        public CultureInfo[] Cultures { get; private set; }
    }

    /// <summary>The culture manager: the project's language objects; adding or deleting one raises the culture events.</summary>
    public partial class CultureManager : ICultureManager, ICultureManagerReadEvents, ICultureManagerWriteEvents
    {
        public const string CultureTypeName = "Siemens.Automation.ObjectFrame.Culture";

        private readonly ProjectStore m_Store;
        private List<CultureInfo> m_Known;

        public CultureManager(ProjectStore store)
        {
            m_Store = store;
            m_Known = new List<CultureInfo>(Cultures);
            m_Store.ObjectChanged += OnObjectChanged;
        }

        public event EventHandler<CultureEventArgs> CultureAddedEvent;
        public event EventHandler<CultureEventArgs> CultureRemovedEvent;

        public IList<CultureInfo> Cultures
        {
            get
            {
                List<CultureInfo> cultures = new List<CultureInfo>();
                foreach (ICoreObject obj in m_Store.OfType(CultureTypeName))
                {
                    cultures.Add(CultureInfo.GetCultureInfo(obj.Name));
                }
                return cultures;
            }
        }

        public CultureInfo EditingCulture
        {
            get
            {
                foreach (ICoreObject obj in m_Store.OfType(CultureTypeName))
                {
                    if (string.Equals(Convert.ToString(obj.GetAttributeValue("Editing"), CultureInfo.InvariantCulture), "true", StringComparison.OrdinalIgnoreCase))
                    {
                        return CultureInfo.GetCultureInfo(obj.Name);
                    }
                }
                IList<CultureInfo> cultures = Cultures;
                return cultures.Count > 0 ? cultures[0] : CultureInfo.CurrentUICulture;
            }
        }

        private void OnObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            List<CultureInfo> now = new List<CultureInfo>(Cultures);
            List<CultureInfo> before = m_Known;
            m_Known = now;
            foreach (CultureInfo culture in now)
            {
                if (!before.Contains(culture) && CultureAddedEvent != null)
                {
                    CultureAddedEvent(this, new CultureEventArgs(culture));
                }
            }
            foreach (CultureInfo culture in before)
            {
                if (!now.Contains(culture) && CultureRemovedEvent != null)
                {
                    CultureRemovedEvent(this, new CultureEventArgs(culture));
                }
            }
        }
    }
}
