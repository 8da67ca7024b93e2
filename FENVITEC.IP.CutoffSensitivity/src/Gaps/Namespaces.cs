// Namespaces that the part's files import and that hold none of the types they use: declared so
// the imports resolve.
namespace FENVITEC.IP.Core.Misc { }
namespace FENVITEC.IP.Services.Interfaces.Zones { }
namespace Misc.Units { }
