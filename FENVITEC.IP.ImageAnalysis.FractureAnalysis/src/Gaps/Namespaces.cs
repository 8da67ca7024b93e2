// Namespaces that the part's files import and that hold none of the types they use: declared so the
// imports resolve.
namespace FENVITEC.IP.API.UI.Core { }
namespace FENVITEC.IP.API.UI.Core.MinimalInterfaces { }
namespace FENVITEC.IP.Core.Services { }
namespace FENVITEC.IP.Core.Services.DatabaseManagement { }
namespace FENVITEC.IP.Core.Services.FileIO.Curves.GeoFrame.Stores { }
namespace FENVITEC.IP.Core.Services.LogPlot { }
namespace FENVITEC.IP.Core.Services.Messaging { }
namespace FENVITEC.IP.Core.Services.UI { }
namespace FENVITEC.IP.Core.Services.WellData { }
namespace FENVITEC.IP.ImageAnalysis.Data.Export { }
namespace FENVITEC.IP.ImageAnalysis.Data.Filters { }
namespace FENVITEC.IP.ImageAnalysis.Data.Methods { }
namespace FENVITEC.IP.ImageAnalysis.Data.PickSets { }
namespace FENVITEC.IP.ImageAnalysis.Views.UserControls { }
namespace FENVITEC.IP.Services.Interfaces.Curves { }
namespace FENVITEC.IP.Services.Interfaces.Messaging { }
namespace FENVITEC.IP.Services.Interfaces.UI { }
namespace FENVITEC.IP.Services.Interfaces.Wells { }
namespace FENVITEC.IP.Services.ServiceExceptions { }
namespace FENVITEC.IP.UI.DataEntry { }
namespace FENVITEC.IP.UI.Measurements { }
