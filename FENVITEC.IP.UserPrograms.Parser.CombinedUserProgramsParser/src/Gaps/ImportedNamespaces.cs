// Namespaces imported by MainForm, ParameterSetupForm and the PowerLog readers that give them no type.
namespace FENVITEC.IP.UserPrograms.Utilities { }
namespace FENVITEC.IP.SystemResources.LoadBalancer { }
namespace FENVITEC.IP.Utils.UahIoTools { }
