// Stand-in for the engineering platform (Siemens.Automation.CommonServices), the services that 006_SDAL
// loads: not part of this product.
namespace Siemens.Automation.CommonServices
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The handler of an open project: its core context.</summary>
    public partial class CoreContextHandler
    {
        public ICoreContext CoreContext { get; internal set; }
    }
}
