/*
 * Declares types shared across the TeCanvas namespace: internal auto-layout structs that group
 * related fields, public byte-backed enums, callback delegate signatures, and three interfaces
 * whose methods take string, coordinate and range arguments. The structs are value types, so
 * assigning one copies its numbers and flags, while array and IntPtr fields still point at the
 * same elements or handles. Every public type carries the TeCanvas unit-name attribute except the
 * two colour delegates.
 */
namespace TeCanvas
{
  using System;
  using System.Runtime.InteropServices;

  using Delphi = Borland.Delphi;
  using Vcl = Borland.Vcl;

  /// <summary>
  /// Auto layout lets the runtime order fields freely, so none of these internal structs can be
  /// marshaled to unmanaged code, and the written field order has no effect.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct ConeDrawState
  {
    public double Step;
    public int tmpMid;
    public int Radius;
    public int tmpMidZ;
    public int ZRadius;
    /// <summary>
    /// Poly and tmpPoly are arrays, so a copied ConeDrawState shares their elements with the
    /// original.
    /// </summary>
    public TPoint3D[] Poly;
    public int tmpSize;
    public Vcl.TPoint[] tmpPoly;
    public bool Vertical;
    public int ConePercent;
    public int Left;
    public bool Dark3D;
    public Vcl.TColor OldColor;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct BarSliceState
  {
    public int MidX;
    public int TruncX;
    public Vcl.TRect SliceBounds;
    public int MidZ;
    public int TruncZ;
    public int EndZ;
    public int StartZ;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SmoothingState
  {
    public double Smoothness;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RoundRectState
  {
    public Vcl.TRect Rect;
    public TCanvas3D ACanvas;
    public int RoundSize;
    public int tmpDelta;
    public TRGB tmpRGB;
    public bool Is3D;
    public int Z;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct EllipseBounds
  {
    public int XCenter;
    public int XRadius;
    public int YCenter;
    public int YRadius;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RotationState
  {
    public double x;
    public double CosA;
    public double y;
    public double SinA;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct PointCount
  {
    public int NumPoints;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct PointBuffer
  {
    public Vcl.TPoint[] B;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct EllipseDrawState
  {
    /// <summary>
    /// tmpDC holds only a handle value; copying the struct copies that number, and the struct has
    /// no method that releases it.
    /// </summary>
    public IntPtr tmpDC;
    public int XCenter;
    public int XRadius;
    public int YCenter;
    public int YRadius;
    public double tmpXRadius;
    public double tmpYRadius;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct TextDrawState
  {
    public IntPtr tmpDC;
    public string Text;
    public int X;
    public int Y;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct CanvasRectState
  {
    public Vcl.TRect R;
    public Vcl.TRect Rect;
    public TTeeCanvas Canvas;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct CanvasClipState
  {
    public Vcl.TRect tmpRect;
    public TTeeCanvas Canvas;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GradientState
  {
    public int Balance;
    public int T0;
    public int D0;
    public int Range;
    public int T1;
    public int D1;
    public int T2;
    public int D2;
    public IntPtr FillDeviceContext;
    public bool tmpFastBrush;
    public IntPtr tmpBrush;
    public Vcl.TColor OldColor;
    public Vcl.TRect tmpRect;
    public TGradientDirection Direction;
    public Vcl.TColor StartColor;
    public Vcl.TColor EndColor;
    public int RadialX;
    public int RadialY;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RotatedPoint3D
  {
    public double x;
    public double CosA;
    public double y;
    public double SinA;
    public int Z;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct DonutDrawState
  {
    public bool DarkSides;
    public Vcl.TColor OldColor;
    public int Start3D;
    public int End3D;
    public int CircleSteps;
    /// <summary>
    /// Points3D and Points are arrays, so copies of DonutDrawState share one set of points.
    /// </summary>
    public Vcl.TPoint[] Points3D;
    public Vcl.TPoint[] Points;
    public int DonutPercent;
    public double tmpSin;
    public double tmpCos;
    public int AXCenter;
    public double tmpXRadius;
    public int AYCenter;
    public double tmpYRadius;
    public int Z0;
  }

  [Delphi.TUnitName("TeCanvas")]
  public enum TCanvas3DPlane : byte
  {
    cpX,
    cpY,
    cpZ
  };

  [Delphi.TUnitName("TeCanvas")]
  public delegate Vcl.TColor TButtonGetColorProc();

  [Delphi.TUnitName("TeCanvas")]
  public enum TCanvasBackMode : byte
  {
    cbmNone,
    cbmTransparent,
    cbmOpaque
  };

  /// <summary>
  /// Ordinals run from gdTopBottom at 0 to gdDiagonalDown at 9; appending keeps them stable, while
  /// inserting shifts every later ordinal.
  /// </summary>
  [Delphi.TUnitName("TeCanvas")]
  public enum TGradientDirection : byte
  {
    gdTopBottom,
    gdBottomTop,
    gdLeftRight,
    gdRightLeft,
    gdFromCenter,
    gdFromTopLeft,
    gdFromBottomLeft,
    gdRadial,
    gdDiagonalUp,
    gdDiagonalDown
  };
  /// <summary>
  /// Both colour delegates share one signature, yet as distinct delegate types an instance of one
  /// cannot be assigned to the other without wrapping.
  /// </summary>
  public delegate uint CanvasColorCallback([Vcl.THandle] IntPtr DC, uint Color);
  public delegate uint CanvasColorFunction([Vcl.THandle] IntPtr DC, uint Color);

  /// <summary>
  /// The Guid attribute fixes the interface identity that COM interop uses; any COM client built
  /// against this GUID breaks if it changes.
  /// </summary>
  [Delphi.TUnitName("TeCanvas")]
  [Guid("03EBCB55-D01F-4CA8-8A2F-48EB3BEBC5E3")]
  public interface ICanvasToolTips
  {
    void AddToolTip([In] string Entity, [In] string ToolTip);
  };

  [Delphi.TUnitName("TeCanvas")]
  [Guid("84DBB276-CBD2-4BBB-AC31-AACBF8B6F34C")]
  public interface ICanvasHyperlinks
  {
    void AddLink(int x, int y, [In] string Text, [In] string URL, [In] string Hint);
  };

  [Delphi.TUnitName("TeCanvas")]
  public interface IFormCreator
  {
    /// <summary>
    /// DefaultParameterValue records null as the OnChange default in metadata; a caller with no
    /// change handler passes null.
    /// </summary>
    Vcl.TCheckBox AddCheckBox([In] string PropName, [In] string ACaption, [DefaultParameterValue(null)] Vcl.TNotifyEvent OnChange);
    Vcl.TButton AddColor([In] string PropName, [In] string ACaption);
    Vcl.TComboBox AddCombo([In] string PropName);
    Vcl.TEdit AddInteger([In] string PropName, [In] string ACaption, int AMin, int AMax);
    Vcl.TScrollBar AddScroll([In] string PropName, int AMin, int AMax);
  };

  [Delphi.TUnitName("TeCanvas")]
  public enum TPenEndStyle : byte
  {
    esRound,
    esSquare,
    esFlat
  };

  [Delphi.TUnitName("TeCanvas")]
  public enum TSmoothStretchOption : byte
  {
    ssBestQuality,
    ssBestPerformance
  };

  [Delphi.TUnitName("TeCanvas")]
  public enum TTeeCanvasSurfaceStyle : byte
  {
    tcsSolid,
    tcsWire,
    tcsDot
  };

  /// <summary>
  /// Both points and both colours are by ref, so the callback writes results into the caller's
  /// variables and also returns a bool.
  /// </summary>
  [Delphi.TUnitName("TeCanvas")]
  public delegate bool TTeeCanvasCalcPoints(int x, int z, ref TPoint3D P0, ref TPoint3D P1, 
    ref Vcl.TColor Color0, ref Vcl.TColor Color1);
  
  /// <summary>
  /// The attributes describe a 0 to 100 range held in a byte, yet only the bounds are named; a
  /// value such as 40 is written (TTeeTransparency)40, and C# itself does not reject
  /// (TTeeTransparency)150.
  /// </summary>
  [Delphi.TUnitName("TeCanvas")]
  [Delphi.TUInt32Subrange(0, 100, typeof(byte))]
  [Delphi.TSubrange]
  public enum TTeeTransparency : byte
  {
    MinValue=0,
    MaxValue=100
  };

  [Delphi.TUnitName("TeCanvas")]
  public delegate void TTeeView3DScrolled(bool IsHoriz);

  [Delphi.TUnitName("TeCanvas")]
  public delegate void TTeeView3DChangedZoom(int NewZoom);
}
