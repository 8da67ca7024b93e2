// Namespaces that files of this part name in using directives while using none of their types:
// the Callemex SDK's Researcher, Survey3D, SDK and Definitions namespaces, and this part's
// DynamicSql, Extends.Extension, Factory, Manager, MultiThread and Services.Contracts. They are
// declared here, empty, so that those directives resolve.
namespace Callemex.Researcher.Persistence
{
}

namespace Callemex.Survey3D
{
}

namespace Callemex.SDK
{
}

namespace Callemex.Definitions
{
}

namespace GARRALIN.Kingdom.WellQuery.DynamicSql
{
}

namespace GARRALIN.Kingdom.WellQuery.Extends.Extension
{
}

namespace GARRALIN.Kingdom.WellQuery.Factory
{
}

namespace GARRALIN.Kingdom.WellQuery.Manager
{
}

namespace GARRALIN.Kingdom.WellQuery.MultiThread
{
}

namespace GARRALIN.Kingdom.WellQuery.Services.Contracts
{
}
