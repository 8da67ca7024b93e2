// The Delphi units that the built files name in their uses clauses (their `using` lines) but
// whose code is left out of the build or is in no file of the part, and the Delphi 8 style runtime
// namespaces that the VCL stand-in has no types in. The built files use no type from them; each
// is declared here, empty, so that those `using` lines resolve.
namespace Borland.Delphi.Events
{
}

namespace Borland.Delphi.System
{
}

namespace Chart
{
}

namespace Chart.Units
{
}

namespace Series.Units
{
}

namespace TeCanvas
{
}

namespace TeCanvas.Units
{
}

namespace TeEngine
{
}

namespace TeEngine.Units
{
}

namespace TeExport
{
}

namespace TeStatsFunc
{
}

namespace TeeAxisIncr.Units
{
}

namespace TeeDithering
{
}

namespace TeeEdiGrad
{
}

namespace TeeEdiShad
{
}

namespace TeeFuncs
{
}

namespace TeeGLCanvas
{
}

namespace TeeGalleryPanel
{
}

namespace TeeGalleryPanel.Units
{
}

namespace TeeGrad
{
}

namespace TeeGraph
{
}

namespace TeeGrid
{
}

namespace TeeGuiTools
{
}

namespace TeeList
{
}

namespace TeePNG
{
}

namespace TeePenDlg
{
}

namespace TeePie
{
}

namespace TeePieEdit
{
}

namespace TeePoEdi
{
}

namespace TeeProcs
{
}

namespace TeeProcs.Units
{
}

namespace TeeQuantize
{
}

namespace TeeREngine
{
}

namespace TeeSeriesTextEd
{
}

namespace TeeShadowSeries
{
}

namespace TeeThemes.Units
{
}

namespace TeeTools
{
}

namespace TeeTranslate.Units
{
}

namespace TeeTree
{
}

namespace TeeTreeMap
{
}

namespace TeeTriangle
{
}
