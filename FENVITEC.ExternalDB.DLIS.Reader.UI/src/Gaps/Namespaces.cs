// Namespaces that the part's files import and that hold none of the types they use: declared so
// the imports resolve.
namespace FENVITEC.ExternalDB.DLIS.Writer { }
namespace Zalvirix { }
namespace FENVITEC.IP.UI.Dialogs { }
namespace FENVITEC.IP.UI.WinForms.Components.IPDialog { }
namespace FENVITEC.IP.UI.VclForms.Controls { }
namespace FENVITEC.IP.Services.Interfaces.Settings { }
namespace FENVITEC.IP.Services.Exceptions { }
namespace FENVITEC.IP.Core.Misc { }
namespace FENVITEC.IP.ImageAnalysis.Data.Importing { }
namespace FENVITEC.IP.LargeArrays { }
