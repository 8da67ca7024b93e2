/*
 * Defines the marker drawn at each point of a chart series: its half sizes, shape style, 3D flags,
 * shadow, gradient and transparency. The property setters check sizes and repaint the parent chart
 * only when a value actually changes. DrawPointer packs the point position and its bounding box
 * into a PointerDrawState. It then draws the shadow and opens blending if the marker is
 * transparent, passes the state to a static helper for the chosen style, draws the gradient and
 * ends blending. The triangle and diamond helpers leave their vertices in the state's PT and PF
 * arrays, and the gradient step reads them back, so the shape must be drawn before the gradient.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeProcs;
using TeeConst.Units;
using TeCanvas;
using TeCanvas.Units;


namespace TeEngine {
[TUnitNameAttribute("TeEngine")]
public partial class TSeriesPointer : TTeeCustomShapeBrushPen {
  /// <summary>
  /// PrepareCanvas compares pen and brush colors with this value. A match means the color passed in
  /// for the point is used instead of the stored one.
  /// </summary>
  private const TColor DefaultColor = (TColor)0x20000000;

  static TSeriesPointer() {
    // Runs the unit class's static constructor before this type is used, so unit-level setup is
    // always done first.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TeEngine).TypeHandle);
  }

  /// <summary>
  /// Throws ChartException for any value below 1. The size setters call this before assigning, so a
  /// rejected value leaves the field unchanged.
  /// </summary>
  new internal void CheckPointerSize(  int Value  )  {
    if (Value < 1) {
      throw new ChartException(TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize);
    }
  }


  new internal TColor GetColor(  )  {
    TColor result = default(TColor);
    result = Brush.Color;
    return result;
  }


  /// <summary>
  /// Returns the larger half size, so with HorizSize 4 and VertSize 6 Size reads 6. Reading Size
  /// back after setting the two sizes separately does not give both values.
  /// </summary>
  new internal int GetSize(  )  {
    int result = 0;
    result = Borland.Vcl.Units.Math.Max(HorizSize, VertSize);
    return result;
  }


  /// <summary>
  /// The Z getters pass through to the owning series and return 0 when the pointer has no series,
  /// so 3D drawing without an owner happens at depth 0.
  /// </summary>
  new internal int GetStartZ(  )  {
    int result = 0;
    if (FSeries != null) {
      result = FSeries.StartZ;
    } else {
      result = 0;
    }
    return result;
  }


  new internal int GetMiddleZ(  )  {
    int result = 0;
    if (FSeries != null) {
      result = FSeries.MiddleZ;
    } else {
      result = 0;
    }
    return result;
  }


  new internal int GetEndZ(  )  {
    int result = 0;
    if (FSeries != null) {
      result = FSeries.EndZ;
    } else {
      result = 0;
    }
    return result;
  }


  new internal void SetColor( [In] TColor Value ) {
    Brush.Color = Value;
  }


  /// <summary>
  /// Like the other flag setters, this assigns and invalidates only on a real change, and skips
  /// invalidation when no chart is attached.
  /// </summary>
  new internal void SetDark3D(  bool Value  )  {
    if (FDark3D != Value) {
      FDark3D = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  new internal void SetDraw3D(  bool Value  )  {
    if (FDraw3D != Value) {
      FDraw3D = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  /// <summary>
  /// Copies the contents into the owned gradient rather than replacing the reference, so the
  /// instance wired to CanvasChanged in the constructor stays in place.
  /// </summary>
  new internal void SetGradient( [In] TTeeGradient Value ) {
    FGradient.Assign(Value);
  }


  /// <summary>
  /// Validates first, so an invalid size throws before any state changes. The chart is repainted
  /// only when the size differs.
  /// </summary>
  new internal void SetHorizSize(  int Value  )  {
    CheckPointerSize(Value);
    if (HorizSize != Value) {
      FHorizSize = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  new internal void SetInflate(  bool Value  )  {
    if (FInflate != Value) {
      FInflate = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  /// <summary>
  /// Goes through both size properties, so each value is validated and repaints the chart. A Value
  /// below 1 throws at HorizSize, before VertSize is touched.
  /// </summary>
  new internal void SetSize( [In] int Value ) {
    HorizSize = Value;
    VertSize = Value;
  }


  /// <summary>
  /// Copies into the owned shadow object, the same way SetGradient does for the gradient.
  /// </summary>
  new internal void SetShadow( [In] TTeeShadow Value ) {
    FShadow.Assign(Value);
  }


  new internal void SetStyle(  TSeriesPointerStyle Value  )  {
    if (FStyle != Value) {
      FStyle = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  new internal void SetTransparency( [In] TTeeTransparency Value ) {
    if (FTransparency != Value) {
      FTransparency = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  new internal void SetVertSize(  int Value  )  {
    CheckPointerSize(Value);
    if (FVertSize != Value) {
      FVertSize = Value;
      if (ParentChart != null) {
        ParentChart.Invalidate();
      }
    }
  }


  /// <summary>
  /// Only ever widens the margins, to at least HorizSize + 1: LeftMargin 3 with HorizSize 4 becomes
  /// 5, while 7 stays 7. Nothing changes when the pointer is hidden or InflateMargins is false.
  /// </summary>
  new protected internal void CalcHorizMargins(  ref int LeftMargin, ref int RightMargin  )  {
    if (Visible && FInflate) {
      LeftMargin = Borland.Vcl.Units.Math.Max(LeftMargin, HorizSize + 1);
      RightMargin = Borland.Vcl.Units.Math.Max(RightMargin, HorizSize + 1);
    }
  }


  /// <summary>
  /// Same rule for the vertical margins, using VertSize + 1.
  /// </summary>
  new protected internal void CalcVerticalMargins(  ref int TopMargin, ref int BottomMargin  )  {
    if (Visible && FInflate) {
      TopMargin = Borland.Vcl.Units.Math.Max(TopMargin, VertSize + 1);
      BottomMargin = Borland.Vcl.Units.Math.Max(BottomMargin, VertSize + 1);
    }
  }


  /// <summary>
  /// The Change methods write fields directly, skipping the size check and chart invalidation that
  /// the matching property setters perform.
  /// </summary>
  new protected internal void Change3D(  bool Value  )  {
    FDraw3D = Value;
  }


  new protected internal void ChangeHorizSize(  int NewSize  )  {
    FHorizSize = NewSize;
  }


  new protected internal void ChangeStyle(  TSeriesPointerStyle NewStyle  )  {
    FStyle = NewStyle;
  }


  new protected internal void ChangeVertSize(  int NewSize  )  {
    FVertSize = NewSize;
  }


  /// <summary>
  /// Needs ParentChart to be set, because it reads its canvas and prepares it with the current
  /// brush color.
  /// </summary>
  new protected internal void Prepare(  )  {
    PrepareCanvas(ParentChart.Canvas, Color);
  }

  /// <summary>
  /// A null owner leaves ParentChart unset and FSeries null, so the Z getters return 0. The
  /// defaults are a 3D dark rectangle with half sizes of 4 that inflates margins.
  /// </summary>
  public TSeriesPointer(  TChartSeries AOwner  )  {
    if (AOwner != null) {
      ParentChart = AOwner.ParentChart;
    }
    AllowChangeSize = true;
    FSeries = AOwner;
    FInflate = true;
    FHorizSize = 4;
    FVertSize = 4;
    FDark3D = true;
    FDraw3D = true;
    FStyle = TSeriesPointerStyle.psRectangle;
    // The gradient and shadow report their own changes through CanvasChanged.
    FGradient = new TTeeGradient(new TNotifyEvent(CanvasChanged));
    FShadow = new TTeeShadow(new TNotifyEvent(CanvasChanged));
    // The shadow starts at size 3 and hidden. Those values are then recorded as its defaults, so
    // later comparisons against the defaults treat this state as unchanged.
    FShadow.Size = 3;
    FShadow.Visible =  false;
    FShadow.DefaultSize = FShadow.Size;
    FShadow.DefaultVisible = FShadow.Visible;
  }


  /// <summary>
  /// Disposed_ guards the body, so calling Dispose again does not free the shadow and gradient
  /// twice.
  /// </summary>
  public override void Dispose(  )  {
    if (Disposed_ == false) {
      FShadow.Free();
      FGradient.Free();
      base.Dispose();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Fields are copied directly, so no repaint happens per field. The gradient and shadow go
  /// through their setters, which copy contents and keep this pointer's own objects. base.Assign
  /// runs for every source, after the pointer-specific part.
  /// </summary>
  public override void Assign(  MarshalByRefObject Source  )  {
    if (Source is TSeriesPointer) {
      TSeriesPointer S;
      S =  Source as TSeriesPointer;
      FDark3D = S.FDark3D;
      FDraw3D = S.FDraw3D;
      Gradient = S.Gradient;
      FHorizSize = S.FHorizSize;
      FInflate = S.FInflate;
      Shadow = S.Shadow;
      FStyle = S.FStyle;
      FTransparency = S.FTransparency;
      FVertSize = S.FVertSize;
    }
    base.Assign(Source);
  }


  /// <summary>
  /// Draws at the point with the current brush color and Style. The four-argument overload uses the
  /// chart canvas, the chart's View3D flag and the stored half sizes.
  /// </summary>
  public void Draw(  TPoint P  )  {
    Draw(P.X, P.Y, Brush.Color, Style);
  }


  public void Draw(  int X, int Y  )  {
    Draw(X, Y, Brush.Color, Style);
  }


  public void Draw(  int px, int py, TColor ColorValue, TSeriesPointerStyle AStyle  )  {
    DrawPointer(ParentChart.Canvas, ParentChart.View3D, px, py, FHorizSize, FVertSize, ColorValue, AStyle);
  }


  /// <summary>
  /// tmpHoriz and tmpVert are half extents. For px 100 and tmpHoriz 4, the box runs from PXMinus 96
  /// to PXPlus 104, and shapes that pass PXPlus + 1 as an exclusive right edge cover 9 pixels.
  /// </summary>
  public void DrawPointer(  TCanvas3D ACanvas, bool Is3D, int px, int py, int tmpHoriz, int tmpVert, TColor ColorValue, TSeriesPointerStyle AStyle  )  {
    TColor PrevBrushColor;
    TBrushStyle PrevBrushStyle;
    PointerDrawState state = default(PointerDrawState);
    state.AStyle = AStyle;
    state.ColorValue = ColorValue;
    state.tmpVert = tmpVert;
    state.py = py;
    state.px = px;
    state.Is3D = Is3D;
    state.ACanvas = ACanvas;
    // PT holds triangle vertices and PF holds the diamond or projected-rectangle corners.
    // DrawGradient reads both later in the same call.
    state.PT = new TPoint[3];
    state.PF = new TPoint[4];
    state.PXMinus = state.px - tmpHoriz;
    state.PXPlus = state.px + tmpHoriz;
    state.PYMinus = state.py - state.tmpVert;
    state.PYPlus = state.py + state.tmpVert;
    TTeeBlend tmpBlend;
    TRect R;
    TRect tmpRect;
    // The shadow is drawn first so the shape covers it. Brush color, brush style and pen style are
    // saved and restored around it, because the shadow changes them before the shape uses the
    // canvas.
    if (Shadow.Visible && Shadow.Size != 0) {
      PrevBrushColor = state.ACanvas.Brush.Color;
      PrevBrushStyle = state.ACanvas.Brush.Style;
      TPenStyle PrevPenStyle;
      PrevPenStyle = state.ACanvas.Pen.Style;
      DrawShadow(this, ref state);
      state.ACanvas.Brush.Color = PrevBrushColor;
      state.ACanvas.Brush.Style = PrevBrushStyle;
      state.ACanvas.Pen.Style = PrevPenStyle;
    }
    // The blended area is the box plus one pixel on the right and bottom, matching the rectangle's
    // exclusive edges.
    if (Transparency > 0) {
      tmpRect.Left = state.PXMinus;
      tmpRect.Top = state.PYMinus;
      tmpRect.Bottom = state.PYPlus + 1;
      tmpRect.Right = state.PXPlus + 1;
      R = tmpRect;
      // For an orthogonal 3D cube, the area is widened right and raised by the depth EndZ -
      // StartZ. With a depth of 10, Right grows by 10 and Top drops by 10, so the cube drawn
      // between StartZ and EndZ is covered.
      if (state.AStyle == TSeriesPointerStyle.psRectangle && state.Is3D && Draw3D && state.ACanvas.View3DOptions.Orthogonal) {
        R.Right = R.Right + (GetEndZ() - GetStartZ());
        R.Top = R.Top - (GetEndZ() - GetStartZ());
      }
      tmpBlend = state.ACanvas.BeginBlending(state.ACanvas.RectFromRectZ(R, GetStartZ()), Transparency);
    } else {
      tmpBlend = null;
    }
    switch (state.AStyle) {
      case TSeriesPointerStyle.psRectangle:
      if (state.Is3D) {
        if (FDraw3D) {
          state.ACanvas.Cube(state.PXMinus, state.PXPlus, state.PYMinus, state.PYPlus, GetStartZ(), GetEndZ(), FDark3D);
        } else {
          tmpRect.Left = state.PXMinus;
          tmpRect.Top = state.PYMinus;
          tmpRect.Bottom = state.PYPlus + 1;
          tmpRect.Right = state.PXPlus + 1;
          state.ACanvas.RectangleWithZ(tmpRect, GetStartZ());
        }
      } else {
        state.ACanvas.Rectangle(state.PXMinus, state.PYMinus, state.PXPlus + 1, state.PYPlus + 1);
      }
      break;
      case TSeriesPointerStyle.psCircle:
      if (state.Is3D) {
        // A sphere centred at the middle depth is drawn only when 3D drawing is on and the canvas
        // supports full rotation. Otherwise a flat ellipse is drawn at StartZ.
        if (FDraw3D && state.ACanvas.SupportsFullRotation) {
          state.ACanvas.Sphere(state.px, state.py, GetMiddleZ(), tmpHoriz);
        } else {
          state.ACanvas.EllipseWithZ(state.PXMinus, state.PYMinus, state.PXPlus, state.PYPlus, GetStartZ());
        }
      } else {
        state.ACanvas.Ellipse(state.PXMinus, state.PYMinus, state.PXPlus, state.PYPlus);
      }
      break;
      case TSeriesPointerStyle.psTriangle:
      {
        DrawTriangle(ref state, this, state.tmpVert);
      }
      break;
      case TSeriesPointerStyle.psDownTriangle:
      {
        DrawTriangle(ref state, this, -state.tmpVert);
      }
      break;
      case TSeriesPointerStyle.psLeftTriangle:
      {
        DrawSideTriangle(this, ref state, state.PXMinus, state.PXPlus);
      }
      break;
      case TSeriesPointerStyle.psRightTriangle:
      {
        DrawSideTriangle(this, ref state, state.PXPlus, state.PXMinus);
      }
      break;
      case TSeriesPointerStyle.psCross:
      {
        DrawCross(this, ref state);
      }
      break;
      case TSeriesPointerStyle.psDiagCross:
      {
        DrawDiagonalCross(this, ref state);
      }
      break;
      case TSeriesPointerStyle.psStar:
      {
        // The star is the upright cross followed by the diagonal cross over the same box.
        DrawCross(this, ref state);
        DrawDiagonalCross(this, ref state);
      }
      break;
      case TSeriesPointerStyle.psDiamond:
      {
        DrawDiamond(this, ref state);
      }
      break;
      // The small dot sets one pixel to the brush color and ignores both sizes.
      case TSeriesPointerStyle.psSmallDot:
      if (state.Is3D) {
        state.ACanvas[state.px, state.py, GetMiddleZ()] = state.ACanvas.Brush.Color;
      } else {
        state.ACanvas[state.px, state.py] = state.ACanvas.Brush.Color;
      }
      break;
      case TSeriesPointerStyle.psHexagon:
      {
        DrawHexagon(ref state, this);
      }
      break;
    }
    // The gradient is painted over the drawn shape and depends on the PT or PF values the shape
    // helper just stored.
    if (Gradient.Visible) {
      DrawGradient(ref state, this);
    }
    // Blending is ended only when it was begun, because tmpBlend is null otherwise.
    if (Transparency > 0) {
      state.ACanvas.EndBlending(tmpBlend);
    }
  }
  /// <summary>
  /// A visible pen takes ColorValue when its color is the sentinel, and its own color otherwise. A
  /// hidden pen sets the canvas pen to clear only if it is not clear already.
  /// </summary>
  public void PrepareCanvas(  TCanvas3D ACanvas, TColor ColorValue  )  {
    TColor tmpColor;
    if (Pen.Visible) {
      if (Pen.Color == DefaultColor) {
        ACanvas.AssignVisiblePenColor(Pen, ColorValue);
      } else {
        TPen LPen;
        LPen = Pen;
        ACanvas.AssignVisiblePenColor(LPen, LPen.Color);
      }
    } else if (ACanvas.Pen.Style != TPenStyle.psClear) {
      ACanvas.Pen.Style = TPenStyle.psClear;
    }
    // A sentinel brush color becomes ColorValue for a solid brush and the brush's BackColor for
    // any other style. For example, a sentinel color with a hatched brush takes BackColor.
    tmpColor = Brush.Color;
    if (tmpColor == DefaultColor) {
      if (Brush.Style == TBrushStyle.bsSolid) {
        tmpColor = ColorValue;
      } else {
        tmpColor = Brush.BackColor;
      }
    }
    ACanvas.AssignBrush(Brush, tmpColor, ColorValue);
  }


  /// <summary>
  /// Color is another name for the brush color.
  /// </summary>
  [Browsable(false)]
  new public TColor Color {
    get {
      TColor result = default(TColor);
      result = GetColor();
      return result;
    }
    [param: In]
    set {
      SetColor(value); 
    }
  }


  [Browsable(false)]
  new public TChartSeries ParentSeries {
    get {
      TChartSeries result = default(TChartSeries);
      result = FSeries;
      return result;
    }
  }


  /// <summary>
  /// Reads the larger half size and writes the same value to both, through SetSize.
  /// </summary>
  [Browsable(false)]
  new public int Size {
    get {
      int result = 0;
      result = GetSize();
      return result;
    }
    [param: In]
    set {
      SetSize(value); 
    }
  }


  [Browsable(true)]
  new public TChartBrush Brush {
    get {
      TChartBrush result = default(TChartBrush);
      result = base.Brush;
      return result;
    }
    set {
      base.Brush = value;
    }
  }


  [Browsable(true), DefaultValue((short)(-1))]
  new public bool Dark3D {
    get {
      bool result = default(bool);
      result = FDark3D;
      return result;
    }
    set {
      SetDark3D(value); 
    }
  }


  [DefaultValue((short)(-1)), Browsable(true)]
  new public bool Draw3D {
    get {
      bool result = default(bool);
      result = FDraw3D;
      return result;
    }
    set {
      SetDraw3D(value); 
    }
  }


  [Browsable(true)]
  new public TTeeGradient Gradient {
    get {
      TTeeGradient result = default(TTeeGradient);
      result = FGradient;
      return result;
    }
    [param: In]
    set {
      SetGradient(value); 
    }
  }


  [DefaultValue(4), Browsable(true)]
  new public int HorizSize {
    get {
      int result = 0;
      result = FHorizSize;
      return result;
    }
    set {
      SetHorizSize(value); 
    }
  }


  /// <summary>
  /// Turns on the margin growth done in CalcHorizMargins and CalcVerticalMargins.
  /// </summary>
  [Browsable(true)]
  new public bool InflateMargins {
    get {
      bool result = default(bool);
      result = FInflate;
      return result;
    }
    set {
      SetInflate(value); 
    }
  }


  [Browsable(true)]
  new public TChartPen Pen {
    get {
      TChartPen result = default(TChartPen);
      result = base.Pen;
      return result;
    }
    set {
      base.Pen = value;
    }
  }


  [Browsable(true)]
  new public TTeeShadow Shadow {
    get {
      TTeeShadow result = default(TTeeShadow);
      result = FShadow;
      return result;
    }
    [param: In]
    set {
      SetShadow(value); 
    }
  }


  [Browsable(true)]
  new public TSeriesPointerStyle Style {
    get {
      TSeriesPointerStyle result = default(TSeriesPointerStyle);
      result = FStyle;
      return result;
    }
    set {
      SetStyle(value); 
    }
  }


  [DefaultValue((short)0), Browsable(true)]
  new public TTeeTransparency Transparency {
    get {
      TTeeTransparency result = default(TTeeTransparency);
      result = FTransparency;
      return result;
    }
    [param: In]
    set {
      SetTransparency(value); 
    }
  }


  [DefaultValue(4), Browsable(true)]
  new public int VertSize {
    get {
      int result = 0;
      result = FVertSize;
      return result;
    }
    set {
      SetVertSize(value); 
    }
  }


  [Browsable(true)]
  new public bool Visible {
    get {
      bool result = default(bool);
      result = base.Visible;
      return result;
    }
    set {
      base.Visible = value;
    }
  }

  /// <summary>
  /// Draws two lines, from the top-left to the bottom-right corner and from the top-right to the
  /// bottom-left corner. Each ends one pixel past the opposite corner, the same +1 used for the
  /// rectangle's edges. In 3D both lines lie at StartZ.
  /// </summary>
  static private void  DrawDiagonalCross( [In] TSeriesPointer Self, [In] ref PointerDrawState state  ) {
    if (state.Is3D) {
      state.ACanvas.LineWithZ(state.PXMinus, state.PYMinus, state.PXPlus + 1, state.PYPlus + 1, Self.GetStartZ());
      state.ACanvas.LineWithZ(state.PXPlus, state.PYMinus, state.PXMinus - 1, state.PYPlus + 1, Self.GetStartZ());
    } else {
      state.ACanvas.Line(state.PXMinus, state.PYMinus, state.PXPlus + 1, state.PYPlus + 1);
      state.ACanvas.Line(state.PXPlus, state.PYMinus, state.PXMinus - 1, state.PYPlus + 1);
    }
  }
  
  /// <summary>
  /// The vertical line runs through px and the horizontal line through py, each spanning the box
  /// with a one-pixel extension at the far end.
  /// </summary>
  static private void  DrawCross( [In] TSeriesPointer Self, [In] ref PointerDrawState state  ) {
    if (state.Is3D) {
      state.ACanvas.VertLine3D(state.px, state.PYMinus, state.PYPlus + 1, Self.GetStartZ());
      state.ACanvas.HorizLine3D(state.PXMinus, state.PXPlus + 1, state.py, Self.GetStartZ());
    } else {
      state.ACanvas.DoVertLine(state.px, state.PYMinus, state.PYPlus + 1);
      state.ACanvas.DoHorizLine(state.PXMinus, state.PXPlus + 1, state.py);
    }
  }
  
  /// <summary>
  /// Projects the three PT vertices in place onto the 3D canvas at StartZ.
  /// </summary>
  static private void  CalcTriangle3D( [In] TSeriesPointer Self, [In] ref PointerDrawState state  ) {
    state.PT[0] = state.ACanvas.Calculate3DPosition(state.PT[0], Self.GetStartZ());
    state.PT[1] = state.ACanvas.Calculate3DPosition(state.PT[1], Self.GetStartZ());
    state.PT[2] = state.ACanvas.Calculate3DPosition(state.PT[2], Self.GetStartZ());
  }
  
  /// <summary>
  /// With y growing downward, a positive DeltaY puts the base at py + DeltaY and the apex above it.
  /// For py 50 and tmpVert 4, the base is at y 54 and the apex at y 46. In 3D with Draw3D on, a
  /// pyramid is drawn and PT is never filled, which is why DrawGradient returns early for triangles
  /// in that case.
  /// </summary>
  static private void  DrawTriangle( [In] ref PointerDrawState state, [In] TSeriesPointer Self, int DeltaY  ) {
    if (Self.Draw3D == false || state.Is3D == false) {
      state.PT[0] = new TPoint(state.PXMinus, state.py + DeltaY);
      state.PT[1] = new TPoint(state.PXPlus, state.py + DeltaY);
      state.PT[2] = new TPoint(state.px, state.py - DeltaY);
      if (state.Is3D) {
        CalcTriangle3D(Self, ref state);
      }
    }
    if (state.Is3D && Self.Draw3D) {
      state.ACanvas.Pyramid(true, state.PXMinus, state.py - DeltaY, state.PXPlus, state.py + DeltaY, Self.GetStartZ(), Self.GetEndZ(), Self.FDark3D);
    } else {
      state.ACanvas.Polygon(state.PT);
    }
  }
  
  /// <summary>
  /// Resizes P to six entries, keeping up to six old points, then overwrites all six. The side
  /// vertices sit tmpVert / 2 from the centre, using integer division: for py 50 and tmpVert 4, the
  /// y values are 46, 48, 52, 54, 52 and 48. In 3D every vertex is projected at StartZ.
  /// </summary>
  static private void  CalcHexagonPoints( [In] TSeriesPointer Self, [In] ref PointerDrawState state, ref TPoint[] P  )  {
    int I;
    TPoint[] oldPoints = P;
    P = new TPoint[6];
    if (oldPoints != null) {
      int count = oldPoints.Length;
      if (count > 6) {
        count = 6;
      }
      if (count > 0) {
        Array.Copy(oldPoints, P, count);
      }
    }
    int tmpMiddle;
    tmpMiddle = state.tmpVert / 2;
    P[0] = new TPoint(state.px, state.PYMinus);
    P[1] = new TPoint(state.PXPlus, state.py - tmpMiddle);
    P[2] = new TPoint(state.PXPlus, state.py + tmpMiddle);
    P[3] = new TPoint(state.px, state.PYPlus);
    P[4] = new TPoint(state.PXMinus, state.py + tmpMiddle);
    P[5] = new TPoint(state.PXMinus, state.py - tmpMiddle);
    if (state.Is3D) {
      {for (I = 0; I <= 5; I++) {
        P[I] = state.ACanvas.Calculate3DPosition(P[I], Self.GetStartZ());
      }}
    }
  }
  
  /// <summary>
  /// R is the marker box. With a visible pen, its left and top are moved in by the pen width so the
  /// gradient does not paint over the outline. This helper reads ParentChart, so a chart must be
  /// attached.
  /// </summary>
  static private void  DrawGradient( [In] ref PointerDrawState state, [In] TSeriesPointer Self  ) {
    TPoint[] hexagon = null;
    TRect R;
    if (Self.Pen.Visible) {
      R.Left = state.PXMinus + Self.Pen.Width;
      R.Top = state.PYMinus + Self.Pen.Width;
      R.Bottom = state.PYPlus;
      R.Right = state.PXPlus;
    } else {
      R.Left = state.PXMinus;
      R.Top = state.PYMinus;
      R.Bottom = state.PYPlus;
      R.Right = state.PXPlus;
    }
    bool OldAutoRepaint;
    bool tmpHor;
    bool tmpVert;
    // Unless FullGradient is set, the gradient ends in the point's color. AutoRepaint is switched
    // off around that assignment so the change does not start a repaint, then restored.
    if (Self.FullGradient == false) {
      OldAutoRepaint = Self.ParentChart.AutoRepaint;
      Self.ParentChart.AutoRepaint = false;
      Self.Gradient.EndColor = state.ColorValue;
      Self.ParentChart.AutoRepaint = OldAutoRepaint;
    }
    // In a non-orthogonal view a rectangle is filled through its four projected corners in PF. The
    // right and bottom edges are also moved in by the pen width.
    if (Self.ParentChart.View3DOptions.Orthogonal == false && state.AStyle == TSeriesPointerStyle.psRectangle) {
      if (Self.Pen.Visible) {
        R.Right = R.Right - Self.Pen.Width;
        R.Bottom = R.Bottom - Self.Pen.Width;
      }
      state.ACanvas.FourPointsFromRect(R, Self.GetStartZ(), ref state.PF);
      Self.Gradient.Draw(state.ACanvas, ref state.PF);
    } else {
      if (state.Is3D) {
        R = state.ACanvas.CalcRect3D(R, Self.GetStartZ());
      }
      tmpHor = false;
      tmpVert = false;
      // Each style sets the clip its gradient needs. The diamond reuses PF from DrawDiamond and
      // the triangles reuse PT. Styles not listed here, such as the crosses and the dot, return
      // before any clip is set.
      switch (state.AStyle) {
        case TSeriesPointerStyle.psRectangle:
        state.ACanvas.ClipRectangle(R);
        break;
        case TSeriesPointerStyle.psCircle:
        state.ACanvas.ClipEllipse(R, false);
        break;
        case TSeriesPointerStyle.psDiamond:
        tmpHor = true;
        break;
        case TSeriesPointerStyle.psLeftTriangle:
        case TSeriesPointerStyle.psRightTriangle:
        tmpVert = true;
        break;
        case TSeriesPointerStyle.psTriangle:
        case TSeriesPointerStyle.psDownTriangle:
        if (Self.Draw3D && state.Is3D) {
          return;
        }
        tmpVert = true;
        break;
        case TSeriesPointerStyle.psHexagon:
        {
          CalcHexagonPoints(Self, ref state, ref hexagon);
          state.ACanvas.ClipPolygon(hexagon, 6, false);
          hexagon = null;
        }
        break;
        default:
        return;
      }
      // The diamond gradient follows the PF corners. Triangles clip to PT and fill its bounding
      // rectangle. The rectangle, circle and hexagon fill R inside the clip set above.
      if (tmpHor) {
        Self.Gradient.Draw(state.ACanvas, ref state.PF);
      } else if (tmpVert) {
        state.ACanvas.ClipPolygon(state.PT, 3, false);
        Self.Gradient.Draw(state.ACanvas, TeCanvas.Units.TeCanvas.RectFromPolygon(state.PT, 3), 0);
      } else {
        Self.Gradient.Draw(state.ACanvas, R, 0);
      }
      state.ACanvas.UnClipRectangle();
    }
  }
  
  /// <summary>
  /// Left is the x of the apex and Right the x of the vertical base. Passing PXMinus as Left gives
  /// a triangle pointing left, and PXPlus points it right.
  /// </summary>
  static private void  DrawSideTriangle( [In] TSeriesPointer Self, [In] ref PointerDrawState state, int Left, int Right  )  {
    state.PT[0] = new TPoint(Left, state.py);
    state.PT[1] = new TPoint(Right, state.PYPlus);
    state.PT[2] = new TPoint(Right, state.PYMinus);
    if (state.Is3D) {
      CalcTriangle3D(Self, ref state);
    }
    state.ACanvas.Polygon(state.PT);
  }
  
  /// <summary>
  /// Computes the six vertices, projected if 3D, and fills them as one polygon.
  /// </summary>
  static private void  DrawHexagon( [In] ref PointerDrawState state, [In] TSeriesPointer Self  ) {
    TPoint[] hexagon = null;
    CalcHexagonPoints(Self, ref state, ref hexagon);
    state.ACanvas.Polygon(hexagon);
    hexagon = null;
  }
  
  /// <summary>
  /// Vertices run left, top, right and bottom around the centre. They stay in PF so DrawGradient
  /// can fill a diamond later in the same call.
  /// </summary>
  static private void  DrawDiamond( [In] TSeriesPointer Self, [In] ref PointerDrawState state  )  {
    state.PF[0] = new TPoint(state.PXMinus, state.py);
    state.PF[1] = new TPoint(state.px, state.PYMinus);
    state.PF[2] = new TPoint(state.PXPlus, state.py);
    state.PF[3] = new TPoint(state.px, state.PYPlus);
    if (state.Is3D) {
      state.PF[0] = state.ACanvas.Calculate3DPosition(state.PF[0], Self.GetStartZ());
      state.PF[1] = state.ACanvas.Calculate3DPosition(state.PF[1], Self.GetStartZ());
      state.PF[2] = state.ACanvas.Calculate3DPosition(state.PF[2], Self.GetStartZ());
      state.PF[3] = state.ACanvas.Calculate3DPosition(state.PF[3], Self.GetStartZ());
    }
    state.ACanvas.Polygon(state.PF);
  }
  
  /// <summary>
  /// Only rectangles, circles and hexagons get a shadow. It uses the box without the +1 edge
  /// extension, and every other style draws nothing here.
  /// </summary>
  static private void  DrawShadow( [In] TSeriesPointer Self, [In] ref PointerDrawState state  ) {
    TPoint[] hexagon = null;
    TRect tmpRect;
    tmpRect.Left = state.PXMinus;
    tmpRect.Top = state.PYMinus;
    tmpRect.Bottom = state.PYPlus;
    tmpRect.Right = state.PXPlus;
    switch (state.AStyle) {
      case TSeriesPointerStyle.psRectangle:
      Self.Shadow.Draw(state.ACanvas, tmpRect, Self.GetStartZ(), 0);
      break;
      case TSeriesPointerStyle.psCircle:
      Self.Shadow.DrawEllipse(state.ACanvas, tmpRect, Self.GetStartZ());
      break;
      case TSeriesPointerStyle.psHexagon:
      {
        CalcHexagonPoints(Self, ref state, ref hexagon);
        Self.Shadow.Draw(state.ACanvas, hexagon);
        hexagon = null;
      }
      break;
    }
  }
  
  /// <summary>
  /// Creates pointers for a series. Its static constructor stores a shared instance in Instance2
  /// and makes sure TSeriesPointer's own static constructor has run. The instance constructor
  /// records TSeriesPointer's type handle and its parent metaclass.
  /// </summary>
  [ComVisible(false)]
  [CLSCompliant(false)]
  public class SeriesPointerFactory : TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass {
    static SeriesPointerFactory() {
      Instance2 = new TSeriesPointer.SeriesPointerFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSeriesPointer).TypeHandle);
    }

    public SeriesPointerFactory() : base() {
      FInstanceTypeHandle = typeof(TSeriesPointer).TypeHandle;
      FClassParent = TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass.cbi;
    }

    public virtual object CreatePointer(TChartSeries AOwner) {
      object result = new TSeriesPointer(AOwner);
      return result;
    }
  }
}
}
