// Namespaces that the Waveforms files import and that hold none of the types they use: declared
// so the imports resolve.
namespace FENVITEC.IP.API.Events { }
namespace FENVITEC.IP.API.UI.WaveData { }
namespace FENVITEC.IP.DTDeDisp { }
namespace FENVITEC.IP.Logging { }
namespace FENVITEC.IP.Modules.Waveforms.Search { }
namespace FENVITEC.IP.Modules.Waveforms.Utilities { }
namespace FENVITEC.IP.Resources.Eventing { }
namespace FENVITEC.IP.UI.DialogForms { }
namespace FENVITEC.IP.UI.WinForms.CurveSetManagement.ManageZones { }
namespace FENVITEC.IP.Util { }
