// Stand-in for the engineering platform (the Utah framework's start-up): not part of this product.
// Finds the [UtahManager], [UtahSnapIn] and [UtahSnapInService] classes of the loaded plug-in
// assemblies by reflection and creates one instance of each, as the suite does when a project opens.
namespace Siemens.Welrator.Hmi.Utah.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial class UtahFramework
    {
        private readonly List<object> m_Managers = new List<object>();
        private readonly List<object> m_SnapIns = new List<object>();
        private readonly List<object> m_Services = new List<object>();
        private static Assembly s_GlobalResources;

        public UtahFramework(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
        }

        public IWorkingContext WorkingContext { get; private set; }
        public IList<object> Managers { get { return m_Managers; } }
        public IList<object> SnapIns { get { return m_SnapIns; } }
        public IList<object> Services { get { return m_Services; } }

        /// <summary>
        /// Creates the Utah classes of the given plug-in assembly. The HMI's global resource assembly, which plug-ins load by
        /// its name "Siemens.Welrator.Hmi.Global", is here the first plug-in assembly started (its resources are built into it).
        /// </summary>
        public void Start(Assembly plugIn)
        {
            if (s_GlobalResources == null)
            {
                s_GlobalResources = plugIn;
                AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => new AssemblyName(e.Name).Name == "Siemens.Welrator.Hmi.Global" ? s_GlobalResources : null;
            }
            foreach (Type type in plugIn.GetTypes())
            {
                if (type.IsAbstract)
                {
                    continue;
                }
                if (type.IsDefined(typeof(UtahManagerAttribute), false))
                {
                    m_Managers.Add(Create(type));
                }
                else if (type.IsDefined(typeof(UtahSnapInAttribute), false))
                {
                    m_SnapIns.Add(Create(type));
                }
                else if (type.IsDefined(typeof(UtahSnapInServiceAttribute), false))
                {
                    object service = Create(type);
                    m_Services.Add(service);
                    WorkingContext.AddService(type, service);
                }
            }
        }

        private static object Create(Type type)
        {
            return Activator.CreateInstance(type, true);
        }
    }
}
