// Namespaces that files of this part name in using directives while using none of their types:
// PRIRORA.NativeAPI, the maker's helpers for native entry points (nine files), and the API's
// annotations (IPlot.cs, ITrack.cs). They are declared here, empty, so that those directives
// resolve.
namespace PRIRORA.NativeAPI
{
}

namespace FENVITEC.IP.API.UI.Annotations
{
}
