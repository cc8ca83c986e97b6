// Stand-in for the engineering platform: not part of this product.
// The platform namespaces that 004_SiemensWelratorHmiGlobalization imports (using directives) but takes
// no type from; each holds one internal marker so that the namespace exists.

namespace Siemens.Automation.Basics.Diagnostics
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.Plugins.UtahDependencies
{
    internal static class GlobNamespaceMarker
    {
    }
}


namespace Siemens.Welrator.Hmi.Utah.UI.UITypeEditorLibrary.Helper
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Diagnostics
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.GenericId
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.SystemDiagnosis
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter.UIChangeProvider
{
    internal static class GlobNamespaceMarker
    {
    }
}
