// Stand-in for the engineering platform (Siemens.Automation.Basics): not part of this product.
// Working contexts with their services, and the DLC manager that creates a DLC class by its name.
namespace Siemens.Automation.Basics
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Resources;

    public enum PreDetachResults
    {
        Ok = 0,
        CanBeUnloaded = 0,
        CanUnload = 0,
        CanUnloadCurrently = 0,
        CanDetach = 0,
        Unloadable = 0,
        Success = 0,
        CannotBeUnloaded = 1
    }

    /// <summary>A dynamically loaded component of the platform.</summary>
    public partial interface IDlc
    {
        IWorkingContext WorkingContext { get; }
        IDlc Clone(IWorkingContext workingContext);
        bool Attach(IWorkingContext workingContext);
        void PostAttach();
        PreDetachResults CanUnload { get; }
        void PreDetach();
        void Detach();
    }

    public partial interface IDlcManager
    {
        IDlc Load(string dlcName);
        IDlc Load(string dlcName, bool createIfMissing);
        void Unload(IDlc dlc);
    }

    public partial interface IWorkingContext : IServiceProvider
    {
        IDlcManager DlcManager { get; }
        void AddService(Type serviceType, object service);
    }

    /// <summary>Holds the services of one open project and its DLCs.</summary>
    public partial class WorkingContext : IWorkingContext
    {
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();
        private readonly DlcManager m_DlcManager;

        public WorkingContext()
        {
            m_DlcManager = new DlcManager(this);
        }

        public IDlcManager DlcManager { get { return m_DlcManager; } }

        public void AddService(Type serviceType, object service)
        {
            m_Services[serviceType] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            if (m_Services.TryGetValue(serviceType, out service))
            {
                return service;
            }
            foreach (object candidate in m_Services.Values)
            {
                if (serviceType.IsInstanceOfType(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }
    }

    /// <summary>Creates a DLC from the class of that full name in the loaded assemblies and attaches it once per context.</summary>
    public partial class DlcManager : IDlcManager
    {
        private readonly IWorkingContext m_Context;
        private readonly Dictionary<string, IDlc> m_Loaded = new Dictionary<string, IDlc>();
        private readonly Dictionary<string, Type> m_Registered = new Dictionary<string, Type>();

        public DlcManager(IWorkingContext context)
        {
            m_Context = context;
        }

        /// <summary>Registers a class under another DLC name (the platform's DLC registry).</summary>
        public void Register(string dlcName, Type type)
        {
            m_Registered[dlcName] = type;
        }

        public IDlc Load(string dlcName)
        {
            return Load(dlcName, true);
        }

        public IDlc Load(string dlcName, bool createIfMissing)
        {
            IDlc dlc;
            if (m_Loaded.TryGetValue(dlcName, out dlc) || !createIfMissing)
            {
                return dlc;
            }
            Type type = FindType(dlcName);
            if (type == null || !typeof(IDlc).IsAssignableFrom(type))
            {
                return null;
            }
            dlc = (IDlc)Activator.CreateInstance(type, true);
            m_Loaded[dlcName] = dlc;
            dlc.Attach(m_Context);
            dlc.PostAttach();
            return dlc;
        }

        public void Unload(IDlc dlc)
        {
            foreach (KeyValuePair<string, IDlc> pair in new List<KeyValuePair<string, IDlc>>(m_Loaded))
            {
                if (ReferenceEquals(pair.Value, dlc))
                {
                    m_Loaded.Remove(pair.Key);
                    dlc.PreDetach();
                    dlc.Detach();
                }
            }
        }

        private Type FindType(string name)
        {
            Type type;
            if (m_Registered.TryGetValue(name, out type))
            {
                return type;
            }
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // a DLC named like a namespace is the class of the same name in that namespace
                type = assembly.GetType(name, false) ?? assembly.GetType(name + name.Substring(name.LastIndexOf('.')), false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }

    /// <summary>A text, given as it is or as a resource key of a type's resources.</summary>
    public partial class MultiLanguageString
    {
        private readonly string m_Text;
        private readonly string m_ResourceId;
        private readonly Type m_ResourceType;

        public MultiLanguageString(string text)
        {
            m_Text = text;
        }

        public MultiLanguageString(string resourceId, Type resourceType)
        {
            m_ResourceId = resourceId;
            m_ResourceType = resourceType;
        }

        public string GetString(CultureInfo culture)
        {
            if (m_ResourceType == null)
            {
                return m_Text;
            }
            try
            {
                return new ResourceManager(m_ResourceType).GetString(m_ResourceId, culture) ?? m_ResourceId;
            }
            catch (MissingManifestResourceException)
            {
                return m_ResourceId;
            }
        }

        public override string ToString()
        {
            return GetString(CultureInfo.CurrentUICulture);
        }
    }
}
