/*
 * Declares three byte-backed enums for shape style, coordinate style and vertical alignment, plus
 * an internal struct grouping a rectangle, two midpoints and a 3D flag.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;
namespace TeeShape
{
    /// <summary>
    /// Fourteen members, numbered 0 to 13 in declaration order.
    /// </summary>
    [TUnitName("TeeShape")]
    public enum TChartShapeStyle : byte
    {
      chasRectangle,
      chasCircle,
      chasVertLine,
      chasHorizLine,
      chasTriangle,
      chasInvertTriangle,
      chasLine,
      chasDiamond,
      chasCube,
      chasCross,
      chasDiagCross,
      chasStar,
      chasPyramid,
      chasInvertPyramid
    }

[TUnitName("TeeShape")]
    public enum TChartShapeXYStyle : byte
    {
      xysPixels,
      xysAxis,
      xysAxisOrigin
    }

[TUnitName("TeeShape")]
    public enum TTeeVertAlign : byte
    {
      vaTop,
      vaCenter,
      vaBottom
    }

    /// <summary>
    /// When the struct is left unassigned, its fields default to zero and false.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ShapeBoundsState
    {
      public TRect R;
      public int tmpMidX;
      public int tmpMidY;
      public bool Is3D;
    }
}
