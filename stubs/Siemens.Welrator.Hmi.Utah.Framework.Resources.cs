// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Framework.Resources): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Framework.Resources
{
    /// <summary>A command resource (menu or tool bar entry) whose state an ".UpdateCommandUI" query sets.</summary>
    public partial class Resource
    {
        public Resource(string commandId)
        {
            CommandId = commandId;
        }

        public string CommandId { get; private set; }
        public bool Enabled { get; set; }
        public bool Checked { get; set; }
    }
}
