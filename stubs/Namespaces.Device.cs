// Stand-in for the engineering platform: not part of this product.
// The platform namespaces that the device proxies import (using directives) but take no type from;
// each holds one internal marker so that the namespace exists.

namespace Siemens.Automation.DomainServices.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Device.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.GraphX.GraphXScreen
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.GraphX.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Apl.ComputerData
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Apl.ScreenInformation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Designer
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Localization
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.StandardAttributes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Controls
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.ConvertLibrary
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.DebugDiagnostics
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Editors
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Element.ObjectLookup
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.ErrorMessages
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Expression
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Licensing
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Modeling.MetaAttribute
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Script
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Serialization
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.TypeConverterHmi
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeConverterLibrary
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Wokflow
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.DesignTimeAdapter
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Event
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX.Base
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX.ItemComplexTypes.Design
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Scheduler.JobManager
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Scripting.Properties
{
    internal static class NamespaceMarker
    {
    }
}

namespace Siemens.Welrator.Hwcn
{
    internal static class NamespaceMarker
    {
    }
}
