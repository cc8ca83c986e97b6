// The namespaces of this part that its files import (using directives) but that hold no class of the
// first commit; declared here so that those directives name an existing namespace.
namespace Siemens.Welrator.Hmi.Utah.Globalization.Manager
{
}

namespace Siemens.Welrator.Hmi.Utah.Globalization.Resources
{
}

namespace Siemens.Welrator.Hmi.Utah.Globalization.Utilities
{
}
