// Stand-in for the engineering platform (Siemens.Automation.FrameApplication.SessionMemory): not part of this product.
namespace Siemens.Automation.FrameApplication.SessionMemory
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.UI.Controls.Grid;

    public enum SessionReason { SaveRestoreState, Layout }

    /// <summary>Keeps the layout of a grid (the column widths) in the session memory.</summary>
    public static partial class SessionMemoryHelper
    {
        public static object CreateLayoutSessionState(Grid grid)
        {
            Dictionary<string, int> widths = new Dictionary<string, int>();
            foreach (GridColumn column in grid.Columns)
            {
                widths[column.Identifier] = column.Width;
            }
            return widths;
        }

        public static void ApplyLayoutSessionState(object state, Grid grid)
        {
            Dictionary<string, int> widths = state as Dictionary<string, int>;
            if (widths == null)
            {
                return;
            }
            foreach (GridColumn column in grid.Columns)
            {
                int width;
                if (widths.TryGetValue(column.Identifier, out width))
                {
                    column.Width = width;
                }
            }
        }
    }
}
