// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Project): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Project
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The command "Project.OpenView": open the editor of a resource (such as the font list) of a device.</summary>
    public partial class OpenViewCommandArgs : ObjectEditCommandArgs
    {
        public OpenViewCommandArgs(IHmiObject device, string groupId, string resourceId, string displayName)
            : base("Project.OpenView", device)
        {
            Device = device;
            GroupId = groupId;
            ResourceId = resourceId;
            DisplayName = displayName;
        }

        public IHmiObject Device { get; private set; }
        public string GroupId { get; private set; }
        public string ResourceId { get; private set; }
        public string DisplayName { get; private set; }
    }
}
