// The Delphi units that the language packs name in their uses clauses (their `using` lines) but
// that hold no built type: the translation unit of the charting library, whose code is left out
// of the build, and the Delphi 8 style runtime namespaces that the VCL stand-in has no types in.
// Nothing is used from them; each is declared here, empty, so that those `using` lines resolve.
namespace Borland.Vcl.Design
{
}

namespace Borland.Vcl.Types
{
}

namespace TeeTranslate.Units
{
}
