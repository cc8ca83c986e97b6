// Stand-in for the engineering platform's tool windows (Siemens.Automation.FrameApplication.TaskCards): not part of this product.
// The start registers ToolWindowManager as the DLC "Siemens.Automation.FrameApplication.ToolWindow".
namespace Siemens.Automation.FrameApplication.TaskCards
{
    using System.Collections.Generic;
    using Siemens.Automation.Basics;

    /// <summary>Finds the open tool windows of a view id among the windows of the view manager.</summary>
    public partial class ToolServiceBase
    {
        private readonly IWorkingContext m_WorkingContext;

        internal ToolServiceBase(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        public IViewFrame[] FindToolWindows(string viewId, Responsibility responsibility)
        {
            List<IViewFrame> frames = new List<IViewFrame>();
            ViewManager views = m_WorkingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ViewManager") as ViewManager;
            if (views != null)
            {
                foreach (ViewFrame frame in views.Frames)
                {
                    if (frame.ViewId == viewId)
                    {
                        frames.Add(frame);
                    }
                }
            }
            return frames.ToArray();
        }
    }

    public partial class ToolWindowService : ToolServiceBase
    {
        internal ToolWindowService(IWorkingContext workingContext)
            : base(workingContext)
        {
        }
    }

    public partial class ToolWindowManager : StandInDlc
    {
        public ToolWindowService GetToolWindowService(object toolWindowId)
        {
            return new ToolWindowService(WorkingContext);
        }
    }
}
