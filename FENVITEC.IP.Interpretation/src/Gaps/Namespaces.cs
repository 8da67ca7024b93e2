// Namespaces that the part's files import and that hold none of the types they use: declared so
// the imports resolve.
namespace FENVITEC.IP.API.DbUpgrade { }
namespace FENVITEC.IP.API.FrameworkConfig { }
namespace FENVITEC.IP.Core.Interpretation.Model { }
namespace FENVITEC.IP.Core.Interpretation.Result { }
namespace FENVITEC.IP.Core.Misc.Model { }
namespace FENVITEC.IP.Events.IPToolbox { }
namespace FENVITEC.IP.Services.Interfaces.ProgressIndicator { }
namespace FENVITEC.IP.Services.Interfaces.SupportFileName { }
