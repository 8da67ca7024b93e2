// Namespaces that the part's files import and that hold none of the types they use: declared so the
// imports resolve.
namespace FENVITEC.IP.Charting.XYLineChart { }
namespace FENVITEC.IP.ImageAnalysis.DipPicking.LogPlot { }
namespace FENVITEC.IP.ImageAnalysis.Events { }
namespace FENVITEC.IP.Listings { }
namespace FENVITEC.IP.Utils.EventChaining { }
namespace FENVITEC.IP.DataModel { }
namespace FENVITEC.IP.ImageAnalysis.Core { }
