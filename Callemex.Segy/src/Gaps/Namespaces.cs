// Namespaces that SegyDataType.cs names in using directives while using none of their types:
// Callemex.Logging and Callemex.Logging.Model, the logging of the Callemex SDK. They are
// declared here, empty, so that those directives resolve.
namespace Callemex.Logging
{
}

namespace Callemex.Logging.Model
{
}
