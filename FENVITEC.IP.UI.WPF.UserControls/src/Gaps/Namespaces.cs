// Namespaces that the part's files import and that hold none of the types they use: declared so the
// imports resolve.
namespace FENVITEC.IP.Database.Services { }
namespace FENVITEC.IP.Project.Services.ConfigurationService { }
namespace FENVITEC.IP.Services.WellSelection { }
namespace FENVITEC.IP.UI.Services.Controls { }
namespace FENVITEC.IP.UI.Services.Dialogs.Validation { }
namespace FENVITEC.IP.UI.WPF.Services.Dialogs { }
namespace FENVITEC.IP.UI.WPF.Services.Validation { }
namespace PRIRORA.Common.WPF.Utils { }
namespace PRIRORA.Common.WPF.Validation { }
namespace PRIRORA.Common.WPF.Validation.Rules { }
namespace Resources { }
