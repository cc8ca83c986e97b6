// Stand-in for the engineering platform (Siemens.Automation.DomainModel): not part of this product.
namespace Siemens.Automation.DomainModel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.ObjectFrame;

    /// <summary>The display name of an object (a text in several languages).</summary>
    public partial interface IDisplayNaming
    {
        ICoreText DisplayName { get; set; }
    }
}

namespace Siemens.Automation.DomainModel
{
    /// <summary>The core data of a project: its relation to its devices.</summary>
    public partial class ProjectData
    {
        public const string FullName = "Siemens.Automation.DomainModel.ProjectData";
        public const string Devices = "Devices";
    }
}

namespace Siemens.Automation.DomainModel
{
    using System;

    /// <summary>The core data of a hardware object: its relation to its device items.</summary>
    public partial class HWObjectData
    {
        public const string DeviceItems = "DeviceItems";
    }

    /// <summary>What changed in the project's data model.</summary>
    [Flags]
    public enum ProjectDataModelChangeType
    {
        None = 0,
        ObjectCreated = 1,
        ObjectDeleted = 2,
        PropertyValueChanged = 4
    }
}
