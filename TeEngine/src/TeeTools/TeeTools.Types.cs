/*
 * Declares thirteen byte-backed enums for tool options, and seventeen internal value structs
 * grouping coordinates, rectangles, flags, results and object references. The structs use
 * automatic layout, so their field order in memory is left to the runtime. ToolPointA, ToolPointB,
 * ToolPointC and ToolPointD have identical fields, yet they remain distinct types with no
 * conversion between them.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Vcl;
namespace TeeTools
{
    [TUnitName("TeeTools")]
    public enum TAnnotationPosition : byte
    {
      ppLeftTop,
      ppLeftBottom,
      ppRightTop,
      ppRightBottom,
      ppCenter
    }

[TUnitName("TeeTools")]
    public enum TAxisArrowToolPosition : byte
    {
      aaStart,
      aaEnd,
      aaBoth
    }

/// <summary>
/// clCustom is member 0, so a zeroed field of this type reads as clCustom.
/// </summary>
[TUnitName("TeeTools")]
    public enum TColorLineStyle : byte
    {
      clCustom,
      clMaximum,
      clCenter,
      clMinimum
    }

/// <summary>
/// ccNone has value 0 and is the default for any unassigned field of this type.
/// </summary>
[TUnitName("TeeTools")]
    public enum TCursorClicked : byte
    {
      ccNone,
      ccHorizontal,
      ccVertical,
      ccBoth
    }

/// <summary>
/// Five styles with values 0 to 4; the two scope entries follow the three direction entries.
/// </summary>
[TUnitName("TeeTools")]
    public enum TCursorToolStyle : byte
    {
      cssHorizontal,
      cssVertical,
      cssBoth,
      cssScope,
      cssScopeOnly
    }

[TUnitName("TeeTools")]
    public enum TDrawLineHandle : byte
    {
      chNone,
      chStart,
      chEnd,
      chSeries
    }

/// <summary>
/// dlLine is value 0 and is the default for an unassigned field of this type.
/// </summary>
[TUnitName("TeeTools")]
    public enum TDrawLineStyle : byte
    {
      dlLine,
      dlHorizParallel,
      dlVertParallel,
      dlRectangle,
      dlEllipse
    }

[TUnitName("TeeTools")]
    public enum TMarkToolMouseAction : byte
    {
      mtmMove,
      mtmClick
    }

[TUnitName("TeeTools")]
    public enum TNearestToolStyle : byte
    {
      hsNone,
      hsCircle,
      hsRectangle,
      hsDiamond,
      hsSeries
    }

/// <summary>
/// rsAll is value 0, so a default field of this type selects it.
/// </summary>
[TUnitName("TeeTools")]
    public enum TRotateToolStyles : byte
    {
      rsAll,
      rsRotation,
      rsElevation
    }

[TUnitName("TeeTools")]
    public enum TScopeCursorStyle : byte
    {
      scsRectangle,
      scsCircle,
      scsDiamond,
      scsEmpty,
      scsCamera
    }

[TUnitName("TeeTools")]
    public enum TSeriesAnimationLoop : byte
    {
      salNo,
      salOneWay,
      salCircular
    }

[TUnitName("TeeTools")]
    public enum TSnapStyle : byte
    {
      ssDefault,
      ssHorizontal,
      ssVertical
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolPointA
    {
      public int X;
      public int Y;
    }

    /// <summary>
    /// When unassigned, Draw3D defaults to false and R to an all-zero rectangle.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ToolDraw3DRect
    {
      public bool Draw3D;
      public TRect R;
      public int Y;
      public int X;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolPointB
    {
      public int X;
      public int Y;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolPointC
    {
      public int X;
      public int Y;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolResultInt
    {
      public int Result;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolZHolder
    {
      public int tmpZ;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolRectZ
    {
      public TRect R;
      public int tmpZ;
    }

    /// <summary>
    /// Holds an interface reference that is null until assigned; copies of the struct share the
    /// same object.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ToolCanvasHolder
    {
      public TeCanvas.ICanvasToolTips tmpCanvas;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolOffsetPoint
    {
      public int tmp;
      public int X;
      public int Y;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolAxisPanelHolder
    {
      public TeEngine.TCustomAxisPanel Panel;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolDirectionFlag
    {
      public bool tmpDirection;
    }

    /// <summary>
    /// tmpStart and tmpEnd are plain integers, and nothing in the struct keeps tmpStart below
    /// tmpEnd.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ToolBandBlendState
    {
      public TGridBandBrush tmpBand;
      public int tmpStart;
      public int tmpEnd;
      public TeCanvas.TTeeBlend tmpBlend;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolDeltaPoint
    {
      public int X;
      public int Y;
      public int Delta;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolPointD
    {
      public int X;
      public int Y;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolRectHolder
    {
      public TRect tmpR;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct ToolResultBool
    {
      public bool Result;
    }

    /// <summary>
    /// Holds a TBitmap reference; copying the struct does not copy the bitmap.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct ToolBitmapResult
    {
      public TBitmap Result;
    }
}
