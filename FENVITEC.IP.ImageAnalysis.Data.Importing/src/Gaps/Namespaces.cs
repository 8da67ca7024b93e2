// Namespaces that the part's files import and that hold none of the types they use: declared so the
// imports resolve.
namespace FENVITEC.IP.Geometry { }
namespace FENVITEC.IP.Interfaces { }
namespace FENVITEC.IP.Matrices { }
namespace FENVITEC.IP.ImageAnalysis.Data.BinaryData { }
namespace FENVITEC.IP.ImageAnalysis.Data.Images { }
namespace FENVITEC.Utils.Data { }
namespace FENVITEC.IP.ImageAnalysis.Data.Palette.UI.ViewModels { }
