// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Services): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.Basics;

    /// <summary>The data of the HMI business logic of a project (loaded as a DLC).</summary>
    public partial class HmiBusinessLogicDataService : StandInDlc
    {
    }

    /// <summary>Merges objects into a project (copy and paste between projects).</summary>
    public partial interface IProjectMerger
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Siemens.Automation.ObjectFrame;

    /// <summary>An event of the platform forwarded to a listener, with the objects it affects.</summary>
    public partial class PEEventProxyEventArgs : EventArgs
    {
        private readonly List<ObjectId> m_AffectedObjects = new List<ObjectId>();

        public IList<ObjectId> AffectedObjects { get { return m_AffectedObjects; } }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    public partial class PEEventProxyEventArgs
    {
        /// <summary>What changed for the affected objects.</summary>
        public Siemens.Automation.DomainModel.ProjectDataModelChangeType ModelChangeTypes { get; set; }
    }
}
