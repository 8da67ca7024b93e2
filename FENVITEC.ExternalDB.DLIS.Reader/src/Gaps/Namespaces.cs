// Namespaces that the part's files import and that hold none of the types they use: declared so
// the imports resolve.
namespace FENVITEC.IP.IPAPI { }
namespace FENVITEC.IP.Covers { }
namespace FENVITEC.IP.CoversModels { }
