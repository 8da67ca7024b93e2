/*
 * Declares byte-backed enums for the Series unit plus one internal struct of three integers; enum
 * members take ordinals 0, 1, 2 and so on in declaration order.
 */
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;

namespace Series
{
  /// <summary>
  /// Auto layout lets the runtime reorder these fields, so the struct cannot be marshaled to
  /// unmanaged code.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct PointerValueState
  {
    public int ValueIndex;
    public int X;
    public int Y;
  }

  [Delphi.TUnitName("Series")]
  public enum TBarStyle : byte
  {
    bsRectangle,
    bsPyramid,
    bsInvPyramid,
    bsCilinder,
    bsEllipse,
    bsArrow,
    bsRectGradient,
    bsCone,
    bsBevel,
    bsSlantCube,
    bsDiamond,
    bsInvArrow,
    bsInvCone
  }

  [Delphi.TUnitName("Series")]
  public enum TCustomSeriesStack : byte
  {
    cssNone,
    cssOverlap,
    cssStack,
    cssStack100
  }

  [Delphi.TUnitName("Series")]
  public enum TTreatNullsStyle : byte
  {
    tnDontPaint,
    tnSkip,
    tnIgnore
  }
}
