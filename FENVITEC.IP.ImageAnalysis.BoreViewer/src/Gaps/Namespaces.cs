// Namespaces that the part's files import and that hold none of the types they use: declared so the
// imports resolve.
namespace FENVITEC.IP.Event { }
namespace FENVITEC.IP.ImageAnalysis.BoreViewer.Commands { }
namespace FENVITEC.IP.ImageAnalysis.Core { }
namespace FENVITEC.IP.ImageAnalysis.Data.Filters { }
namespace FENVITEC.IP.ImageAnalysis.Events { }
namespace FENVITEC.IP.ImageAnalysis.Events.Component_Events_And_Commands { }
namespace FENVITEC.IP.ImageAnalysis.Services { }
namespace FENVITEC.IP.ImageAnalysis.Utils { }
namespace FENVITEC.IP.Services.Interfaces.Server { }
namespace FENVITEC.IP.Services.Interfaces.UI { }
namespace FENVITEC.IP.UI.WinForms.Interfaces { }
namespace FENVITEC.IP.Units.Conversions { }
namespace FENVITEC.IP.Utils.Extensions { }
namespace PRIRORA.Common.EventAggregation.Utilities { }
