// Stand-in for the engineering platform (Siemens.Automation.CommonServices): not part of this product.
namespace Siemens.Automation.CommonServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>The project manager of the engineering suite (open project, its cultures).</summary>
    public partial interface IProjectManager
    {
        /// <summary>Raised when the open project is closed.</summary>
        event EventHandler Closed;
    }

    public sealed partial class ProjectManager
    {
        public event EventHandler Closed;

        /// <summary>Closes the open project.</summary>
        public void Close()
        {
            CurrentProject = null;
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Cultures of the project were added or removed.</summary>
    public partial class CultureEventArgs : EventArgs
    {
        public CultureEventArgs(IList<CultureInfo> cultures)
        {
            Cultures = new List<CultureInfo>(cultures).ToArray();
        }

        public CultureInfo[] Cultures { get; private set; } // 004_SiemensWelratorHmiGlobalization: an array (its editors read Cultures.Length; was IList<CultureInfo>)
    }
}
