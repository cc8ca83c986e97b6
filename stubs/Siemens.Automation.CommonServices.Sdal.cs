// Stand-in for the engineering platform (Siemens.Automation.CommonServices), the services that 006_SDAL
// loads: not part of this product.
namespace Siemens.Automation.CommonServices
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The feedback (message) window of the suite.</summary>
    public interface IFeedbackService
    {
    }

    /// <summary>The feedback service (a DLC); the SDAL logs nothing to it.</summary>
    public class FeedbackService : IFeedbackService, IDlc
    {
        private IWorkingContext m_WorkingContext;

        public IWorkingContext WorkingContext { get { return m_WorkingContext; } }
        public PreDetachResults CanUnload { get { return PreDetachResults.CanBeUnloaded; } }

        public IDlc Clone(IWorkingContext workingContext)
        {
            FeedbackService clone = new FeedbackService();
            clone.Attach(workingContext);
            return clone;
        }

        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
        }
    }

    /// <summary>The handler of an open project's core context.</summary>
    public interface ICoreContextHandler
    {
        ICoreContext CoreContext { get; }
    }

    public interface IProjectManager
    {
        /// <summary>The open project; null when none is open.</summary>
        ICoreContextHandler CurrentCoreContextHandler { get; }
    }

    /// <summary>The project manager (a DLC): the open project is the ProjectStore of the working context.</summary>
    public class ProjectManager : IProjectManager, ICoreContextHandler, IDlc
    {
        private IWorkingContext m_WorkingContext;

        public IWorkingContext WorkingContext { get { return m_WorkingContext; } }
        public PreDetachResults CanUnload { get { return PreDetachResults.CanBeUnloaded; } }

        public ICoreContextHandler CurrentCoreContextHandler
        {
            get { return CoreContext == null ? null : this; }
        }

        public ICoreContext CoreContext
        {
            get { return m_WorkingContext.GetService(typeof(ProjectStore)) as ProjectStore; }
        }

        public IDlc Clone(IWorkingContext workingContext)
        {
            ProjectManager clone = new ProjectManager();
            clone.Attach(workingContext);
            return clone;
        }

        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        public void Detach()
        {
        }
    }
}
