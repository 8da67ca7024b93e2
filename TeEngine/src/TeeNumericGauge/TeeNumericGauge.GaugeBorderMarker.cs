/*
 * Builds a gauge series that draws a framed face inside a band of the chart rectangle, along with
 * its ring-shaped border and a marker tool tied to a gauge. When the series draws, DrawAllValues
 * first picks this gauge's band with CalcOrigRect. SetValues then shrinks a working copy of that
 * band by the frame's thickness, the frame paints nested brush layers into the full band, and
 * DrawFace fills the shrunk rectangle. The gauge keeps one value, in the first entry of its value
 * list: SetValue adds that entry when the list is empty and otherwise overwrites it, raising
 * OnChange. Frame and face colours come from an optional gauge palette, falling back to the
 * chart's default colours, and the border reads its ring colours from its owning gauge.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Vcl;
using TeeProcs;
using TeePenDlg;
using TeCanvas;
using TeeBrushDlg;
using TeEngine;
using TeeTools;

namespace TeeNumericGauge
{
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
[Borland.Delphi.TUnitName("TeeNumericGauge")]
public partial class TCustomGauge : TChartSeries
{
  [System.CLSCompliant(false)]
  [ComVisible(false)]
  public partial class CustomGaugeFactory : SeriesClass
  {
    /// <summary>
    /// Records TCustomGauge's type handle and parent class reference, so CreateInstance can build a
    /// gauge owned by the given component.
    /// </summary>
    public CustomGaugeFactory() : base() {FInstanceTypeHandle = typeof(TCustomGauge).TypeHandle; FClassParent = TChartSeries.SeriesClass.cbx;}

    /// <summary>
    /// Installs the prototype factory and forces TCustomGauge's static constructor to run, which in
    /// turn runs the unit's class constructor.
    /// </summary>
    static CustomGaugeFactory() {Prototype = new TCustomGauge.CustomGaugeFactory();RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.TCustomGauge).TypeHandle);}

    public override object CreateInstance(Component AOwner) {object instance = default(object); instance = (object)new TCustomGauge(AOwner); return instance;}
  }

  /// <summary>
  /// Gauges stay out of the legend and skip visible-point calculation. The face gets a
  /// bottom-to-top gradient and no shadow.
  /// </summary>
  public TCustomGauge(Component AOwner) : base(AOwner)
  {
    ShowInLegend = false;
    CalcVisiblePoints = false;
    // The frame keeps this gauge as owner for repaints and palette lookups. Its constructor
    // already calls GetPaletteColor, which returns chart defaults, or 0 when no parent chart is
    // set yet.
    FFrame = new TFramedBorder(this);
    // The face starts with no parent chart; SetParentChart attaches it later.
    FFace = new TTeeShape(null);
    TTeeGradient gradient = Face.Gradient;
    gradient.Visible = true;
    gradient.Direction = TGradientDirection.gdBottomTop;
    Face.Brush.Color = (TColor)0xFFFFFF;
    Face.Shadow.Visible = false;
    Face.Shadow.DefaultVisible = false;
    // Adds one random value from 0 up to 100, so GetValue can read MandatoryValueList[0] straight
    // away.
    Add(100 * Borland.Delphi.Units.System.Random(), "", (TColor)0x20000000);
  }

  /// <summary>
  /// The Disposed_ guard makes a second call do nothing. Face and frame are freed and their fields
  /// cleared before the base series is disposed.
  /// </summary>
  public override void Dispose()
  {
    if (! Disposed_)
    {
      object tmpFFace = FFace;Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpFFace);FFace = tmpFFace as TTeeShape;
      object tmpFFrame = FFrame;Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpFFrame);FFrame = tmpFFrame as TFramedBorder;
      base.Dispose();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Face, frame and value go through their setters, which copy contents into this gauge's own
  /// objects rather than sharing the source's.
  /// </summary>
  public override void Assign(MarshalByRefObject Source)
  {
    if (Source is TCustomGauge)
    {
      TCustomGauge src = Source as TCustomGauge;
      Face = src.Face;
      Frame = src.Frame;
      Value = src.Value;
    }
    base.Assign(Source);
    // Sets both the frame's Circled flag and its stored default to false.
    FFrame.SetDefaultCircled(false);
  }

  /// <summary>
  /// Hit test against the band from the last CalcOrigRect: any point inside it returns index 0, the
  /// gauge's single point, and anything outside returns -1.
  /// </summary>
  public override int Clicked(int x, int y)
  {
    int Result = 0;
    TPoint p = new TPoint();p.X = x;p.Y = y;
    if (Borland.Vcl.Units.Types.PtInRect(IOrigRect, p))
      Result = 0;
    else
      Result = -1;
    return Result;
  }

  /// <summary>
  /// With no gauge palette, falls back to the parent chart's default colour for Index, or 0 without
  /// a chart. With a palette, indices past the end are clamped, so a 3-colour palette asked for
  /// index 5 returns entry 2.
  /// </summary>
  public TColor GetPaletteColor(int Index)
  {
    TColor Result = (TColor)0;
    int tmp = GaugeColorPalette == null ? 0 : GaugeColorPalette.Length;
    if (tmp == 0)
    {
      if (ParentChart != null)
        Result = ParentChart.GetDefaultColor(Index);
      else
        Result = (TColor)0L;
    }
    else
    {
      if (Index >= tmp)
        Index = tmp - 1;
      Result = GaugeColorPalette[Index];
    }
    return Result;
  }

    [Browsable(false)] public TTeeShape Face
    {
      get { TTeeShape Result = default(TTeeShape); Result = FFace; return Result; }
      [param: In]
      set { SetFace(value);}
    }

    [Browsable(false)] public TFramedBorder Frame
    {
      get { TFramedBorder Result = default(TFramedBorder); Result = FFrame; return Result; }
      [param: In]
      set { SetFrame(value);}
    }

    [Browsable(false)] public double Value
    {
      get { double Result = default(double); Result = GetValue(); return Result; }
      [param: In]
      set { SetValue(value);}
    }

    /// <summary>
    /// Both accessors are synchronized, so reads and writes of the handler lock on the gauge
    /// instance.
    /// </summary>
    [Browsable(false)] public TNotifyEvent OnChange
    {
      [MethodImpl(MethodImplOptions.Synchronized)]get { TNotifyEvent __OnChange = default(TNotifyEvent); __OnChange = FOnChange; return __OnChange; }
      [param: In][MethodImpl(MethodImplOptions.Synchronized)]set { FOnChange = value;}
    }

  /// <summary>
  /// Reads the first value entry; this needs at least one point, which the constructor adds.
  /// </summary>
  internal double GetValue()
  {
    double Result = 0;
    Result = MandatoryValueList[0];
    return Result;
  }

  /// <summary>
  /// Copies Value's settings into the existing face instead of replacing the reference, so the
  /// gauge keeps owning FFace.
  /// </summary>
  internal void SetFace([In] TTeeShape Value)
  {
    ((TTeeCustomShape)Face).Assign(Value);
  }

  internal void SetFrame([In] TFramedBorder Value)
  {
    FFrame.Assign(Value);
  }

  /// <summary>
  /// Starts from the chart rectangle, trims it for the frame shadow, then splits the height evenly
  /// among the visible gauges and takes this gauge's band at full width. Example: height 300, three
  /// visible gauges, this one second. Mx is 100 and Pos is 1, so Y is top+100 and the band is
  /// min(300,100)-3 = 97 high.
  /// </summary>
  protected internal virtual void CalcOrigRect()
  {
    IOrigRect = ParentChart.ChartRect;
    int tmpS = 0;
    TCustomAxisPanel TeeSelf = default(TCustomAxisPanel);
    int I = 0;
    int N = 0;
    int myH = 0;
    int Mx = 0;
    int W = 0;
    int X = 0;
    int Y = 0;
    int Pos = 0;
    TeCanvas.TTeeShadow tmp = Frame.Shadow;
    // A positive shadow offset is taken off Right or Bottom. A zero or negative offset is added to
    // Left or Top.
    if (tmp.Visible)
    {
      if (tmp.HorizSize > 0)
        IOrigRect.Right = IOrigRect.Right - tmp.HorizSize;
      else
        IOrigRect.Left = IOrigRect.Left + tmp.HorizSize;
      if (tmp.VertSize > 0)
        IOrigRect.Bottom = IOrigRect.Bottom - tmp.VertSize;
      else
        IOrigRect.Top = IOrigRect.Top + tmp.VertSize;
    }
    myH = IOrigRect.Bottom - IOrigRect.Top;
    N = 0;
    Pos = 0;
    TeeSelf = ParentChart;
    // Counts only visible TCustomGauge series, in series order, so hidden gauges and other series
    // types get no band.
    for (I = 0; I <= TeeSelf.SeriesCount() - 1; I++)
    {
      if (TeeSelf[I] is TCustomGauge && TeeSelf[I].Visible)
      {
        N++;
        if (TeeSelf[I].Equals(this))
          Pos = N - 1;
      }
    }
    // With no visible gauges, the rectangle stays the shadow-trimmed chart rectangle.
    if (N != 0)
    {
      Mx = (IOrigRect.Bottom - IOrigRect.Top) / N;
      // Bands start Mx apart but are Mx-3 tall, which leaves a 3-pixel gap between stacked gauges.
      tmpS = (int)(Borland.Vcl.Units.Math.Min(myH, Mx) - 3);
      W = IOrigRect.Right - IOrigRect.Left;
      X = IOrigRect.Left;
      Y = IOrigRect.Top;
      if (N == 1)
        Y += 0;
      else
        Y += (int)(Mx * Pos);
      TRect tmpRect = new TRect();tmpRect.Left = (int)X;tmpRect.Top = (int)Y;tmpRect.Bottom = (int)(Y + tmpS);tmpRect.Right = (int)(X + W);
      IOrigRect = tmpRect;
    }
  }

  /// <summary>
  /// Order matters. CalcOrigRect must run first, because the frame's rectangle and INewRect both
  /// copy IOrigRect. SetValues must shrink INewRect before DrawFace uses it. The frame is drawn
  /// first, so the face paints over its centre.
  /// </summary>
  protected internal override void DrawAllValues()
  {
    CalcOrigRect();
    GaugeRectState state = new GaugeRectState();
    state.tmpR = IOrigRect;
    INewRect = IOrigRect;
    SetValues();
    DrawGaugeFrame(ref state, this);
    DrawFace();
  }

  /// <summary>
  /// The frame is drawn into the unshrunk band, and only when it is visible.
  /// </summary>
  private static void DrawGaugeFrame([In] ref GaugeRectState state, [In] TCustomGauge gauge)
  {
    if (gauge.Frame.Visible)
      gauge.Frame.Draw(state.tmpR);
  }

  /// <summary>
  /// A visible face pen takes its width off the right and bottom of INewRect. With a circled frame,
  /// the face is clipped to the inscribed ellipse, and the clip is removed afterwards so later
  /// painting is not clipped.
  /// </summary>
  protected internal virtual void DrawFace()
  {
    if (Face.Pen.Visible)
    {
      INewRect.Right = INewRect.Right - Face.Pen.Width;
      INewRect.Bottom = INewRect.Bottom - Face.Pen.Width;
    }
    if (Frame.Circled)
      ParentChart.Canvas.ClipEllipse(INewRect, false);
    Face.DrawRectRotated(ParentChart, INewRect, 0, 0);
    if (Frame.Circled)
      ParentChart.Canvas.UnClipRectangle();
  }

  /// <summary>
  /// Replaces the gauge palette with a copy of Palette, which is empty when Palette is null. Then
  /// it sets the face gradient from entries 3 to 5 and, through Frame.GetPalette, the rings from
  /// entries 0 to 2. Because of the clamping in GetPaletteColor, a 4-colour palette gives the face
  /// gradient entry 3 three times.
  /// </summary>
  protected internal virtual void SetGaugePalette([In] params TColor[] Palette)
  {
    GaugeColorPalette = null;
    TCustomGauge TeeSelf = this;
    TColor[] TeeSelf1 = GaugeColorPalette;
    {
      int imax = (Palette == null ? 0 : Palette.Length) - 1;
      TColor[] src = TeeSelf1;
      int tmpsrcCount = (Palette == null ? 0 : Palette.Length) - 1 + 1;
      TColor[] dst = new TColor[(tmpsrcCount < 0) ? 0 : tmpsrcCount];
      if (tmpsrcCount > 0 && src != null)
      {
        int len;
        if ((len = src.Length) > tmpsrcCount) 
          len = tmpsrcCount;
        if (len > 0)
          Array.Copy((Array)src, (Array)dst, len);
      }
      TeeSelf.GaugeColorPalette = dst;
      for (int i = 0; i <= imax; i++)
        GaugeColorPalette[i] = Palette[i];
    }
    FFace.Gradient.StartColor = GetPaletteColor(3);
    FFace.Gradient.MidColor = GetPaletteColor(4);
    FFace.Gradient.EndColor = GetPaletteColor(5);
    if (FFrame != null)
      Frame.GetPalette();
  }

  protected internal override void SetParentChart([In] TCustomAxisPanel Value)
  {
    base.SetParentChart(Value);
    if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & 8) == 0)
      Face.ParentChart = ParentChart;
  }

  /// <summary>
  /// With no points, adds one and raises OnChange. Otherwise it overwrites the first value,
  /// repaints and raises OnChange only when the value differs, so setting the same value twice
  /// raises no event.
  /// </summary>
  protected internal virtual void SetValue([In] double AValue)
  {
    if (XValues.Count == 0)
    {
      Add(AValue, "", (TColor)0x20000000);
      if (FOnChange != null)
        FOnChange(this);
    }
    else
    {
      if (MandatoryValueList[0] != AValue)
      {
        MandatoryValueList[0] = AValue;
        Repaint();
        if (FOnChange != null)
          FOnChange(this);
      }
    }
  }

  /// <summary>
  /// Insets INewRect on every side by the frame's CalcWidth, so the face sits inside the frame.
  /// With the frame hidden, the face fills the whole band.
  /// </summary>
  protected internal virtual void SetValues()
  {
    if (Frame.Visible)
    {
      int tmp = Frame.CalcWidth(INewRect);
      Borland.Vcl.Units.Windows.InflateRect(ref INewRect, -tmp, -tmp);
    }
  }

  static TCustomGauge()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
  }
}
[Borland.Delphi.TUnitName("TeeNumericGauge")]
public partial class TFramedBorder : MarshalByRefObject, IDisposable, IPersistent
{
  [System.CLSCompliant(false)]
  [ComVisible(false)]
  public partial class FramedBorderFactory : Borland.Delphi.ClassReference
  {
    public FramedBorderFactory() : base() {FInstanceTypeHandle = typeof(TFramedBorder).TypeHandle;}

    static FramedBorderFactory() {Prototype = new TFramedBorder.FramedBorderFactory();RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.TFramedBorder).TypeHandle);}

    public virtual object CreateInstance(TChartSeries AOwner) {object instance = default(object); instance = (object)new TFramedBorder(AOwner); return instance;}
  }

  /// <summary>
  /// Visible starts true and Width at 10, a percentage used by CalcWidth. The shadow and the four
  /// brushes notify the owner's CanvasChanged when they change. GetPalette casts the owner to
  /// TCustomGauge, so AOwner must be a gauge.
  /// </summary>
  public TFramedBorder(TChartSeries AOwner) : base()
  {
    Borland.Vcl.TPersistentHelper.Create(this);
    FVisible = true;
    FWidth = 10;
    IOwner = AOwner;
    FShadow = new TeCanvas.TTeeShadow(IOwner.CanvasChanged);
    FBrush = new TFrameBrush(IOwner.CanvasChanged);
    FInner = new TFrameBrush(IOwner.CanvasChanged);
    FMiddle = new TFrameBrush(IOwner.CanvasChanged);
    FOuter = new TFrameBrush(IOwner.CanvasChanged);
    GetPalette();
  }

  /// <summary>
  /// Frees the four brushes and the shadow once; the Disposed_ flag stops a second call from
  /// freeing them again.
  /// </summary>
  public virtual void Dispose()
  {
    if (! Disposed_)
    {
      FOuter.Free();
      FMiddle.Free();
      FInner.Free();
      FBrush.Free();
      FShadow.Free();
      Disposed_ = true;
    }
  }

  /// <summary>
  /// Brushes and shadow are copied through setters into this border's own objects. FCircled,
  /// FVisible and FWidth are set directly, so no repaint is triggered. Sources of any other type go
  /// to the generic persistent assign.
  /// </summary>
  public virtual void Assign(MarshalByRefObject Source)
  {
    if (Source is TFramedBorder)
    {
      TFramedBorder Src = Source as TFramedBorder;
      FCircled = Src.FCircled;
      Brush = Src.Brush;
      InnerBrush = Src.FInner;
      MiddleBrush = Src.FMiddle;
      OuterBrush = Src.FOuter;
      Shadow = Src.Shadow;
      FVisible = Src.FVisible;
      FWidth = ((TFramedBorder)(Source)).FWidth;
    }
    else
      Borland.Vcl.TPersistentHelper.Assign(this, Source);
  }

  /// <summary>
  /// The outer, middle and inner rings take palette entries 0, 1 and 2 as their back colour, and
  /// also as their gradient end colour.
  /// </summary>
  internal void GetPalette()
  {
    FInner.BackColor = ((TCustomGauge)IOwner).GetPaletteColor(2);
    FInner.Gradient.EndColor = FInner.BackColor;
    FMiddle.BackColor = ((TCustomGauge)IOwner).GetPaletteColor(1);
    FMiddle.Gradient.EndColor = FMiddle.BackColor;
    FOuter.BackColor = ((TCustomGauge)IOwner).GetPaletteColor(0);
    FOuter.Gradient.EndColor = FOuter.BackColor;
  }

  /// <summary>
  /// Circled is streamed only when it differs from the default set by SetDefaultCircled;
  /// stored_Circled reports this.
  /// </summary>
  internal bool IsCircledStored()
  {
    bool Result = false;
    Result = ! Circled.Equals(DefaultCircled);
    return Result;
  }

  internal void SetBrush([In] TFrameBrush Value)
  {
    FBrush.Assign((MarshalByRefObject)Value);
  }

  /// <summary>
  /// SetCircled, SetVisible and SetWidth repaint the owner only when the value actually changes.
  /// </summary>
  internal void SetCircled([In] bool Value)
  {
    if (! FCircled.Equals(Value))
    {
      FCircled = Value;
      IOwner.Repaint();
    }
  }

  internal void SetInner([In] TFrameBrush Value)
  {
    FInner.Assign((MarshalByRefObject)Value);
  }

  internal void SetMiddle([In] TFrameBrush Value)
  {
    FMiddle.Assign((MarshalByRefObject)Value);
  }

  internal void SetOuter([In] TFrameBrush Value)
  {
    FOuter.Assign((MarshalByRefObject)Value);
  }

  internal void SetShadow([In] TeCanvas.TTeeShadow Value)
  {
    FShadow.Assign((MarshalByRefObject)Value);
  }

  internal void SetVisible([In] bool Value)
  {
    if (! FVisible.Equals(Value))
    {
      FVisible = Value;
      IOwner.Repaint();
    }
  }

  internal void SetWidth([In] int Value)
  {
    if (! FWidth.Equals(Value))
    {
      FWidth = Value;
      IOwner.Repaint();
    }
  }

  /// <summary>
  /// Width is a percentage of the rectangle's smaller side, rounded. Example: Width 10 on a 200 by
  /// 120 rectangle gives round(10*120*0.01) = 12 pixels.
  /// </summary>
  protected internal int CalcWidth([In] TRect R)
  {
    int Result = 0;
    Result = (int)(long)Math.Round(Width * Borland.Vcl.Units.Math.Min(R.Right - R.Left, R.Bottom - R.Top) * 0.01);
    return Result;
  }

  /// <summary>
  /// Draws the shadow if it is visible and non-zero, as an ellipse when circled, and clears the
  /// pen. It then paints the outer, middle, inner and main brushes, each inset further. The insets
  /// are 0.1, 0.7 and 0.2 of the thickness T, each rounded. With T = 12 they are 1, 8 and 2, so the
  /// main brush starts 11 pixels in, close to the 12 that SetValues takes off.
  /// </summary>
  protected internal void Draw(TRect R)
  {
    GaugeCanvasState state = new GaugeCanvasState();
    state.R = R;
    state.tmp = IOwner.ParentChart.Canvas;
    if (Shadow.Visible && ! Shadow.Size.Equals(0))
    {
      if (Circled)
        Shadow.DrawEllipse(state.tmp, state.R, 0);
      else
        Shadow.Draw(state.tmp, state.R);
    }
    state.tmp.Pen.Style = TPenStyle.psClear;
    DrawFrameBrush(ref state, this, FOuter);
    double tmpWidth = CalcWidth(state.R) * 0.1;
    Borland.Vcl.Units.Windows.InflateRect(ref state.R, (int)(-(long)Math.Round(tmpWidth)), (int)(-(long)Math.Round(tmpWidth)));
    DrawFrameBrush(ref state, this, FMiddle);
    Borland.Vcl.Units.Windows.InflateRect(ref state.R, (int)(-(long)Math.Round(7 * tmpWidth)), (int)(-(long)Math.Round(7 * tmpWidth)));
    DrawFrameBrush(ref state, this, FInner);
    Borland.Vcl.Units.Windows.InflateRect(ref state.R, (int)(-(long)Math.Round(2 * tmpWidth)), (int)(-(long)Math.Round(2 * tmpWidth)));
    DrawFrameBrush(ref state, this, FBrush);
  }

  /// <summary>
  /// A visible gradient takes precedence over the brush style; when circled, the gradient is
  /// clipped to the ellipse and the clip is then removed. Without a gradient, a non-clear brush
  /// fills an ellipse or rectangle, and a clear brush draws nothing, so the layer underneath shows
  /// through.
  /// </summary>
  private static void DrawFrameBrush([In] ref GaugeCanvasState state, [In] TFramedBorder border, TFrameBrush ABrush)
  {
    if (ABrush.Gradient.Visible)
    {
      if (border.Circled)
      {
        state.tmp.ClipEllipse(state.R, false);
        ABrush.Gradient.Draw(state.tmp, state.R, 0);
        state.tmp.UnClipRectangle();
      }
      else
        ABrush.Gradient.Draw(state.tmp, state.R, 0);
    }
    else if (ABrush.Style != TBrushStyle.bsClear)
    {
      state.tmp.AssignBrush(ABrush, ABrush.BackColor, ABrush.Color);
      TRect tmpR = state.R;
      if (border.Circled)
        state.tmp.Ellipse(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
      else
        state.tmp.Rectangle(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
    }
  }

  /// <summary>
  /// Sets both the current and the default value without repainting, so IsCircledStored returns
  /// false right afterwards.
  /// </summary>
  protected internal void SetDefaultCircled([In] bool Value)
  {
    FCircled = Value;
    DefaultCircled = FCircled;
  }

    [Browsable(true)] public TFrameBrush Brush
    {
      get { TFrameBrush Result = default(TFrameBrush); Result = FBrush; return Result; }
      [param: In]
      set { SetBrush(value);}
    }

    public bool Circled
    {
      get { bool Result = default(bool); Result = FCircled; return Result; }
      [param: In]set { SetCircled(value);}
    }

      public bool stored_Circled()
      {
        return IsCircledStored();
      }

    [Browsable(true)] public TFrameBrush InnerBrush
    {
      get { TFrameBrush Result = default(TFrameBrush); Result = FInner; return Result; }
      [param: In]
      set { SetInner(value);}
    }

    [Browsable(true)] public TFrameBrush MiddleBrush
    {
      get { TFrameBrush Result = default(TFrameBrush); Result = FMiddle; return Result; }
      [param: In]
      set { SetMiddle(value);}
    }

    [Browsable(true)] public TFrameBrush OuterBrush
    {
      get { TFrameBrush Result = default(TFrameBrush); Result = FOuter; return Result; }
      [param: In]
      set { SetOuter(value);}
    }

    [Browsable(true)] public TeCanvas.TTeeShadow Shadow
    {
      get { TeCanvas.TTeeShadow Result = default(TeCanvas.TTeeShadow); Result = FShadow; return Result; }
      [param: In]
      set { SetShadow(value);}
    }

      [System.ComponentModel.DefaultValue((short)-1)]
    [Browsable(true)] public bool Visible
    {
      get { bool Result = default(bool); Result = FVisible; return Result; }
      [param: In]
      set { SetVisible(value);}
    }

      /// <summary>
      /// Read by CalcWidth as a percentage, not as pixels.
      /// </summary>
      [System.ComponentModel.DefaultValue(10)]
    [Browsable(true)] public int Width
    {
      get { int Result = default(int); Result = FWidth; return Result; }
      [param: In]
      set { SetWidth(value);}
    }
  /// <summary>
  /// These persistence members forward to the shared persistent helper. The explicit interface
  /// versions route to the virtual methods, so subclass overrides are still used.
  /// </summary>
  protected internal virtual void AssignTo(MarshalByRefObject Dest)
  {
    Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
  }

  void IPersistent.AssignTo(MarshalByRefObject Dest)
  {
    this.AssignTo(Dest);
  }

  protected internal virtual void DefineProperties(TFiler Filer)
  {
    Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
  }

  void IPersistent.DefineProperties(TFiler Filer)
  {
    this.DefineProperties(Filer);
  }

  protected internal virtual MarshalByRefObject GetOwner()
  {
    return Borland.Vcl.TPersistentHelper.GetOwner(this);
  }

  MarshalByRefObject IPersistent.GetOwner()
  {
    return this.GetOwner();
  }

  public virtual string GetNamePath()
  {
    return Borland.Vcl.TPersistentHelper.GetNamePath(this);
  }

  public virtual IDesignerNotify GetRootDesigner()
  {
    return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
  }

  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
  public Borland.Delphi.ClassReference ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  /// <summary>
  /// These class-level helpers take the factory as the class reference and forward to the object
  /// helper.
  /// </summary>
  [Borland.Delphi.TMethod(4u)]
  public static string ClassName(TFramedBorder.FramedBorderFactory Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)(Self));
  }

  [Borland.Delphi.TMethod(4u)]
  public static bool ClassNameIs(TFramedBorder.FramedBorderFactory Self, [In] string Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)(Self), Name);
  }

  [Borland.Delphi.TMethod(4u)]
  [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
  public static Borland.Delphi.ClassReference ClassParent(TFramedBorder.FramedBorderFactory Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)(Self));
  }

  [Borland.Delphi.TMethod(4u)]
  public static Type ClassInfo(TFramedBorder.FramedBorderFactory Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)(Self));
  }

  [Borland.Delphi.TMethod(4u)]
  public static bool InheritsFrom(TFramedBorder.FramedBorderFactory Self, Borland.Delphi.ClassReference AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)(Self), AClass);
  }

  [Borland.Delphi.TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(TFramedBorder.FramedBorderFactory Self, [In] string AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)(Self), AName);
  }

  [Borland.Delphi.TMethod(4u)]
  public static string MethodName(TFramedBorder.FramedBorderFactory Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)(Self), ACode);
  }

  public object FieldAddress([In] string AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  static TFramedBorder()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
  }
}
[Borland.Delphi.TUnitName("TeeNumericGauge")]
public partial class TNumericMarker : TAnnotationTool
{
  [System.CLSCompliant(false)]
  [ComVisible(false)]
  public partial class NumericMarkerFactory : TAnnotationTool.AnnotationToolFactory
  {
    /// <summary>
    /// Records TNumericMarker's type handle and its parent factory, so CreateInstance can build a
    /// marker owned by the given component.
    /// </summary>
    public NumericMarkerFactory() : base() {FInstanceTypeHandle = typeof(TNumericMarker).TypeHandle; FClassParent = TeeTools.TAnnotationTool.AnnotationToolFactory.cnr;}

    static NumericMarkerFactory() {Prototype = new TNumericMarker.NumericMarkerFactory();RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.TNumericMarker).TypeHandle);}

    public override object CreateInstance(Component AOwner) {object instance = default(object); instance = (object)new TNumericMarker(AOwner); return instance;}
  }

  /// <summary>
  /// When attached to a gauge, the marker removes itself from that gauge's marker list before the
  /// base tool is disposed. The Disposed_ guard makes repeated calls do nothing.
  /// </summary>
  public override void Dispose()
  {
    if (! Disposed_)
    {
      if (FGauge != null)
      {
        TNumericMarkers TeeSelf = FGauge.Markers;
        TeeSelf.Delete(TeeSelf.IndexOf(this));
      }
      base.Dispose();
      Disposed_ = true;
    }
  }

    /// <summary>
    /// Read-only; returns the gauge this marker belongs to, or null.
    /// </summary>
    [Browsable(false)] public TNumericGauge Gauge
    {
      get { TNumericGauge Result = default(TNumericGauge); Result = FGauge; return Result; }
    }

  static TNumericMarker()
  {
    RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
  }

  /// <summary>
  /// Passes the owner to the base annotation tool and sets nothing else.
  /// </summary>
  public TNumericMarker(Component AOwner) : base(AOwner)
  {
  }
}
}
