/*
 * Declares two byte-backed enums for palette and tower styles, and twenty internal value structs
 * grouping counts, arrays, rectangles, colors, axes and blend objects. All the structs use
 * automatic layout, so the runtime may order their fields freely. For that reason they cannot be
 * marshalled to unmanaged code with a fixed field order.
 */
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
namespace TeeSurfa
{
    /// <summary>
    /// Six members; psCustom is the last, at value 5.
    /// </summary>
    [TUnitName("TeeSurfa")]
    public enum TTeePaletteStyle : byte
    {
      psPale,
      psStrong,
      psGrayScale,
      psInvGray,
      psRainbow,
      psCustom
    }

/// <summary>
/// Eight tower styles, numbered 0 to 7 in declaration order.
/// </summary>
[TUnitName("TeeSurfa")]
    public enum TTowerStyle : byte
    {
      tsCube,
      tsRectangle,
      tsCover,
      tsCylinder,
      tsArrow,
      tsCone,
      tsPyramid,
      tsSlantCube
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceScaleState
    {
      public int NumSteps;
      /// <summary>
      /// Here tmpMin is a double, unlike the int tmpMin in SurfaceValueRange; the two are separate
      /// fields.
      /// </summary>
      public double tmpMin;
      public double ScaleValue;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceGridCounts
    {
      public int XCount;
      public int ZCount;
      public int StartIndex;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceValueArrays
    {
      /// <summary>
      /// Both arrays default to null and must be allocated before they are indexed.
      /// </summary>
      public double[] XVals;
      public double[] ZVals;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceBackFlags
    {
      public bool tmpBackCompare;
      public bool tmpBackRange;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceOriginHolder
    {
      public int tmpYOrigin;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceCellPoints
    {
      public TPoint[] Cells;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceZStartHolder
    {
      public int Z0;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceZEndHolder
    {
      public int Z1;
    }

    /// <summary>
    /// The three arrays are references, so a copy of this struct still refers to the same arrays,
    /// and writes through either copy are seen by both.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceCellData
    {
      public double[] DifY;
      public double[] CellX;
      public double[] CellZ;
      public int tmpY;
      /// <summary>
      /// Holds an axis reference, which is null until assigned.
      /// </summary>
      public TeEngine.TChartAxis tmpZAxis;
      public int tmpNumLevels;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceLevelState
    {
      public TContourLevel TheLevel;
      public int FirstIndex;
      public int ThirdIndex;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceMarkState
    {
      public TPoint[] P;
      public TeEngine.TSeriesMarkPosition Position;
      public bool tmpDrawMarks;
      public string tmpSt;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceValueRange
    {
      /// <summary>
      /// tmpValue is a double while the bounds tmpMin and tmpMax are integers. Storing the value
      /// into either bound therefore needs an explicit conversion.
      /// </summary>
      public double tmpValue;
      public int tmpMin;
      public int tmpMax;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfacePoint3DState
    {
      public int Fraction;
      public bool IsZ;
      /// <summary>
      /// P3D defaults to null, like every array field in this file.
      /// </summary>
      public TeCanvas.TPoint3D[] P3D;
      public int Z0;
      public int Z1;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceLegendHolder
    {
      public int LegendIndex;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceBoundsState
    {
      public int tmpDec;
      public TRect tmpBounds;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceRectHolder
    {
      public TRect R;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceRotationState
    {
      public TColor tmpColor;
      public double tmpCos;
      public double tmpSin;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceBlendState
    {
      public bool tmpChangeBrush;
      public TeCanvas.TTeeBlend tmpBlend;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceProjectedPoint
    {
      public TPoint P;
      public int tmpX;
      public int tmpZ;
    }

    /// <summary>
    /// Five integers and a rectangle, all zero by default.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct SurfaceZRangeRect
    {
      public TRect tmpR;
      public int tmpTop;
      public int ZStart;
      public int ZEnd;
      public int tmpBottom;
    }
}
