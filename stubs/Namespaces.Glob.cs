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

namespace Siemens.Automation.Basics.Base
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Core.Resources.ResourceManager
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Global.Device.Device
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.FinderEditor
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Model
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.ResourceManager
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Automation.UI.Controls.TypeConversions
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UIManager
{
    internal static class GlobNamespaceMarker
    {
    }
}

namespace Siemens.Automation.Basics.Webserver
{
    internal static class GlobNamespaceMarker
    {
    }
}
