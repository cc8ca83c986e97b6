// Stand-in for the engineering platform: not part of this product.
// The platform namespaces that the field dialogs and the formatted text box of 004 import (using
// directives) but take no type from; each holds one internal marker so that the namespace exists.

namespace Siemens.Welrator.Hmi.Utah.Common.UI.SchemeEditor
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditor
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorPopup
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.TempEditor
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.Attributes
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.Resources
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Utilities
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Workspace
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

namespace Siemens.Automation.CommonServices.HMI
{
    internal static class FormattedTextNamespaceMarker
    {
    }
}

