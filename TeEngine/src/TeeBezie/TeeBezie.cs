/*
 * Declares an internal struct holding one TPoint array and a three-member byte enum whose default
 * is bsWindows.
 */
namespace TeeBezie
{
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;
using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct BezierPointsState
  {
    public Vcl.TPoint[] tmpPoints;
  }

  [Delphi.TUnitName("TeeBezie")]
  public enum TBezierStyle : byte
  {
    bsWindows,
    bsBezier3,
    bsBezier4
  };
}
