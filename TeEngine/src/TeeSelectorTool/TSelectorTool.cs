/*
 * Lets the user pick a part of a chart with the mouse, draw small square handles around whatever
 * is picked, and drag or resize it. A left-button press runs MouseDown, which hit-tests annotation
 * tools first and then the chart's own parts, stores the result in Part, FAnnotation, FShape and
 * FWall, and raises OnSelected through DoSelected. Later move events either drag FShape by the
 * offset kept in IDif or resize the chart from its bottom-right corner, and the release event
 * raises OnDragged or OnResized before StopDragging clears the flags. After each chart redraw
 * ChartEvent paints the handles for the current selection. The tool registers as a chart listener
 * and as a free-notification client of the selected series, so the selection is dropped when that
 * series becomes inactive or is removed.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using TeCanvas;
using TeEngine;
using TeeProcs;
using Chart;

namespace TeeSelectorTool
{
[TUnitName("TeeSelectorTool")]
public partial class TSelectorTool : TTeeCustomTool, ITeeEventListener
{
 
 
  /// <summary>
  /// Resets every selection field without raising OnSelected; callers that need the event follow it
  /// with DoSelected. Part.PointIndex is left as it was.
  /// </summary>
  internal void EmptySelection ()
{
  Part.Part = TChartClickedPartStyle.cpNone;
  Part.ASeries = null;
  Part.AAxis = null;
  FAnnotation = null;
  FShape = null;
  FWall = null;
}

 
 
  /// <summary>
  /// Maps the current selection to one object: an annotation wins over everything else, otherwise
  /// the clicked-part style picks the chart, wall, dragged shape, axis, series, marks or axis
  /// title. Styles not listed here yield null. The marks and axis-title cases read through
  /// Part.ASeries and Part.AAxis, so those must be set whenever Part.Part holds those styles.
  /// </summary>
  internal System.MarshalByRefObject GetSelection ()
{
    System.MarshalByRefObject result = null;
    if (Annotation != null)
      result = Annotation;
    else
      switch (Part.Part)
      {
      // No part selected means the whole chart counts as the selection.
      case TChartClickedPartStyle.cpNone :
        result = ParentChart;
        break;
      case TChartClickedPartStyle.cpChartRect :
        result = Wall;
        break;
      case TChartClickedPartStyle.cpLegend :
      // All title-like parts and the legend resolve to FShape, which MouseDown fills with the
      // matching chart object.
      case TChartClickedPartStyle.cpTitle :
      case TChartClickedPartStyle.cpFoot :
      case TChartClickedPartStyle.cpSubTitle :
      case TChartClickedPartStyle.cpSubFoot :
        result = DraggingShape;
        break;
      case TChartClickedPartStyle.cpAxis :
        result = Part.AAxis;
        break;
      case TChartClickedPartStyle.cpSeries :
        result = Part.ASeries;
        break;
      case TChartClickedPartStyle.cpSeriesMarks :
        result = Part.ASeries.Marks;
        break;
      case TChartClickedPartStyle.cpAxisTitle :
        result = Part.AAxis.Title;
        break;
      }

    return result;
}

 
 
  internal TeEngine.TChartSeries GetSeries ()
{
    TeEngine.TChartSeries result;
   result = Part.ASeries;

  return result;
}

 
 
  /// <summary>
  /// Repaints only when the size really changes, so setting the same value costs nothing.
  /// </summary>
  internal void SetHandleSize ( [In]System.Int32 Value ) 
{
  if (FHandleSize != Value) {
    FHandleSize = Value;
    Repaint();
  }
}

 
 
 
  internal void SetAnnotation ( [In]TeeTools.TAnnotationTool Value ) 
{
  // Runs when a part is selected or a different annotation is given; re-assigning the current
  // annotation with no part selected does nothing and raises no event.
  if ((Part.Part != TChartClickedPartStyle.cpNone) || !(FAnnotation == Value)) {
    // Clear all+reset (internal method)
    EmptySelection();
    // Assign value
    FAnnotation = Value;
    // FShape follows the annotation's shape so dragging and handle drawing work on it the same way
    // as on a legend or title.
    if (FAnnotation != null) 
      FShape = FAnnotation.Shape;
    else 
      FShape = null;
    Part.Part = TChartClickedPartStyle.cpNone;
    // Notify Event
    DoSelected();
  }
}

 
 
 
  internal void SetWall ( [In]TChartWall Value ) 
{
  // Same guard as SetAnnotation: skipped only if nothing is part-selected and the wall is
  // unchanged.
  if ((Part.Part != TChartClickedPartStyle.cpNone) || !(FWall == Value)) {
      // Clear all+reset (internal method)
      EmptySelection();
      Part.Part = TChartClickedPartStyle.cpNone;
      // Assign value
      FWall = Value;
      // Only the chart's back wall maps to cpChartRect; any other wall is stored in FWall while
      // Part.Part stays cpNone, so GetSelection then returns the chart rather than that wall.
      if ((FWall != null) && (FWall == (ParentChart as TCustomChart).BackWall)) 
        Part.Part = TChartClickedPartStyle.cpChartRect;
      // Notify Event
      DoSelected();
    }
}

 
 
 
  internal void SetSeries ( [In]TeEngine.TChartSeries Value ) 
{
  // Skipped only when the same series is already selected as a series.
  if (((Part.Part != TChartClickedPartStyle.cpSeries)) || !(Part.ASeries == Value))
  {
    // Remove old notification
    if (Part.ASeries != null)
      Part.ASeries.RemoveFreeNotification(this);

    // Clear all+reset
    EmptySelection();

    // Select Series as active selection
    Part.Part = TChartClickedPartStyle.cpSeries;
    Part.ASeries = Value;

    // If new series selected, add to free notification
    if (Part.ASeries != null) 
    {
      // Registering for free notification makes Notification clear the selection if this series is
      // removed, so Part.ASeries never keeps a removed series.
      Part.ASeries.FreeNotification(this);
      // The tool moves to the series' chart so handles are drawn and hit tests run there.
      ParentChart = Part.ASeries.ParentChart;
    }

    // A series selection starts with no particular point chosen.
    Part.PointIndex = -1;

    // Notify Event
    DoSelected();
  }

}

 
 
  protected internal override void ChartEvent ( [In] TChartToolEvent AEvent ) 
{
  base.ChartEvent(AEvent);

  // Handles are drawn after the chart has painted, never while printing, and only when DrawHandles
  // is on.
  if ((AEvent == TChartToolEvent.cteAfterDraw) && !ParentChart.Printing && FDrawHandles) 
  {
    {
      // The tool's own Pen and Brush are applied to the chart canvas before any handle is drawn.
      TChartBrush tmpSbrush = Brush;
      TCanvas3D tmpScanvas = ParentChart.Canvas;
      tmpScanvas.AssignVisiblePenColor(Pen, Pen.Color);
      tmpScanvas.AssignBrush(tmpSbrush, tmpSbrush.BackColor, tmpSbrush.Color);
    }

    // Annotation bounds come first, then a dragged shape's bounds; otherwise the clicked part
    // decides where the handles go.
    if (FAnnotation != null) 
      DrawBorder(this, FAnnotation.Bounds);
    else 
      if (FShape != null) 
        DrawBorder(this, FShape.ShapeBounds); 
      else 
        DrawBorder(this);
  }

}

 
 
  protected internal override void ChartMouseEvent ( [In] TChartMouseEvent AEvent ,
                                                     [In] TMouseButton Button ,
                                                     [In] TShiftState Shift ,
                                                     [In] System.Int32 X ,
                                                     [In] System.Int32 Y ) 
{
  // The mouse coordinates are copied into a MousePosition because the static helpers take it by
  // reference.
  MousePosition tmpPos;
  tmpPos.Y = Y;
  tmpPos.X = X;

  base.ChartMouseEvent(AEvent, Button, Shift, X, Y);
  // Double-click events are ignored entirely, so they neither select, drag nor resize.
  if (!Shift.Contains(TShiftStateEnum.ssDouble))
  {
    switch (AEvent) 
    {
      case TChartMouseEvent.cmeDown :
      if (Button == TMouseButton.mbLeft) 
      {
        // A press near the chart's bottom-right corner starts a chart resize instead of a
        // selection.
        if (this.AllowResizeChart && ClickedCorner(X, Y)) 
        {
          IResizingChart = true;
          IResized = false;
        } else
          MouseDown(ref tmpPos, this);
      }
      break;
      case TChartMouseEvent.cmeMove :
      // Dragging a shape takes priority over resizing; without a shape the move only resizes or
      // updates the cursor.
      if (IDragging && FShape != null) 
        MouseMove(ref tmpPos, this);
      else
        if (IResizingChart) 
        {
          // Alignment is cleared so explicit Width and Height are not overridden by the chart's
          // align setting.
          TCustomAxisPanel tmp = ParentChart;
          if (tmp.Align != TAlign.alNone) 
            tmp.Align = TAlign.alNone;
          // X and Y are chart-relative, so the mouse position becomes the new bottom-right corner;
          // for example a move to (500, 320) makes the chart 500 by 320.
          if (tmp.Width != X) 
            tmp.Width = X;
          if (tmp.Height != Y) 
            tmp.Height = Y;
          IResized = true;
          if (FOnResizing != null) 
            FOnResizing(this);
        } else
          if (Cursor != TCursor.crDefault) 
            UpdateToolCursor(this, ref tmpPos);
      break;
      case TChartMouseEvent.cmeUp :
      // OnDragged fires only if MouseMove really moved the shape, and OnResized only if at least
      // one resize move happened.
      if (IDragged && (FOnDragged != null)) 
        FOnDragged(this);
      if (IResized && (FOnResized != null)) 
        FOnResized(this);
      // All drag and resize flags are reset on every release, whatever started.
      StopDragging();
      break;
    }
  }
}

 
 
  protected internal virtual void DoSelected () 
{

  // Events are suppressed while the tool is being destroyed, when repainting or user handlers
  // could touch parts already freed.
  if (!ComponentState.Contains(TComponentStateEnum.csDestroying))
  {
    Repaint();
    if (get_OnSelected() != null) 
      get_OnSelected()(this);
  }
}

 
 
  protected internal override void Notification ( [In] System.ComponentModel.Component AComponent ,
                                                  [In] TOperation Operation ) 
{

  base.Notification(AComponent, Operation);
  // Setting Series to null also undoes the free notification and raises OnSelected.
  if ((Operation == TOperation.opRemove) && (AComponent == Part.ASeries))
    Series = null;
}

 
 
  protected internal override void SetParentChart ( [In]TeEngine.TCustomAxisPanel Value ) 
{
  // Listener registration changes only when the chart really changes, and is skipped for a chart
  // that is being destroyed.
  bool OldParent = ParentChart != Value;
  // Detaching must happen before the base call, while ParentChart still refers to the old chart.
  if (OldParent && (ParentChart != null) && 
      !ParentChart.ComponentState.Contains(TComponentStateEnum.csDestroying))
     ParentChart.RemoveListener(this);
  base.SetParentChart(Value);
  // After the base call ParentChart is the new chart, which now receives the tool as a listener.
  if (OldParent && (ParentChart != null) && 
      !ParentChart.ComponentState.Contains(TComponentStateEnum.csDestroying))
    ParentChart.Listeners.Add(this);
}

 
 
  protected internal void TeeEvent ( [In] TTeeEvent Event ) 
{   

  if (!ComponentState.Contains(TComponentStateEnum.csDestroying) && 
      Series != null) 
  {
    if (Event is TTeeSeriesEvent) 
    {
      // When the selected series reports seChangeActive the selection is cleared, so handles are
      // not left on a series that changed its active state.
      if (((Event as TTeeSeriesEvent).Event == TChartSeriesEvent.seChangeActive) && 
          ((Event as TTeeSeriesEvent).Series == Series)) 
        ClearSelection();
    }
  }

}

 
 
  /// <summary>
  /// Explicit interface member that forwards chart events to the protected TeeEvent.
  /// </summary>
  void  ITeeEventListener.TeeEvent ( TeeProcs.TTeeEvent Event ) {  TeeEvent(Event); }

 
 
 
 

  /// <summary>
  /// Defaults: 3-pixel handles, handles drawn, dragging allowed, hand cursor over selectable parts.
  /// </summary>
  public TSelectorTool ( [In] System.ComponentModel.Component AOwner  ) : base(AOwner)
{
  FHandleSize = 3;
  FDrawHandles = true;
  FAllowDrag = true;
  FCursor = TCursor.crHandPoint;
}

 
 
  public override void Dispose () {
    // Disposed_ makes repeated Dispose calls harmless; clearing Series first undoes the free
    // notification on the selected series.
    if (!Disposed_) {
    Series = null;
    base.Dispose();
    Disposed_ = true;
    }
  }

 
 
  public void ClearSelection () 
{
  // OnSelected is raised only if something was actually selected.
  if ((Part.Part != TChartClickedPartStyle.cpNone) || (FAnnotation != null) || 
      (FShape != null) || (FWall != null)) 
  {
    // Clear all+reset (internal method)
    EmptySelection();

    // Notify Event
    DoSelected();
  }
}

 
 
  public void StopDragging () 
{
  IDragging = false;
  IDragged = false;
  IResizingChart = false;
  IResized = false;
}

 
 
  /// <summary>
  /// X and Y are chart-relative; the click counts if it is within 8 pixels of the bottom-right
  /// corner on both axes, e.g. for a 400 by 300 chart (395, 298) hits and (380, 298) misses.
  /// </summary>
  public bool ClickedCorner ( [In] System.Int32 X ,
                              [In] System.Int32 Y ) 
{
   return Math.Abs(X - ParentChart.Width) <= 8 && Math.Abs(Y - ParentChart.Height) <= 8;
}

 
 
  /// <summary>
  /// Returns the chart title object matching the selected title part, or null for any other part,
  /// including the legend.
  /// </summary>
  public TChartTitle SelectedTitle () 
{
    TChartTitle result;
    result = null;
  switch (Part.Part) {
    case TChartClickedPartStyle.cpTitle :
    {
      result = (ParentChart as TCustomChart).Title;
    }
    break;
    case TChartClickedPartStyle.cpFoot :
    {
      result = (ParentChart as TCustomChart).Foot;
    }
    break;
    case TChartClickedPartStyle.cpSubTitle :
    {
      result = (ParentChart as TCustomChart).SubTitle;
    }
    break;
    case TChartClickedPartStyle.cpSubFoot :
    {
      result = (ParentChart as TCustomChart).SubFoot;
    }
    break;
  }

  return result;
}

#region Published properties
 
 
  /// <summary>
  /// Assigning goes through SetAnnotation, which clears any other selection and raises OnSelected.
  /// </summary>
  [Browsable(false)]
  public TeeTools.TAnnotationTool Annotation
  {
  get {
    TeeTools.TAnnotationTool result;
    result = FAnnotation;
    return result;
  }
 
 
    [param: In]
  set {
    SetAnnotation(value);
  }
}

 
 
  /// <summary>
  /// Read-only; it is filled by MouseDown or SetAnnotation and moved by MouseMove.
  /// </summary>
  [Browsable(false)]
  public TTeeCustomShapePosition DraggingShape
  {
  get {
    TTeeCustomShapePosition result;
    result = FShape;
    return result;
  }
}

 
 
  [Browsable(false)]
  public System.Boolean DrawHandles
  {
  get {
    bool result;
    result = FDrawHandles;
    return result;
  }
  // Changing this does not repaint; the new value shows on the next chart redraw.
  set {
    FDrawHandles = value;
  }
}

 
 
  [Browsable(false)]
  public System.MarshalByRefObject Selection
  {
  // Computed on every read from the current selection fields; nothing is cached.
  get {
    System.MarshalByRefObject result;
    result = GetSelection();

    return result;
  }

}

 
 
  [Browsable(false)]
  public TeEngine.TChartSeries Series
  {
  get {
    TeEngine.TChartSeries result;
    result = GetSeries();

    return result;
  }
 
 
    // Assigning goes through SetSeries, which moves free notification and may change ParentChart.
    [param: In]
  set {
    SetSeries(value);
  }
}

 
 
  [Browsable(false)]
  public TChartWall Wall
  {
  get {
    TChartWall result;
    result = FWall;
    return result;
  }
 
 
    [param: In]
  set {
    SetWall(value);
  }
}

 
 
  [Browsable(true)]
  [DefaultValue((short)(-1))]
  new public System.Boolean Active
  {
  get {
    bool result;
    result = base.Active;
    return result;
  }
  set {
    base.Active = value;
  }
}

 
 
  [DefaultValue((short)(-1))]
  [Browsable(true)]
  public System.Boolean AllowDrag
  {
  get {
    bool result;
    result = FAllowDrag;
    return result;
  }
  set {
    FAllowDrag = value;
  }
}

 
 
  [Browsable(true)]
  [DefaultValue((short)0)]
  public System.Boolean AllowResizeChart
  {
  get {
    bool result;
    result = FAllowResizeChart;
    return result;
  }
  set {
    FAllowResizeChart = value;
  }
}

 
 
  [Browsable(true)]
  new public TeCanvas.TChartBrush Brush
  {
  get {
    TeCanvas.TChartBrush result;
    result = base.Brush;
    return result;
  }
 
 
    [param: In]
  set {
    base.Brush = value;
  }
}

 
 
  [DefaultValue((short)(-21))]
  [Browsable(true)]
  new public TCursor Cursor
  {
  get {
    TCursor result;
    result = FCursor;
    return result;
  }
  set {
    FCursor = value;
  }
}

 
 
  [Browsable(true)]
  [DefaultValue(3)]
  public System.Int32 HandleSize
  {
  get {
    int result;
    result = FHandleSize;
    return result;
  }
 
 
    // Goes through SetHandleSize so a change repaints the chart.
    [param: In]
  set {
    SetHandleSize(value);
  }
}

 
 
  [Browsable(true)]
  new public TeCanvas.TChartPen Pen
  {
  get {
    TeCanvas.TChartPen result;
    result = base.Pen;
    return result;
  }
 
 
    [param: In]
  set {
    base.Pen = value;
  }
}
#endregion

#region Published events

  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnDragged ()
  {
    TNotifyEvent result;
    result = FOnDragged;
    return result;
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnDragged ( TNotifyEvent Value )
  {
    FOnDragged = Value;
  }

  /// <summary>
  /// Each of these events holds a single handler: add replaces any handler already set, and remove
  /// clears it only if the given handler is the one stored.
  /// </summary>
  public event TNotifyEvent OnDragged 
  {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnDragged(value);
    }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if (FOnDragged == value)
        set_OnDragged(null);
    }
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnDragging ()
  {
    TNotifyEvent result;
    result = FOnDragging;
    return result;
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnDragging ( TNotifyEvent Value )
  {
    FOnDragging = Value;
  }

  public event TNotifyEvent OnDragging 
  {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnDragging(value);
    }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if (FOnDragging == value)
        set_OnDragging(null);
    }
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnResized ()
  {
    TNotifyEvent result;
    result = FOnResized;
    return result;
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnResized ( TNotifyEvent Value )
  {
    FOnResized = Value;
  }

  public event TNotifyEvent OnResized 
  {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnResized(value);
    }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if (FOnResized == value)
        set_OnResized(null);
    }
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnResizing ()
  {
    TNotifyEvent result;
    result = FOnResizing;
    return result;
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnResizing ( TNotifyEvent Value )
  {
    FOnResizing = Value;
  }

  public event TNotifyEvent OnResizing 
  {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnResizing(value);
    }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if (FOnResizing == value)
        set_OnResizing(null);
    }
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public TNotifyEvent get_OnSelected ()
  {
    TNotifyEvent result;
    result = FOnSelected;
    return result;
  }

  [MethodImpl( MethodImplOptions.Synchronized )]
  public void set_OnSelected ( TNotifyEvent Value )
  {
    FOnSelected = Value;
  }

  public event TNotifyEvent OnSelected 
  {
    [MethodImpl( MethodImplOptions.Synchronized )]
    add {
      set_OnSelected(value);
    }
    [MethodImpl( MethodImplOptions.Synchronized )]
    remove {
      if (FOnSelected == value)
        set_OnSelected(null);
    }
  }
#endregion

  /// <summary>
  /// Forces the unit's class constructor to run before this type is used.
  /// </summary>
  static TSelectorTool ()
{
  RuntimeHelpers.RunClassConstructor(typeof(global::TeeSelectorTool.Units.TeeSelectorTool).TypeHandle);
}

 
 
  /// <summary>
  /// Builds a square of side 2 * HandleSize centred on (X, Y); with HandleSize 3 and point (10, 20)
  /// it is Left 7, Top 17, Right 13, Bottom 23.
  /// </summary>
  private static TRect HandleRect ( [In] TSelectorTool Self , System.Int32 X , System.Int32 Y )
{
  TRect result;
  result.Left = X - Self.HandleSize;
  result.Top = Y - Self.HandleSize;
  result.Bottom = Y + Self.HandleSize;
  result.Right = X + Self.HandleSize;
  return result;
}

 
 
  /// <summary>
  /// Draws one handle at each of the four corners of R, in flat 2D canvas coordinates.
  /// </summary>
  private static void DrawBorder ( [In] TSelectorTool Self , [In] TRect R )
{
  TCanvas3D tmpCanvas = Self.ParentChart.Canvas;
  TRect tmpR;

  tmpR = HandleRect(Self, R.Left, R.Top);
  tmpCanvas.Rectangle(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
  tmpR = HandleRect(Self, R.Left, R.Bottom);
  tmpCanvas.Rectangle(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
  tmpR = HandleRect(Self, R.Right, R.Top);
  tmpCanvas.Rectangle(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
  tmpR = HandleRect(Self, R.Right, R.Bottom);
  tmpCanvas.Rectangle(tmpR.Left, tmpR.Top, tmpR.Right, tmpR.Bottom);
}

 
 
  /// <summary>
  /// Same four corner handles as DrawBorder, but placed at depth Z on the 3D canvas.
  /// </summary>
  private static void DrawBorderWithZ ( [In] TSelectorTool Self , [In] TRect R , System.Int32 Z )
{
  TCanvas3D tmpCanvas = Self.ParentChart.Canvas;
  tmpCanvas.RectangleWithZ(HandleRect(Self, R.Left, R.Top), Z);
  tmpCanvas.RectangleWithZ(HandleRect(Self, R.Left, R.Bottom), Z);
  tmpCanvas.RectangleWithZ(HandleRect(Self, R.Right, R.Top), Z);
  tmpCanvas.RectangleWithZ(HandleRect(Self, R.Right, R.Bottom), Z);
}

 
 
  /// <summary>
  /// Works out the rectangle for the clicked part and draws corner handles around it; series and
  /// wall parts draw their own handles and leave R empty.
  /// </summary>
  private static void DrawBorder ( [In] TSelectorTool Self )
{
  TCustomChart tmpChart;
  TRect R;
  TPoint[] P = new TPoint[4];

  // R starts empty so that any case that sets nothing, such as a hidden legend, draws no corner
  // handles.
  R.Left = 0;
  R.Top = 0;
  R.Bottom = 0;
  R.Right = 0;

  tmpChart = Self.ParentChart as TCustomChart;

  switch (Self.Part.Part)
  {
    case TChartClickedPartStyle.cpNone :
      R = tmpChart.ClientRect;
      // The client rectangle is shrunk by HandleSize so the whole handle squares stay inside the
      // chart.
      Borland.Vcl.Units.Windows.InflateRect(ref R, -Self.HandleSize, -Self.HandleSize);
      break;
    case TChartClickedPartStyle.cpLegend :
      if (tmpChart.Legend.Visible)
        R = tmpChart.Legend.ShapeBounds;
      break;
    case TChartClickedPartStyle.cpAxis :
      R = Self.Part.AAxis.AxisRect();
      break;
    case TChartClickedPartStyle.cpSeries :
      DrawSeriesBorder(Self, false);
      break;
    case TChartClickedPartStyle.cpTitle :
      R = tmpChart.Title.TitleRect;
      break;
    case TChartClickedPartStyle.cpFoot :
      R = tmpChart.Foot.TitleRect;
      break;
    case TChartClickedPartStyle.cpSubTitle :
      R = tmpChart.SubTitle.TitleRect;
      break;
    case TChartClickedPartStyle.cpSubFoot :
      R = tmpChart.SubFoot.TitleRect;
      break;
    case TChartClickedPartStyle.cpChartRect :
      DrawWallBorder(Self);
      break;
    case TChartClickedPartStyle.cpSeriesMarks :
      DrawSeriesBorder(Self, true);
      break;
    case TChartClickedPartStyle.cpAxisTitle :
      R = Self.Part.AAxis.Title.ShapeBounds;
      // A rotated axis title is outlined by its rotated four corners and then the rectangle
      // enclosing them, so handles surround the text as drawn.
      if (Self.Part.AAxis.Title.Angle != 0)
      {
        TeeProcs.Units.TeeProcs.RectToFourPoints(R, Self.Part.AAxis.Title.Angle, ref P);
        R = TeCanvas.Units.TeCanvas.RectFromPolygon(P, 4);
      }
      break;
  }

  // A zero or negative width means no rectangle was found, so nothing is drawn.
  if (R.Right - R.Left > 0)
    DrawBorder(Self, R);
}

 
 
  /// <summary>
  /// Draws handles on the selected series: at each mark's bounds when AtMarks is true, otherwise at
  /// each point's selection position, thinned to about 20 points.
  /// </summary>
  private static void DrawSeriesBorder ( [In] TSelectorTool Self , System.Boolean AtMarks )
{
  if (Self.Part.ASeries != null)
  {
    TeEngine.TChartSeries tmpSeries = Self.Part.ASeries;
    int t, tmpLast, tmpStep, X, Y;

    // The count of visible points decides the stride; a difference of 0 falls back to the full
    // value count.
    int tmpCount = tmpSeries.LastValueIndex - tmpSeries.FirstValueIndex;
    if (tmpCount == 0)
      tmpCount = tmpSeries.XValues.Count;

    // With 100 visible points the step is 5, so about 21 handles are drawn instead of 100; with 20
    // or fewer every point gets one.
    if (tmpCount > 20)
      tmpStep = tmpCount / 20;
    else
      tmpStep = 1;

    t = tmpSeries.FirstValueIndex;
    // An index of -1 means the range is not set, so the loop covers the whole value list from 0 to
    // Count - 1.
    if (t == -1)
      t = 0;

    tmpLast = tmpSeries.LastValueIndex;
    if (tmpLast == -1)
      tmpLast = tmpSeries.XValues.Count - 1;

    while (t <= tmpLast)
    {
      if (AtMarks)
      {
        // Marks without a stored position are skipped.
        if (tmpSeries.Marks.Positions[t] != null)
          DrawBorderWithZ(Self, tmpSeries.Marks.Positions[t].Bounds(), tmpSeries.Marks.ZPosition);
      }
      else
      {
        Self.Part.ASeries.CalcSelectionPos(t, out X, out Y);
        tmpSeries.ParentChart.Canvas.RectangleWithZ(HandleRect(Self, X, Y), tmpSeries.MiddleZ);
      }
      t += tmpStep;
    }
  }
}

 
 
  /// <summary>
  /// Draws handles at the four corners of the chart rectangle, projected through the 3D canvas.
  /// </summary>
  private static void DrawWallBorder ( [In] TSelectorTool Self )
{
  TRect R = Self.ParentChart.ChartRect;
  DrawWallCorner(Self, R.Left, R.Top);
  DrawWallCorner(Self, R.Right, R.Top);
  DrawWallCorner(Self, R.Left, R.Bottom);
  DrawWallCorner(Self, R.Right, R.Bottom);
}

 
 
  private static void DrawWallCorner ( [In] TSelectorTool Self , System.Int32 AX , System.Int32 AY )
{
  TCustomAxisPanel tmpChart = Self.ParentChart;
  TCanvas3D tmpCanvas = tmpChart.Canvas;
  // Each corner is projected with z equal to the chart's Width3D before the handle square is built
  // around it.
  TPoint P = tmpCanvas.Calculate3DPosition(AX, AY, tmpChart.Width3D);
  TRect R = HandleRect(Self, P.X, P.Y);
  tmpCanvas.Rectangle(R.Left, R.Top, R.Right, R.Bottom);
}

 
 
  /// <summary>
  /// Returns the first annotation tool, in the chart's Tools order, whose Clicked test hits the
  /// position, or null if none does.
  /// </summary>
  private static TeeTools.TAnnotationTool ClickedAnnotation ( ref MousePosition Pos , [In] TSelectorTool Self )
{
  TeeTools.TAnnotationTool result = null;
  TCustomAxisPanel tmpChart = Self.ParentChart;

  for (int t = 0; t < tmpChart.Tools.Count; t++)
    if ((tmpChart.Tools[t] is TeeTools.TAnnotationTool) &&
        (tmpChart.Tools[t] as TeeTools.TAnnotationTool).Clicked(Pos.X, Pos.Y))
    {
      result = tmpChart.Tools[t] as TeeTools.TAnnotationTool;
      break;
    }

  return result;
}

 
 
  /// <summary>
  /// Shows the tool's cursor and sets CancelMouse when hovering an annotation or any chart part
  /// other than none or the chart rectangle; otherwise the chart cursor is left unchanged.
  /// </summary>
  private static void UpdateToolCursor ( [In] TSelectorTool Self , ref MousePosition Pos )
{
  TChartClickedPart tmpPart = default(TChartClickedPart);

  if (ClickedAnnotation(ref Pos, Self) != null)
  {
    Self.ParentChart.Cursor = Self.Cursor;
    Self.ParentChart.CancelMouse = true;
  }
  else
  {
    TPoint tmpPoint;
    tmpPoint.X = Pos.X;
    tmpPoint.Y = Pos.Y;
    (Self.ParentChart as TCustomChart).CalcClickedPart(tmpPoint, ref tmpPart);
    if ((tmpPart.Part != TChartClickedPartStyle.cpNone) &&
        (tmpPart.Part != TChartClickedPartStyle.cpChartRect))
    {
      Self.ParentChart.Cursor = Self.Cursor;
      Self.ParentChart.CancelMouse = true;
    }
  }
}

 
 
  /// <summary>
  /// Moves FShape so its top-left keeps the offset IDif from the mouse, captured in MouseDown; e.g.
  /// Left 100 clicked at X 130 gives IDif.X -30, and a move to X 150 puts Left at 120.
  /// </summary>
  private static void MouseMove ( ref MousePosition Pos , [In] TSelectorTool Self )
{
  int tmp;

  // CancelMouse is set so the chart does not also treat this move as its own mouse action.
  Self.ParentChart.CancelMouse = true;

  // Until a drag has started, a move must exceed 2 pixels on that axis, so a plain click does not
  // nudge the shape.
  if (Self.FShape.Left != Pos.X + Self.IDif.X)
    if (Self.IDragged || (Math.Abs(Self.FShape.Left - (Pos.X + Self.IDif.X)) > 2))
    {
      // Width is read before Left changes and written back afterwards so the shape keeps its size
      // while it moves.
      tmp = Self.FShape.Width;
      Self.FShape.Left = Pos.X + Self.IDif.X;
      Self.FShape.Width = tmp;
      Self.IDragged = true;
    }

  if (Self.FShape.Top != Pos.Y + Self.IDif.Y)
    if (Self.IDragged || (Math.Abs(Self.FShape.Top - (Pos.Y + Self.IDif.Y)) > 2))
    {
      tmp = Self.FShape.Height;
      Self.FShape.Top = Pos.Y + Self.IDif.Y;
      Self.FShape.Height = tmp;
      Self.IDragged = true;
    }

  if (Self.FOnDragging != null)
    Self.FOnDragging(Self);
}

 
 
  /// <summary>
  /// Rebuilds the selection from a click: annotations are tested first, then CalcClickedPart writes
  /// the hit part straight into Part, and legend, title-like parts and the back wall are mapped to
  /// FShape or FWall.
  /// </summary>
  private static void MouseDown ( ref MousePosition Pos , [In] TSelectorTool Self )
{
  Self.IResizingChart = false;

  Self.EmptySelection();

  Self.FAnnotation = ClickedAnnotation(ref Pos, Self);
  if (Self.FAnnotation != null)
    Self.FShape = Self.FAnnotation.Shape;

  if (Self.FShape == null)
  {
    TCustomChart tmpChart = Self.ParentChart as TCustomChart;
    TPoint tmpPoint;
    tmpPoint.X = Pos.X;
    tmpPoint.Y = Pos.Y;
    tmpChart.CalcClickedPart(tmpPoint, ref Self.Part);

    if (Self.Part.Part == TChartClickedPartStyle.cpLegend)
      Self.FShape = tmpChart.Legend;
    else
    if (Self.Part.Part == TChartClickedPartStyle.cpTitle)
      Self.FShape = tmpChart.Title;
    else
    if (Self.Part.Part == TChartClickedPartStyle.cpSubTitle)
      Self.FShape = tmpChart.SubTitle;
    else
    if (Self.Part.Part == TChartClickedPartStyle.cpFoot)
      Self.FShape = tmpChart.Foot;
    else
    if (Self.Part.Part == TChartClickedPartStyle.cpSubFoot)
      Self.FShape = tmpChart.SubFoot;
    else
    if (Self.Part.Part == TChartClickedPartStyle.cpChartRect)
      Self.FWall = tmpChart.BackWall;
  }

  // OnSelected is raised on every left press, even when the same part is clicked again or nothing
  // is hit.
  Self.DoSelected();

  // Only shapes can be dragged; axes, series, marks and walls are selectable but never start a
  // drag.
  Self.IDragging = Self.AllowDrag && (Self.FShape != null);

  if (Self.IDragging)
  {
    // The offset from the mouse to the shape's top-left is kept so MouseMove keeps the grab point
    // under the cursor.
    Self.IDif.X = Self.FShape.Left - Pos.X;
    Self.IDif.Y = Self.FShape.Top - Pos.Y;
    Self.IDragged = false;
    Self.ParentChart.CancelMouse = true;
  }
}

    /// <summary>
    /// Registration entry that lets the tool gallery create this tool, find its editor class and
    /// show its descriptions.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class SelectorToolRegistration : TeEngine.TTeeCustomTool.TeeTool 
    {
      public SelectorToolRegistration(){
        this.FInstanceTypeHandle = typeof(TSelectorTool).TypeHandle;
        this.FClassParent = TeEngine.TTeeCustomTool.TeeTool.cda;
      }
      /// <summary>
      /// Creates the shared registration instance and makes sure TSelectorTool's own static setup
      /// has run.
      /// </summary>
      static SelectorToolRegistration() {
        crq = new TSelectorTool.SelectorToolRegistration();
        RuntimeHelpers.RunClassConstructor(typeof(TSelectorTool).TypeHandle);
      }
    

    protected internal override string GetEditorClass () {
      return "TSelectorToolEditor";
    }
    /// <summary>
    /// Creates a new selector tool owned by AOwner, with the constructor's defaults.
    /// </summary>
    public override System.Object CreateComponent(System.ComponentModel.Component AOwner) {
      return new TSelectorTool(AOwner);
    }
    public override string Description () {
      return TeeProCo.Units.TeeProCo.TeeMsg_SelectorTool;
    }
    public override string LongDescription () {
      return TeeProCo.Units.TeeProCo.TeeMsg_SelectorDesc;
    }
    }
}
}
