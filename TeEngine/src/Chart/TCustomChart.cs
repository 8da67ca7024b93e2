/*
 * Implements an interactive chart control on top of an axis panel. It draws the 3D walls, titles
 * and legend around the series, works out which part of the chart a mouse position hits, and turns
 * mouse and wheel input into clicks, zooming and panning. Mouse handlers first pass each event to
 * the active tools, then use CalcNeedClickedPart to route a press to the legend, series, axis,
 * title or background handlers, or else start a zoom rectangle or a pan. Zooming and panning share
 * one saved copy of the axis scales: the first change after a restore captures them, and UndoZoom
 * puts them back. The CancelMouse flag is shared by tools and click handlers to stop further
 * handling of the current event.
 */
namespace Chart
{
  using System.ComponentModel;
  using System;
  using TeEngine;
  using TeeProcs;
  using Borland.Delphi;
  using Borland.Vcl;
  using TeCanvas;

  [TUnitNameAttribute("Chart")]
  public class TCustomChart : TCustomAxisPanel
  {
    /// <summary>
    /// Axis scales captured before the first zoom or pan since the last restore, indexed like Axes,
    /// with depth-axis slots left at their defaults; RestoreScales and Destroy set it to null.
    /// </summary>
    internal TAxisSavedScales[] FSavedScales;
    /// <summary>
    /// Mouse button that starts panning in StartZoomOrPanning; the constructor sets it to the right
    /// button.
    /// </summary>
    internal TMouseButton FScrollMouse;
    internal TChartAllowScrollEvent FOnAllowScroll;
    internal TChartClickAxis FOnClickAxis;
    internal TChartClick FOnClickBackGround;
    internal TChartClick FOnClickLegend;
    internal TOnGetLegendPos FOnGetLegendPos;
    internal TOnGetLegendRect FOnGetLegendRect;
    internal TOnGetLegendText FOnGetLegendText;
    /// <summary>
    /// True while no saved scales are waiting to be restored. DoZoom and MouseMove save the scales
    /// and clear it on the first change; UndoZoom restores them and sets it again, so repeated
    /// zooms keep the scales from before the first one.
    /// </summary>
    protected internal bool RestoredAxisScales;
    /// <summary>
    /// Backing field for ColorPaletteIndex; writing the field directly skips
    /// TColorPalettes.ApplyPalette, which only the property setter calls.
    /// </summary>
    public int FColorPaletteIndex;
    
    #region "Impl"
  
    /// <summary>
    /// Decides whether axis-related drawing and mouse zoom or pan apply. The loop stops at the
    /// first active series that uses axes, giving true; an active series that doesn't use axes sets
    /// false but the scan goes on. With no active series the result stays true; active series
    /// [no-axis, axis] give true, while [no-axis] alone gives false.
    /// </summary>
    internal bool ActiveSeriesUseAxis()
    {
      bool result;
      TChartSeries ASeries = default(TChartSeries);
      int I = 0;
      int Index;
      result = true;
      for (Index = I; Index <= SeriesCount() - 1; Index++)
      {
        ASeries = this[Index];
        if (ASeries.Active)
        {
          if (ASeries.UseAxis())
          {
            result = true;
            break;
          }
          else
            result = false;
        }
      }
      return result;
    }
 
    /// <summary>
    /// Sends the event to the active tools in list order. A tool that sets CancelMouse keeps the
    /// remaining tools from seeing it, and callers read CancelMouse afterwards to decide whether to
    /// go on with their own handling.
    /// </summary>
    internal void BroadcastMouseEvent(TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      TTeeCustomTool ATool = default(TTeeCustomTool);
      int I = 0;
      int Index;
      for (Index = I; Index <= Tools.Count - 1; Index++)
      {
        ATool = Tools[Index];
        if (ATool.Active)
        {
          ATool.ChartMouseEvent(AEvent, Button, Shift, X, Y);
          if (CancelMouse)
            break;
        }
      }
    }
    
    /// <summary>
    /// Same dispatch as BroadcastMouseEvent but for wheel events; a tool setting CancelMouse ends
    /// the loop.
    /// </summary>
    internal void BroadcastWheelEvent(TWheelMouseEvent AEvent, int WheelDelta, int X, int Y)
    {
      TTeeCustomTool ATool = default(TTeeCustomTool);
      int I = 0;
      int Index;
      for (Index = I; Index <= Tools.Count - 1; Index++)
      {
        ATool = Tools[Index];
        if (ATool.Active)
        {
          ATool.WheelMouseEvent(AEvent, WheelDelta, X, Y);
          if (CancelMouse)
            break;
        }
      }
    }
    
    /// <summary>
    /// Hit-tests Pos against the chart parts in a fixed priority. A legend at a custom position
    /// comes first, then series from last to first with their marks, then axes and axis titles,
    /// then a legend at its normal position, then the four titles, and last the chart rectangle.
    /// Returns cpNone with PointIndex -1 when nothing is hit.
    /// </summary>
    internal TChartClickedPart CalcNeedClickedPart(TPoint Pos, bool Needed)
    {
      TChartClickedPart result;
      TChartSeries S = default(TChartSeries);
      ClickPositionHolder APart = default(ClickPositionHolder);
      APart.Pos = Pos;
      APart.Result.Part = TChartClickedPartStyle.cpNone;
      APart.Result.PointIndex = -1;
      APart.Result.ASeries = null;
      APart.Result.AAxis = null;
      // A custom-positioned legend is tested before anything else, so it wins over series beneath
      // it; CheckLegendClicked writes cpLegend and the item index into APart.Result, and the
      // negated condition then skips every other test.
      if (!(Legend.Visible && IsLegendCustomPosition(this) && CheckLegendClicked(ref APart, this, ref APart.Result)))
      {
        int Index = 0;
        for (Index = SeriesCount() - 1; Index >= 0; Index--)
        {
          S = this[Index];
          // With Needed true, a series is only tested when it raises click events itself or
          // OnClickSeries is assigned; with Needed false every active series is tested.
          if (S.Active)
            if (!Needed || S.RaiseClicked() || FOnClickSeries != null)
            {
              // Clicked returns the hit point index or -1; a hit returns at once, so marks and
              // later parts are not tested.
              APart.Result.PointIndex = S.Clicked(APart.Pos.X, APart.Pos.Y);
              if (APart.Result.PointIndex != -1)
              {
                APart.Result.ASeries = this[Index];
                APart.Result.Part = TChartClickedPartStyle.cpSeries;
                return APart.Result;
              }
              // Marks are tested only after the series itself missed, and only while they are
              // visible; a hit reports cpSeriesMarks with the mark's point index.
              if (S.Marks.Visible)
              {
                APart.Result.PointIndex = S.Marks.Clicked(APart.Pos.X, APart.Pos.Y);
                if (APart.Result.PointIndex != -1)
                {
                  APart.Result.ASeries = this[Index];
                  APart.Result.Part = TChartClickedPartStyle.cpSeriesMarks;
                  return APart.Result;
                }
              }
            }
        }
        int I = 0;
        // Axes are tested in Axes order; CheckAxisClicked sets AAxis only when the axis or its
        // title is hit, so a non-null AAxis ends the search.
        for (Index = I; Index <= Axes.Count - 1; Index++)
        {
          CheckAxisClicked(ref APart, Axes[Index]);
          if (APart.Result.AAxis != null)
            return APart.Result;
        }
        // A legend at its normal position is tested only after series and axes miss; a hit skips
        // the title and chart-rectangle tests.
        if (!(Legend.Visible && !IsLegendCustomPosition(this) && CheckLegendClicked(ref APart, this, ref APart.Result)))
        {
          if (Title.Clicked(APart.Pos.X, APart.Pos.Y))
            APart.Result.Part = TChartClickedPartStyle.cpTitle;
          else
          {
            if (SubTitle.Clicked(APart.Pos.X, APart.Pos.Y))
              APart.Result.Part = TChartClickedPartStyle.cpSubTitle;
            else
            {
              if (Foot.Clicked(APart.Pos.X, APart.Pos.Y))
                APart.Result.Part = TChartClickedPartStyle.cpFoot;
              else
              {
                // The chart rectangle counts as hit only when Pos lies inside ChartRect, edges
                // included, and at least one series is active; otherwise the result stays cpNone.
                if (SubFoot.Clicked(APart.Pos.X, APart.Pos.Y))
                  APart.Result.Part = TChartClickedPartStyle.cpSubFoot;
                else
                  if (APart.Pos.X >= ChartRect.Left && APart.Pos.Y >= ChartRect.Top && APart.Pos.X <= ChartRect.Right &&
                    APart.Pos.Y <= ChartRect.Bottom && CountActiveSeries() > 0)
                  APart.Result.Part = TChartClickedPartStyle.cpChartRect;
              }
            }
          }
        }
      }
      result = APart.Result;
      return result;
    }
    
    /// <summary>
    /// Wheel scrolling needs the TeeUseMouseWheel global and a panning mode that includes vertical
    /// movement, so horizontal-only or no panning turns it off.
    /// </summary>
    internal bool CanWheelScroll()
    {
      bool result;
      result = Chart.Units.Chart.TeeUseMouseWheel && (AllowPanning == TeeProcs.TPanningMode.pmBoth || AllowPanning == TeeProcs.TPanningMode.pmVertical);
      return result;
    }
    
    /// <summary>
    /// Draws the back wall behind the plot area. In 3D it is a cube or a rectangle at depth
    /// Width3D; in 2D it is a flat rectangle over ChartRect. Any picture or inside back image
    /// follows, and the blend opened for transparency is closed last. CalcBackWallRect is called
    /// again before each stage because earlier steps shift V.tmpRect.
    /// </summary>
    internal void DrawBackWall()
    {
      BlendRegion V = default(BlendRegion);
      TChartBackWall W = default(TChartBackWall);
      TTeeCanvas tempTTeeCanvas_ = default(TTeeCanvas);
      int Z = 0;
      TPoint[] P = new TPoint[4];
      PrepareWallCanvas(BackWall);
      W = BackWall;
      // tmpBlend stays null unless BeginBackWallBlending opens a blend for a partly transparent
      // wall; DoEndBlending at the end receives whichever value results.
      V.tmpBlend = null;
      W.CalcPositions(out V.tmpTop, out V.tmpBottom);
      if (View3D)
      {
        if (View3DWalls)
        {
          // Z takes the sign of Width3D, so the thickness is added beyond the wall face at
          // Width3D; e.g. Width3D 100 and Size 5 give a cube from Z 100 to 105, and Width3D -100
          // gives -100 to -105.
          if (Width3D < 0)
            Z = -W.Size;
          else
            Z = W.Size;
          CalcBackWallRect(this, ref V);
          // A thick back wall is widened to the left by the left wall's thickness so that the two
          // walls meet at the corner.
          if (W.Size > 0)
            V.tmpRect.Left -= CalcWallSize(LeftAxis);
          BeginBackWallBlending(ref V, this);
          // Orthogonal views shadow the projected rectangle; other projections need the four
          // projected corners from FourPointsFromRect.
          if (W.Shadow.Visible && W.Shadow.Size != 0)
          {
            if (View3DOptions.Orthogonal)
              W.Shadow.Draw(Canvas, Canvas.CalcRect3D(V.tmpRect, Width3D));
            else
            {
              Canvas.FourPointsFromRect(V.tmpRect, Width3D, ref P);
              W.Shadow.Draw(Canvas, P);
            }
          }
          DrawBackWallGradient(ref V, this);
          Canvas.AssignVisiblePenColor(W.Frame, W.Frame.Color);
          // With a positive Size the wall is a cube from Width3D to Width3D + Z; otherwise it is a
          // flat rectangle at depth Width3D.
          if (W.Size > 0)
            Canvas.Cube(V.tmpRect, Width3D, Width3D + Z, W.ApplyDark3D());
          else
            Canvas.RectangleWithZ(V.tmpRect, Width3D);
        }
      }
      else
      {
        // In 2D the rectangle is widened by one pixel on the right, and by one pixel at the bottom
        // only when EndPosition is 100.
        CalcBackWallRect(this, ref V);
        V.tmpRect.Right = V.tmpRect.Right + 1;
        if (W.EndPosition == 100)
          V.tmpRect.Bottom = V.tmpRect.Bottom + 1;
        BeginBackWallBlending(ref V, this);
        if (W.Shadow.Visible && W.Shadow.Size != 0)
          W.Shadow.Draw(Canvas, V.tmpRect);
        // After a gradient fill the brush is cleared so that the Rectangle call below draws only
        // the frame and leaves the gradient intact.
        if (W.Gradient.Visible && !W.Transparent)
        {
          W.Gradient.Draw(Canvas, V.tmpRect, 0);
          Canvas.Brush.Style = TBrushStyle.bsClear;
        }
        tempTTeeCanvas_ = Canvas;
        tempTTeeCanvas_.Rectangle(V.tmpRect.Left, V.tmpRect.Top, V.tmpRect.Right, V.tmpRect.Bottom);
      }
      // A wall picture takes precedence over the chart's back image, and the back image is drawn
      // inside the wall only when BackImage.Inside is set.
      if (W.Picture.Graphic != null)
      {
        CalcBackWallRect(this, ref V);
        W.Picture.Draw(this, V.tmpRect, Width3D);
      }
      else
        if (HasBackImage() && BackImage.Inside)
      {
        CalcBackWallRect(this, ref V);
        // With a visible pen the image starts one pixel in from the top and the left.
        if (W.Pen.Visible)
        {
          V.tmpRect.Top = V.tmpRect.Top + 1;
          V.tmpRect.Left = V.tmpRect.Left + 1;
        }
        DrawBitmap(V.tmpRect, Width3D);
      }
      W.DoEndBlending(V.tmpBlend);
    }

    /// <summary>
    /// Draws the left wall only in 3D with walls on. It is a cube of thickness Size to the left of
    /// ChartRect.Left, or a flat rectangle at x = ChartRect.Left, and it spans depth 0 to Width3D.
    /// An optional picture is stretched over the X plane, with the depth as its horizontal extent.
    /// </summary>
    internal void DrawLeftWall()
    {
      TChartLeftWall AWall = default(TChartLeftWall);
      TeCanvas.TCanvas3D tempTCanvas3D_ = default(TeCanvas.TCanvas3D);
      TRect tempTRect_ = default(TRect);
      TeCanvas.TTeeBlend tmpBlend;
      int tmpFrom = 0;
      int tmpTop = 0;
      int tmpBottom = 0;
      if (View3D && View3DWalls)
      {
        PrepareWallCanvas(LeftWall);
        AWall = (TChartLeftWall)LeftWall;
        LeftWall.CalcPositions(out tmpBottom, out tmpTop);
        // TryDrawWall returns a blend handle, possibly null, that must reach DoEndBlending once
        // the wall and its picture are drawn.
        tmpBlend = LeftWall.TryDrawWall(ChartRect.Left, tmpTop);
        if (AWall.Size > 0)
          Canvas.Cube(ChartRect.Left - AWall.Size, ChartRect.Left, tmpBottom, tmpTop, 0, Width3D, AWall.ApplyDark3D());
        else
          Canvas.RectangleZ(ChartRect.Left, tmpBottom, tmpTop, 0, Width3D);
        // The stretch rectangle uses Left 0 to Right Width3D as depth coordinates and Top and
        // Bottom as the wall's vertical extent, placed on the plane x = ChartRect.Left.
        if (AWall.FPicture != null && AWall.FPicture.Graphic != null)
        {
          tempTCanvas3D_ = Canvas;
          tmpFrom = Width3D;
          tempTRect_.Left = 0;
          tempTRect_.Top = tmpBottom;
          tempTRect_.Bottom = tmpTop;
          tempTRect_.Right = tmpFrom;
          tempTCanvas3D_.StretchDraw(tempTRect_, AWall.Picture.Filtered(), ChartRect.Left, TeCanvas.TCanvas3DPlane.cpX);
        }
        AWall.DoEndBlending(tmpBlend);
      }
    }

    /// <summary>
    /// Mirrors DrawLeftWall on the right side, but it also needs the wall visible and
    /// ActiveSeriesUseAxis true; the cube runs from ChartRect.Right outward by Size.
    /// </summary>
    internal void DrawRightWall()
    {
      TChartRightWall AWall = default(TChartRightWall);
      TeCanvas.TCanvas3D tempTCanvas3D_ = default(TeCanvas.TCanvas3D);
      TRect tempTRect_ = default(TRect);
      TeCanvas.TTeeBlend tmpBlend;
      int tmpFrom = 0;
      int tmpTop = 0;
      int tmpBottom = 0;
      if (RightWall.Visible && ActiveSeriesUseAxis() && View3D && View3DWalls)
      {
        PrepareWallCanvas(RightWall);
        AWall = (TChartRightWall)RightWall;
        RightWall.CalcPositions(out tmpBottom, out tmpTop);
        tmpBlend = RightWall.TryDrawWall(ChartRect.Right, tmpTop);
        if (AWall.Size > 0)
        {
          // A thick right wall is made deeper by the back wall's thickness when the back wall
          // shows, so its rear edge reaches the back of the back-wall cube; e.g. Width3D 100 and
          // back Size 5 give depth 0..105.
          if (BackWall.Visible)
            tmpFrom = BackWall.Size;
          else
            tmpFrom = 0;
          Canvas.Cube(ChartRect.Right, ChartRect.Right + AWall.Size, tmpBottom, tmpTop, 0, Width3D + tmpFrom, AWall.ApplyDark3D());
        }
        else
          Canvas.RectangleZ(ChartRect.Right, tmpBottom, tmpTop, 0, Width3D + 1);
        if (AWall.FPicture != null && AWall.FPicture.Graphic != null)
        {
          tempTCanvas3D_ = Canvas;
          tmpFrom = Width3D;
          tempTRect_.Left = 0;
          tempTRect_.Top = tmpBottom;
          tempTRect_.Bottom = tmpTop;
          tempTRect_.Right = tmpFrom;
          tempTCanvas3D_.StretchDraw(tempTRect_, AWall.Picture.Filtered(), ChartRect.Right, TeCanvas.TCanvas3DPlane.cpX);
        }
        AWall.DoEndBlending(tmpBlend);
      }
    }
    
    internal TChartBackWall GetBackWall()
    {
      TChartBackWall result;
      result = (TChartBackWall)FWalls.Back;
      return result;
    }
    
    internal TChartBottomWall GetBottomWall()
    {
      TChartBottomWall result;
      result = (TChartBottomWall)FWalls.Bottom;
      return result;
    }
    
    /// <summary>
    /// The frame is the back wall's pen, or null when FWalls has no back wall; SetFrame copies into
    /// BackWall.Pen rather than replacing it.
    /// </summary>
    internal TChartPen GetFrame()
    {
      TChartPen result;
      if (FWalls.Back != null)
        result = FWalls.Back.Pen;
      else
        result = null;
      return result;
    }
    
    internal TChartLeftWall GetLeftWall()
    {
      TChartLeftWall result;
      result = (TChartLeftWall)FWalls.Left;
      return result;
    }
    
    internal TChartRightWall GetRightWall()
    {
      TChartRightWall result;
      result = (TChartRightWall)FWalls.Right;
      return result;
    }
    
    /// <summary>
    /// Sets the canvas pen from the wall frame, and the brush from the wall's color and brush, or a
    /// clear brush for a transparent wall; each of the four wall drawers calls this before drawing
    /// shapes.
    /// </summary>
    internal void PrepareWallCanvas(TChartWall AWall)
    {
      TeCanvas.TTeeCanvas tempTTeeCanvas_ = default(TeCanvas.TTeeCanvas);
      TPen tempTPen_ = default(TPen);
      tempTTeeCanvas_ = Canvas;
      tempTPen_ = AWall.Frame;
      tempTTeeCanvas_.AssignVisiblePenColor(tempTPen_, tempTPen_.Color);
      if (AWall.Transparent)
        Canvas.Brush.Style = TBrushStyle.bsClear;
      else
        SetBrushCanvas(AWall.Color, AWall.Brush, AWall.Brush.Color);
    }
    
    /// <summary>
    /// Reads the BackColor stream property, which may hold a color identifier or a plain number;
    /// DefineProperties registers no writer for it, so it is only ever read.
    /// </summary>
    internal void ReadBackColor(TReader Reader)
    {
      if (Reader.NextValue() == TValueType.vaIdent)
        BackColor = Borland.Vcl.Units.Graphics.StringToColor(Reader.ReadIdent());
      else
        BackColor = (TColor)Reader.ReadInteger();
    }
    
    /// <summary>
    /// Goes through the ColorPaletteIndex setter, so a loaded value also applies its palette.
    /// </summary>
    internal void ReadColorPalette(TReader Reader)
    {
      ColorPaletteIndex = Reader.ReadInteger();
    }
    
    /// <summary>
    /// Puts back the automatic flags and min/max that SaveScales stored for each non-depth axis,
    /// then drops the array. Saved must have an entry for every index in Axes, so the axis count
    /// must not have grown since saving.
    /// </summary>
    internal void RestoreScales(ref TAxisSavedScales[] Saved)
    {
      int I = 0;
      int Index;
      for (Index = I; Index <= Axes.Count - 1; Index++)
      {
        TeEngine.TChartAxis Ax = Axes[Index];
        if (!Ax.IsDepthAxis)
        {
          Ax.Automatic = Saved[Index].Auto;
          Ax.AutomaticMinimum = Saved[Index].AutoMin;
          Ax.AutomaticMaximum = Saved[Index].AutoMax;
          Axes[Index].InternalSetMinimum(Saved[Index].Min);
          Axes[Index].InternalSetMaximum(Saved[Index].Max);
        }
      }
      Saved = null;
    }
    
    /// <summary>
    /// Captures the automatic flags and the current min/max of each non-depth axis into an array
    /// indexed like Axes; depth-axis slots stay default and RestoreScales skips them again.
    /// </summary>
    internal TAxisSavedScales[] SaveScales()
    {
      TAxisSavedScales[] result;
      int I = 0;
      int Index = 0;
      result = new TAxisSavedScales[Axes.Count];
      for (Index = I; Index <= Axes.Count - 1; Index++)
      {
        TeEngine.TChartAxis Ax = Axes[Index];
        if (!Ax.IsDepthAxis)
        {
          result[Index].Auto = Ax.Automatic;
          result[Index].AutoMin = Ax.AutomaticMinimum;
          result[Index].AutoMax = Ax.AutomaticMaximum;
          result[Index].Min = Ax.Minimum;
          result[Index].Max = Ax.Maximum;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Shifts each non-horizontal axis by 3% of its current range, upward for Up and downward
    /// otherwise; e.g. an axis at 0..200 moves by 6 to 6..206 when Up is true. OnAllowScroll is
    /// shown the proposed bounds and can veto the shift for that axis by setting OK to false.
    /// </summary>
    internal void ScrollVerticalAxes(bool Up)
    {
      TeEngine.TChartAxis AAxis = default(TeEngine.TChartAxis);
      double tmpMin = 0.0;
      double tmpMax = 0.0;
      bool OK = false;
      int I = 0;
      int Index;
      for (Index = I; Index <= Axes.Count - 1; Index++)
      {
        AAxis = Axes[Index];
        if (!AAxis.Horizontal)
        {
          double tmp0 = 0;
          tmp0 = (AAxis.Maximum - AAxis.Minimum) * 3 * 0.01;
          if (!Up)
            tmp0 = -tmp0;
          OK = true;
          if (FOnAllowScroll != null)
          {
            tmpMin = Axes[Index].Minimum + tmp0;
            tmpMax = Axes[Index].Maximum + tmp0;
            FOnAllowScroll(Axes[Index], ref tmpMin, ref tmpMax, ref OK);
          }
          if (OK)
            AAxis.Scroll(tmp0, false);
        }
      }
    }
    
    /// <summary>
    /// Stores the color on the back wall; only when the chart has a Parent and is not loading is
    /// the brush also made solid so the color shows.
    /// </summary>
    internal void SetBackColor(TColor Value)
    {
      BackWall.Color = Value;
      if (Parent != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
        BackWall.Brush.Style = TBrushStyle.bsSolid;
    }
    
    /// <summary>
    /// Replaces the back-wall reference held in FWalls rather than copying into it, unlike
    /// SetWalls, which copies with Assign; the other wall setters below work the same way.
    /// </summary>
    internal void SetBackWall(TChartBackWall Value)
    {
      FWalls.Back = Value;
    }
    
    internal void SetBottomWall(TChartBottomWall Value)
    {
      FWalls.Bottom = Value;
    }

    /// <summary>
    /// The palette is applied only when the index changes, so assigning the current value does
    /// nothing.
    /// </summary>
    internal void SetColorPaletteIndex(int Value)
    {
      if (FColorPaletteIndex != Value)
      {
        FColorPaletteIndex = Value;
        TColorPalettes.ApplyPalette(this, FColorPaletteIndex);
      }
    }
    
    /// <summary>
    /// Copies the given title's settings into the chart's own FFoot, which the chart keeps and
    /// frees in Destroy; the subfoot, subtitle, title and legend setters follow the same pattern.
    /// </summary>
    internal void SetFoot(TChartTitle Value)
    {
      FFoot.Assign(Value);
    }
    
    internal void SetFrame(TChartPen Value)
    {
      BackWall.Pen.Assign(Value);
    }
    
    internal void SetLeftWall(TChartLeftWall Value)
    {
      FWalls.Left = Value;
    }
    
    internal void SetLegend(TChartLegend Value)
    {
      Legend.Assign(Value);
    }
    
    internal void SetRightWall(TChartRightWall Value)
    {
      FWalls.Right = Value;
    }
    
    internal void SetSubFoot(TChartTitle Value)
    {
      FSubFoot.Assign(Value);
    }
    
    internal void SetSubTitle(TChartTitle Value)
    {
      FSubTitle.Assign(Value);
    }
    
    internal void SetTitle(TChartTitle Value)
    {
      FTitle.Assign(Value);
    }
    
    internal void SetWalls(TChartWalls Value)
    {
      FWalls.Assign(Value);
    }

    /// <summary>
    /// Paired with ReadColorPalette; the stream calls it only when StoreColorPalette finds the
    /// value differs from the ancestor or, with no ancestor, is above 0.
    /// </summary>
    internal void WriteColorPalette(TWriter Writer)
    {
      Writer.WriteInteger(ColorPaletteIndex);
    }

    internal void SetScrollMouseButton(TMouseButton Value)
    {
      FScrollMouse = Value;
    }
    
    /// <summary>
    /// Returns the thickness of the wall behind an axis: the left, bottom and right axes map to
    /// their own walls, and any other axis maps to the back wall. The result is 0 unless 3D walls
    /// are shown and that wall is visible.
    /// </summary>
    protected internal override int CalcWallSize(TeEngine.TChartAxis Axis)
    {
      int result;
      TCustomChartWall W = default(TCustomChartWall);
      result = 0;
      if (View3D && View3DWalls)
      {
        if (object.Equals(Axis, LeftAxis))
          W = Walls.Left;
        else
          if (object.Equals(Axis, BottomAxis))
          W = Walls.Bottom;
        else
          if (object.Equals(Axis, RightAxis))
          W = Walls.Right;
        else
          W = Walls.Back;
        if (W.Visible)
          result = W.Size;
      }
      return result;
    }
    
    /// <summary>
    /// Turns the pixel corners of the zoom rectangle into axis values after Zoom.Check and zooms to
    /// them. Vertical axes take Y1 before Y0, the reverse of the horizontal ones, matching pixel
    /// rows that grow downward while values grow upward.
    /// </summary>
    protected internal virtual void CalcZoomPoints()
    {
      TTeeZoom AZoom = Zoom;
      AZoom.Check();
      DoZoom(TopAxis.CalcPosPoint(AZoom.X0), TopAxis.CalcPosPoint(AZoom.X1), BottomAxis.CalcPosPoint(AZoom.X0), BottomAxis.CalcPosPoint(AZoom.X1), LeftAxis.CalcPosPoint(AZoom.Y1), LeftAxis.CalcPosPoint(AZoom.Y0), RightAxis.CalcPosPoint(AZoom.Y1), RightAxis.CalcPosPoint(AZoom.Y0));
    }
    
    /// <summary>
    /// Adds two stream properties: BackColor, read only, and ColorPaletteIndex, read and written
    /// when StoreColorPalette allows.
    /// </summary>
    protected internal override void DefineProperties(TFiler Filer)
    {
      FilerHolder AInfo = default(FilerHolder);
      AInfo.Filer = Filer;
      base.DefineProperties(AInfo.Filer);
      AInfo.Filer.DefineProperty("BackColor", new TReaderProc(ReadBackColor), null, false);
      AInfo.Filer.DefineProperty("ColorPaletteIndex", new TReaderProc(ReadColorPalette), new TWriterProc(WriteColorPalette), StoreColorPalette(this, ref AInfo));
    }
    
    /// <summary>
    /// Passes the wheel delta to the tools as a move event, using the current cursor position in
    /// client coordinates rather than the MousePos argument.
    /// </summary>
    protected internal override bool DoMouseWheel(TShiftState Shift, int WheelDelta, TPoint MousePos)
    {
      bool result;
      TPoint tempTPoint_ = default(TPoint);
      result = base.DoMouseWheel(Shift, WheelDelta, MousePos);
      tempTPoint_ = ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
      BroadcastWheelEvent(TWheelMouseEvent.wmeMove, WheelDelta, tempTPoint_.X, tempTPoint_.Y);
      return result;
    }
    
    /// <summary>
    /// Wheel down calls ScrollVerticalAxes with Up true, which raises the vertical ranges, when
    /// CanWheelScroll allows; the tools then get a down event with delta 0.
    /// </summary>
    protected internal override bool DoMouseWheelDown(TShiftState Shift, TPoint MousePos)
    {
      bool result;
      TPoint tempTPoint_ = default(TPoint);
      result = base.DoMouseWheelDown(Shift, MousePos);
      if (CanWheelScroll())
        ScrollVerticalAxes(true);
      tempTPoint_ = ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
      BroadcastWheelEvent(TWheelMouseEvent.wmeDown, 0, tempTPoint_.X, tempTPoint_.Y);
      return result;
    }
    
    /// <summary>
    /// Mirror of DoMouseWheelDown: wheel up lowers the vertical ranges.
    /// </summary>
    protected internal override bool DoMouseWheelUp(TShiftState Shift, TPoint MousePos)
    {
      bool result;
      TPoint tempTPoint_ = default(TPoint);
      result = base.DoMouseWheelUp(Shift, MousePos);
      if (CanWheelScroll())
        ScrollVerticalAxes(false);
      tempTPoint_ = ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
      BroadcastWheelEvent(TWheelMouseEvent.wmeUp, 0, tempTPoint_.X, tempTPoint_.Y);
      return result;
    }
    
    protected internal void DoZoom(double TopI, double TopF, double BotI, double BotF, double LefI, double LefF, double RigI, double RigF)
    {
      AxisBounds AInfo = default(AxisBounds);
      AInfo.RigF = RigF;
      AInfo.RigI = RigI;
      AInfo.LefF = LefF;
      AInfo.LefI = LefI;
      AInfo.BotF = BotF;
      AInfo.BotI = BotI;
      AInfo.TopF = TopF;
      AInfo.TopI = TopI;
      if (RestoredAxisScales)
      {
        FSavedScales = SaveScales();
        RestoredAxisScales = false;
      }
      if (Zoom.Animated)
        AnimateZoom(ref AInfo, this);
      if (Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdHorizontal)
      {
        LeftAxis.SetMinMax(AInfo.LefI, AInfo.LefF);
        RightAxis.SetMinMax(AInfo.RigI, AInfo.RigF);
      }
      if (Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdVertical)
      {
        TopAxis.SetMinMax(AInfo.TopI, AInfo.TopF);
        BottomAxis.SetMinMax(AInfo.BotI, AInfo.BotF);
      }
      Zoomed = true;
      if (FOnZoom != null)
        FOnZoom(this);
    }
    
    /// <summary>
    /// A legend symbol with a visible gradient replaces the base shape drawing and uses the current
    /// brush color.
    /// </summary>
    protected internal override void DrawLegendShape(TRect Rect)
    {
      TLegendSymbol Symbol = default(TLegendSymbol);
      Symbol = Legend.Symbol;
      if (Symbol.Gradient.Visible)
        Symbol.Draw(Canvas.Brush.Color, Rect);
      else
        base.DrawLegendShape(Rect);
    }
    
    /// <summary>
    /// With BeforeSeries true it draws the legend and titles at their normal positions, the legend
    /// first when it is vertical and after the titles otherwise; with false it draws
    /// custom-positioned ones. Both calls sit inside FrontPlaneBegin and FrontPlaneEnd.
    /// </summary>
    protected internal override void DrawTitlesAndLegend(bool BeforeSeries)
    {
      Canvas.FrontPlaneBegin();
      if (BeforeSeries)
      {
        if (!Legend.CustomPosition && Legend.ShouldDraw())
        {
          if (Legend.Vertical)
          {
            Legend.DrawLegend();
            DrawTitles(this, false);
          }
          else
          {
            DrawTitles(this, false);
            Legend.DrawLegend();
          }
        }
        else
          DrawTitles(this, false);
      }
      else
      {
        if (Legend.CustomPosition && Legend.ShouldDraw())
          Legend.DrawLegend();
        DrawTitles(this, true);
      }
      Canvas.FrontPlaneEnd();
      // These are the 3D parts that DrawWalls left out: the right wall when DrawRightWallAfter is
      // true, the left wall when DrawLeftWallFirst is true, and the back wall with top and bottom
      // grids when DrawBackWallAfter(Width3D) is true, each drawn over the series.
      if (!BeforeSeries && ActiveSeriesUseAxis() && View3D)
      {
        if (DrawRightWallAfter())
        {
          if (Walls.Right.ShouldDraw())
            DrawRightWall();
          DrawAxisNoBackGrid(this, RightAxis);
        }
        if (DrawLeftWallFirst())
        {
          if (Walls.Left.ShouldDraw())
            DrawLeftWall();
          DrawAxisNoBackGrid(this, LeftAxis);
        }
        if (DrawBackWallAfter(Width3D))
        {
          DrawAxisGridsNoSideGrid(this, TopAxis);
          DrawAxisGridsNoSideGrid(this, BottomAxis);
          if (Walls.Back.ShouldDraw())
            DrawBackWall();
        }
      }
    }
    
    /// <summary>
    /// Draws the walls that belong behind the series, only when ActiveSeriesUseAxis is true. The
    /// back wall needs only View3DWalls, not View3D, so it can also appear in 2D. The bottom wall
    /// is never deferred, and when DrawBackWallAfter(0) holds, the top and bottom axes are drawn
    /// here.
    /// </summary>
    protected internal override void DrawWalls()
    {
      if (ActiveSeriesUseAxis())
      {
        if (View3D && View3DWalls && RightWall.Visible && !DrawRightWallAfter())
          DrawRightWall();
        if (View3DWalls && BackWall.Visible && !DrawBackWallAfter(Width3D))
          DrawBackWall();
        if (View3D && View3DWalls)
        {
          if (LeftWall.Visible && !DrawLeftWallFirst())
            DrawLeftWall();
          if (BottomWall.Visible)
            DrawBottomWall(this);
          if (DrawBackWallAfter(0))
          {
            if (IsAxisVisible(Axes.Top))
              Axes.Top.Draw(true);
            if (IsAxisVisible(Axes.Bottom))
              Axes.Bottom.Draw(true);
          }
        }
      }
    }
    
    /// <summary>
    /// Formats the legend text, then lets OnGetLegendText rewrite it, passing the legend's style
    /// and the same index.
    /// </summary>
    protected internal string InternalFormattedLegend(TCustomChartLegend ALegend, int SeriesOrValueIndex)
    {
      string result;
      TLegendStyle tempTLegendStyle_ = default(TLegendStyle);
      result = ALegend.FormattedLegend(SeriesOrValueIndex);
      if (FOnGetLegendText != null)
      {
        tempTLegendStyle_ = ALegend.InternalLegendStyle;
        FOnGetLegendText(this, tempTLegendStyle_, SeriesOrValueIndex, ref result);
      }
      return result;
    }
    
    /// <summary>
    /// Handles a press in stages: base handling, then the tools, then the clicked part.
    /// IPan.IClicked records whether a handler consumed the click; if none did, the press may start
    /// a zoom or pan, and the background handler is offered it last. CancelMouse is cleared on exit
    /// so the next event starts fresh.
    /// </summary>
    protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      MouseClickInfo IPan = default(MouseClickInfo);
      IPan.Y = Y;
      IPan.X = X;
      IPan.Shift = Shift;
      IPan.Button = Button;
      base.MouseDown(IPan.Button, IPan.Shift, IPan.X, IPan.Y);
      // Nothing more happens when base handling cancelled the event or a zoom or pan is already
      // under way.
      if (CancelMouse || Zoom.Active || IPanning.Active)
        return ;
      CancelMouse = false;
      BroadcastMouseEvent(TChartMouseEvent.cmeDown, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
      if (!CancelMouse)
      {
        TChartClickedPart APart = default(TChartClickedPart);
        TPoint tempTPoint_ = default(TPoint);
        tempTPoint_.X = IPan.X;
        tempTPoint_.Y = IPan.Y;
        APart = CalcNeedClickedPart(tempTPoint_, true);
        IPan.IClicked = false;
        // Click handlers share one rule: CancelMouse is set true before each call and read back as
        // IClicked, so a handler that leaves it true consumes the click, and one that sets it
        // false lets zooming or panning start.
        switch (APart.Part)
        {
          case TChartClickedPartStyle.cpLegend:
            IPan.IClicked = FLegend.DoMouseDown(IPan.X, IPan.Y, APart.PointIndex);
            if (FOnClickLegend != null)
            {
              CancelMouse = true;
              FOnClickLegend(this, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
              IPan.IClicked = CancelMouse;
            }
            break;
          // The series' own OnClick or OnDblClick runs first, chosen by ssDouble in Shift;
          // CancelMouse is reset beforehand so those handlers decide IClicked by setting it, and
          // OnClickSeries then has the final say.
          case TChartClickedPartStyle.cpSeries:
            CancelMouse = false;
            if ((IPan.Shift & TShiftState.ssDouble) != 0)
            {
              if (APart.ASeries.get_OnDblClick() != null)
                APart.ASeries.get_OnDblClick().Invoke(APart.ASeries, APart.PointIndex, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
            }
            else
            {
              if (APart.ASeries.get_OnClick() != null)
                APart.ASeries.get_OnClick().Invoke(APart.ASeries, APart.PointIndex, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
            }
            IPan.IClicked = CancelMouse;
            if (FOnClickSeries != null)
            {
              CancelMouse = true;
              FOnClickSeries(this, APart.ASeries, APart.PointIndex, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
              IPan.IClicked = CancelMouse;
            }
            if (!IPan.IClicked)
              StartZoomOrPanning(ref IPan, this);
            break;
          case TChartClickedPartStyle.cpAxis:
            if (FOnClickAxis != null)
            {
              CancelMouse = true;
              FOnClickAxis(this, APart.AAxis, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
              IPan.IClicked = CancelMouse;
            }
            if (!IPan.IClicked)
              StartZoomOrPanning(ref IPan, this);
            break;
          case TChartClickedPartStyle.cpTitle:
            DoClickTitle(ref IPan, this, Title);
            break;
          case TChartClickedPartStyle.cpFoot:
            DoClickTitle(ref IPan, this, Foot);
            break;
          case TChartClickedPartStyle.cpSubTitle:
            DoClickTitle(ref IPan, this, SubTitle);
            break;
          case TChartClickedPartStyle.cpSubFoot:
            DoClickTitle(ref IPan, this, SubFoot);
            break;
          case TChartClickedPartStyle.cpChartRect:
            DoClickBackground(ref IPan, this);
            if (!IPan.IClicked)
              StartZoomOrPanning(ref IPan, this);
            break;
        }
        if (!IPan.IClicked)
          DoClickBackground(ref IPan, this);
      }
      CancelMouse = false;
    }
    
    /// <summary>
    /// Ends a zoom drag made with Zoom.MouseButton. It draws the rectangle a last time, restores
    /// copy pen mode and records the release corner. A drag no larger than MinimumPixels in a
    /// checked direction does nothing. Dragging right, or down for a vertical zoom, zooms, as does
    /// any drag with UpLeftZooms; otherwise the zoom is undone. E.g. a horizontal zoom from X0 200
    /// to X1 150 undoes if MinimumPixels is below 50. Panning stops in every case.
    /// </summary>
    protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
    {
      TTeeZoom AZoom = default(TTeeZoom);
      CancelMouse = false;
      base.MouseUp(Button, Shift, X, Y);
      if (Zoom.Active && Button == Zoom.MouseButton)
      {
        AZoom = Zoom;
        AZoom.Active = false;
        DrawZoomRectangle();
        Canvas.Pen.Mode = TPenMode.pmCopy;
        if (AZoom.Direction != TeeProcs.TTeeZoomDirection.tzdVertical)
          AZoom.X1 = X;
        if (AZoom.Direction != TeeProcs.TTeeZoomDirection.tzdHorizontal)
          AZoom.Y1 = Y;
        // For a vertical-only zoom the X span is not checked, and for a horizontal-only zoom the Y
        // span is not.
        if (AZoom.Direction == TeeProcs.TTeeZoomDirection.tzdVertical || Math.Abs(AZoom.X1 - AZoom.X0) > AZoom.MinimumPixels)
          if (AZoom.Direction == TeeProcs.TTeeZoomDirection.tzdHorizontal || Math.Abs(AZoom.Y1 - AZoom.Y0) > AZoom.MinimumPixels)
        {
          if (AZoom.UpLeftZooms || (AZoom.Direction == TeeProcs.TTeeZoomDirection.tzdVertical && AZoom.Y1 > AZoom.Y0 || AZoom.Direction != TeeProcs.TTeeZoomDirection.tzdVertical && AZoom.X1 > AZoom.X0))
            CalcZoomPoints();
          else
            UndoZoom();
          Invalidate();
        }
      }
      IPanning.Active = false;
      BroadcastMouseEvent(TChartMouseEvent.cmeUp, Button, Shift, X, Y);
    }
    
    /// <summary>
    /// Tools get move events except at design time. While zooming, the free corner of the rectangle
    /// follows the mouse, pinned to ChartRect's right or bottom edge for one-direction zooms. While
    /// panning, the axes shift as long as the mouse stays inside ChartRect, and leaving it stops
    /// the pan. Otherwise the cursor is restored unless CheckMouseSeries handles it.
    /// </summary>
    protected internal override void MouseMove(TShiftState Shift, int X, int Y)
    {
      base.MouseMove(Shift, X, Y);
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
        BroadcastMouseEvent(TChartMouseEvent.cmeMove, TMouseButton.mbLeft, Shift, X, Y);
      if (CancelMouse)
        return ;
      PanState APan = default(PanState);
      TTeeZoom AZoom = Zoom;
      if (AZoom.Active)
      {
        if (AZoom.Direction == TeeProcs.TTeeZoomDirection.tzdVertical)
          X = ChartRect.Right;
        if (AZoom.Direction == TeeProcs.TTeeZoomDirection.tzdHorizontal)
          Y = ChartRect.Bottom;
        // The rectangle is drawn once for the old corner and once for the new one so the outline
        // tracks the mouse; both calls are skipped when the corner has not moved.
        if (X != AZoom.X1 || Y != AZoom.Y1)
        {
          DrawZoomRectangle();
          AZoom.X1 = X;
          AZoom.Y1 = Y;
          DrawZoomRectangle();
        }
      }
      else
      {
        TeeProcs.TZoomPanning IPan = IPanning;
        if (IPan.Active)
        {
          if (X >= ChartRect.Left && Y >= ChartRect.Top && X <= ChartRect.Right && Y <= ChartRect.Bottom)
          {
            if (X != IPan.X1 || Y != IPan.Y1)
            {
              APan.Panned = false;
              // Same save-once step as in DoZoom, so UndoZoom can return to the scales from before
              // the pan.
              if (RestoredAxisScales)
              {
                FSavedScales = SaveScales();
                RestoredAxisScales = false;
              }
              // Horizontal then vertical axes are shifted by the distance from the last position;
              // APan.Panned tells whether either group was shifted, so OnScroll and Invalidate run
              // only then.
              PanAxes(ref APan, this, true, X, IPan.X1);
              PanAxes(ref APan, this, false, Y, IPan.Y1);
              IPan.X1 = X;
              IPan.Y1 = Y;
              if (APan.Panned)
              {
                if (FOnScroll != null)
                  FOnScroll(this);
                Invalidate();
              }
            }
          }
          else
            IPanning.Active = false;
        }
        else
          if (!CheckMouseSeries(X, Y))
          Cursor = OriginalCursor;
      }
    }
    
    #endregion
    
    #region "Public Methods

    /// <summary>
    /// Builds the owned titles, walls and legend with AutoRepaint off, then turns it back on. At
    /// design time the title gets the class name. The global TeeNewChartHook runs only for charts
    /// created at design time whose owner is not loading. RestoredAxisScales starts true since no
    /// scales are saved yet.
    /// </summary>
    public TCustomChart(Component AOwner) : base(AOwner)
    {
      AutoRepaint = false;
      FTitle = new TChartTitle(this);
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
        FTitle.FText.Add(GetType().Name);
      FScrollMouse = TMouseButton.mbRight;
      FSubTitle = new TChartTitle(this);
      FFoot = new TChartFootTitle(this);
      FSubFoot = new TChartFootTitle(this);
      FWalls = new TChartWalls(this);
      FLegend = new TChartLegend(this);
      RestoredAxisScales = true;
      AutoRepaint = true;
      if (Chart.Units.Chart.TeeNewChartHook != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 &&
        TComponentHelper.get_Owner(this) != null &&
        (TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & TComponentState.csLoading) == 0)
        Chart.Units.Chart.TeeNewChartHook(this);
    }

    /// <summary>
    /// Disposed_ keeps this from running twice. AutoRepaint is turned off before the owned titles,
    /// walls and legend are freed, and base.Destroy runs after them. The legend goes through
    /// FreeAndNil on a temporary, so FLegend ends up null.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        FSavedScales = null;
        AutoRepaint = false;
        FSubTitle.Free();
        FTitle.Free();
        FSubFoot.Free();
        FFoot.Free();
        FWalls.Free();
        object tmpLegend = FLegend;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpLegend);
        FLegend = tmpLegend as TChartLegend;
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Copies the palette, titles, legend, walls and scroll button from another chart through the
    /// property setters, which copy into this chart's own objects, then lets the base copy the
    /// rest; other sources go straight to the base.
    /// </summary>
    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is TCustomChart)
      {
        TCustomChart ASource = Source as TCustomChart;
        ColorPaletteIndex = ASource.ColorPaletteIndex;
        Foot = ASource.FFoot;
        Legend = ASource.FLegend;
        FScrollMouse = ASource.FScrollMouse;
        SubFoot = ASource.FSubFoot;
        SubTitle = ASource.FSubTitle;
        Title = ASource.FTitle;
        Walls = ASource.Walls;
      }
      base.Assign(Source);
    }
    
    /// <summary>
    /// Returns the axis title, or when it is empty a stock name picked by which axis this is:
    /// depth, then depth-top, then by orientation and OtherSide (top or bottom when horizontal,
    /// right or left when vertical).
    /// </summary>
    public string AxisTitleOrName(TeEngine.TChartAxis Axis)
    {
      string result;
      result = Axis.Title.Caption;
      if (result == "")
      {
        if (object.Equals(Axis, DepthAxis))
          result = TeeConst.Units.TeeConst.TeeMsg_DepthAxis;
        else
          if (object.Equals(Axis, Axes.DepthTop))
          result = TeeConst.Units.TeeConst.TeeMsg_DepthTopAxis;
        else
          if (Axis.Horizontal)
        {
          if (Axis.OtherSide)
            result = TeeConst.Units.TeeConst.TeeMsg_TopAxis;
          else
            result = TeeConst.Units.TeeConst.TeeMsg_BottomAxis;
        }
        else
          if (Axis.OtherSide)
          result = TeeConst.Units.TeeConst.TeeMsg_RightAxis;
        else
          result = TeeConst.Units.TeeConst.TeeMsg_LeftAxis;
      }
      return result;
    }
    
    /// <summary>
    /// Public hit test that, unlike the call in MouseDown, tests every active series whether or not
    /// click handlers are assigned.
    /// </summary>
    public void CalcClickedPart(TPoint Pos, ref TChartClickedPart Part)
    {
      Part = CalcNeedClickedPart(Pos, false);
    }
    
    /// <summary>
    /// The left and right wall order both come from DrawWallFirst at the matching ChartRect edge;
    /// DrawWalls and DrawTitlesAndLegend use them to split the walls between before and after the
    /// series.
    /// </summary>
    public bool DrawLeftWallFirst()
    {
      bool result;
      result = DrawWallFirst(ChartRect.Left);
      return result;
    }
    
    public bool DrawRightWallAfter()
    {
      bool result;
      result = !DrawWallFirst(ChartRect.Right);
      return result;
    }
    
    /// <summary>
    /// Empty hook for descendants to override.
    /// </summary>
    public virtual void FillSeriesSourceItems(TeEngine.TChartSeries ASeries, TGetStrProc Proc)
    {
    }
    
    /// <summary>
    /// Reports through Proc the names of the value lists of the series feeding ValueList's owner,
    /// when that data source is a series; any other source reports nothing.
    /// </summary>
    public virtual void FillValueSourceItems(TChartValueList ValueList, TGetStrProc Proc)
    {
      int I;
      TChartSeries Series = default(TChartSeries);
      TChartSeries Source = default(TChartSeries);
      Series = ValueList.Owner;
      if (Series.DataSource != null && Series.DataSource is TChartSeries)
      {
        Source = (Series.DataSource) as TChartSeries;
        int I1 = 0;
        for (I = I1; I <= Source.ValuesList.Count - 1; I++)
          Proc(Source.ValuesList[I].Name);
      }
    }
    
    /// <summary>
    /// First active series in list order, or null when none is active.
    /// </summary>
    public TChartSeries GetASeries()
    {
      TChartSeries result = default(TChartSeries);
      int I = 0;
      int Index;
      for (Index = I; Index <= SeriesCount() - 1; Index++)
        if (this[Index].Active)
      {
        result = SeriesList[Index];
        return result;
      }
      result = null;
      return result;
    }
    
    /// <summary>
    /// A transparent back wall shows the control's Color, so that is reported instead of the wall
    /// color.
    /// </summary>
    public override TColor GetBackColor()
    {
      TColor result;
      if (FWalls.Back.Transparent)
        result = Color;
      else
        result = FWalls.Back.Color;
      return result;
    }
    
    /// <summary>
    /// Tools are passed to Proc after the base children, so they are streamed along with the chart.
    /// </summary>
    public override void GetChildren(TGetChildProc Proc, Component Root)
    {
      int I = 0;
      int Index;
      base.GetChildren(Proc, Root);
      for (Index = I; Index <= Tools.Count - 1; Index++)
        Proc(Tools[Index]);
    }
    
    /// <summary>
    /// A color counts as free when no series other than ASeries uses it as SeriesColor and, with
    /// CheckBackground, it differs from both the control Color and the back wall color. With no
    /// series only the background check applies.
    /// </summary>
    public override bool IsFreeSeriesColor(TColor AColor, bool CheckBackground, TChartSeries ASeries = null)
    {
      bool result;
      int I = 0;
      int Index;
      for (Index = I; Index <= SeriesCount() - 1; Index++)
        if (!object.Equals(this[Index], ASeries) && this[Index].SeriesColor == AColor || CheckBackground && 
        (AColor == Color || AColor == FWalls.Back.Color))
      {
        result = false;
        return result;
      }
      if (CheckBackground && (AColor == Color || AColor == FWalls.Back.Color))
        result = false;
      else
        result = true;
      return result;
    }
    
    public void NextPage()
    {
      Pages.NextPage();
    }
    
    public void PreviousPage()
    {
      Pages.PreviousPage();
    }
    
    /// <summary>
    /// Removes the first series again and again until none remain.
    /// </summary>
    public void RemoveAllSeries()
    {
      while (SeriesCount() > 0)
        RemoveSeries(0);
    }

    /// <summary>
    /// Resets the chart: data sources are detached first, then all series are freed and tools
    /// cleared, then settings are copied from a freshly created default chart through Assign. The
    /// temporary gets this chart's Parent before the copy and is freed in finally even if Assign
    /// throws.
    /// </summary>
    public void ClearChart()
    {
      int I = 0;
      int Index;
      for (Index = I; Index <= SeriesCount() - 1; Index++)
        if (this[Index].DataSource != null)
        this[Index].DataSource = null;
      FreeAllSeries(null);
      Tools.Clear();
      TCustomChart ChartTemp = new TCustomChart(null);
      try
      {
        ChartTemp.Parent = Parent;
        Assign(ChartTemp);
      }
      finally
      {
        ChartTemp.Free();
      }
    }
    
    /// <summary>
    /// Moves the series one place toward the end of the list unless it is already last.
    /// </summary>
    public void SeriesDown(TeEngine.TChartSeries ASeries)
    {
      int Index = SeriesList.IndexOf(ASeries);
      if (Index < SeriesCount()-1)
        ExchangeSeries(Index, Index + 1);
    }
    
    /// <summary>
    /// Moves the series one place toward the start of the list unless it is already first.
    /// </summary>
    public void SeriesUp(TeEngine.TChartSeries ASeries)
    {
      int Index = SeriesList.IndexOf(ASeries);
      if (Index > 0)
        ExchangeSeries(Index, Index - 1);
    }
    
    /// <summary>
    /// Restores the saved scales only when a zoom or pan saved them, then lets the base finish the
    /// undo.
    /// </summary>
    public override void UndoZoom()
    {
      if (!RestoredAxisScales)
      {
        RestoreScales(ref FSavedScales);
        RestoredAxisScales = true;
      }
      base.UndoZoom();
    }
    
    /// <summary>
    /// Zooms the four main axes about their centres by PercentZoom through CalcAxisZoomPercent and
    /// DoZoom, then repaints: 100 leaves them unchanged, values above 100 zoom in and values below
    /// zoom out.
    /// </summary>
    public void ZoomPercent(double PercentZoom)
    {
      ZoomState AInfo = default(ZoomState);
      AInfo.PercentZoom = PercentZoom;
      double tmpLefA = 0.0;
      double tmpLefB = 0.0;
      CalcAxisZoomPercent(ref AInfo, this, LeftAxis, out tmpLefA, out tmpLefB);
      double tmpRigA = 0.0;
      double tmpRigB = 0.0;
      CalcAxisZoomPercent(ref AInfo, this, RightAxis, out tmpRigA, out tmpRigB);
      double tmpTopA = 0.0;
      double tmpTopB = 0.0;
      CalcAxisZoomPercent(ref AInfo, this, TopAxis, out tmpTopA, out tmpTopB);
      double tmpBotA = 0.0;
      double tmpBotB = 0.0;
      CalcAxisZoomPercent(ref AInfo, this, BottomAxis, out tmpBotA, out tmpBotB);
      DoZoom(tmpTopA, tmpTopB, tmpBotA, tmpBotB, tmpLefA, tmpLefB, tmpRigA, tmpRigB);
      Repaint();
    }
    
    /// <summary>
    /// Treats Rect as the pixel corners of a zoom rectangle and zooms just as if it had been
    /// dragged there.
    /// </summary>
    public void ZoomRect(TRect Rect)
    {
      TeeProcs.TTeeZoom tempTTeeZoom_ = default(TeeProcs.TTeeZoom);
      tempTTeeZoom_ = Zoom;
      tempTTeeZoom_.X0 = Rect.Left;
      tempTTeeZoom_.Y0 = Rect.Top;
      tempTTeeZoom_.X1 = Rect.Right;
      tempTTeeZoom_.Y1 = Rect.Bottom;
      CalcZoomPoints();
    }
    
    /// <summary>
    /// Uses the series' own legend when its ILegend is a chart legend, and the chart legend
    /// otherwise; a null series gives an empty string.
    /// </summary>
    public override string FormattedValueLegend(TeEngine.TChartSeries ASeries, int ValueIndex)
    {
      string result;
      TCustomChartLegend ALegend = default(TCustomChartLegend);
      if (ASeries != null)
      {
        ALegend = ASeries.ILegend as TCustomChartLegend;
        if (ALegend == null)
          ALegend = Legend;
        result = ALegend.FormattedValue(ASeries, ValueIndex);
      }
      else
        result = "";
      return result;
    }
    
    public string FormattedLegend(int SeriesOrValueIndex)
    {
      string result;
      result = InternalFormattedLegend(Legend, SeriesOrValueIndex);
      return result;
    }

    #endregion

    #region "Properties & Events
    
    /// <summary>
    /// Reading goes through GetBackColor, so a transparent back wall reports the control Color.
    /// </summary>
    [Browsable(false)]
    public TColor BackColor
    {
      get
      {
        TColor result;
        result = GetBackColor();
        return result;
      }
      set
      {
        SetBackColor(value);
      }
    }
    
    [Browsable(false)]
    public int ColorPaletteIndex
    {
      get
      {
        int result;
        result = FColorPaletteIndex;
        return result;
      }
      set
      {
        SetColorPaletteIndex(value);
      }
    }
    
    [Browsable(false)]
    public TChartWalls Walls
    {
      get
      {
        TChartWalls result;
        result = FWalls;
        return result;
      }
      set
      {
        SetWalls(value);
      }
    }
    
    /// <summary>
    /// The wall properties read and write the slots inside FWalls; their setters replace the slot
    /// rather than copying into it.
    /// </summary>
    [Browsable(false)]
    public TChartBackWall BackWall
    {
      get
      {
        TChartBackWall result;
        result = GetBackWall();
        return result;
      }
      set
      {
        SetBackWall(value);
      }
    }
    
    [Browsable(false)]
    public TChartPen Frame
    {
      get
      {
        TChartPen result;
        result = GetFrame();
        return result;
      }
      set
      {
        SetFrame(value);
      }
    }
    
    [Browsable(false)]
    public TChartBottomWall BottomWall
    {
      get
      {
        TChartBottomWall result;
        result = GetBottomWall();
        return result;
      }
      set
      {
        SetBottomWall(value);
      }
    }
    
    [Browsable(false)]
    public TChartTitle Foot
    {
      get
      {
        TChartTitle result;
        result = FFoot;
        return result;
      }
      set
      {
        SetFoot(value);
      }
    }
    
    [Browsable(false)]
    public TChartLeftWall LeftWall
    {
      get
      {
        TChartLeftWall result;
        result = GetLeftWall();
        return result;
      }
      set
      {
        SetLeftWall(value);
      }
    }
    
    [Browsable(false)]
    public TChartLegend Legend
    {
      get
      {
        TChartLegend result;
        result = FLegend;
        return result;
      }
      set
      {
        SetLegend(value);
      }
    }
    
    [Browsable(false)]
    public TChartRightWall RightWall
    {
      get
      {
        TChartRightWall result;
        result = GetRightWall();
        return result;
      }
      set
      {
        SetRightWall(value);
      }
    }
    
    [Browsable(false)]
    public TMouseButton ScrollMouseButton
    {
      get
      {
        TMouseButton result;
        result = FScrollMouse;
        return result;
      }
      set
      {
        SetScrollMouseButton(value);
      }
    }
    
    [Browsable(false)]
    public TChartTitle SubFoot
    {
      get
      {
        TChartTitle result;
        result = FSubFoot;
        return result;
      }
      set
      {
        SetSubFoot(value);
      }
    }
    
    [Browsable(false)]
    public TChartTitle SubTitle
    {
      get
      {
        TChartTitle result;
        result = FSubTitle;
        return result;
      }
      set
      {
        SetSubTitle(value);
      }
    }
    
    [Browsable(false)]
    public TChartTitle Title
    {
      get
      {
        TChartTitle result;
        result = FTitle;
        return result;
      }
      set
      {
        SetTitle(value);
      }
    }

    public TChartAllowScrollEvent get_OnAllowScroll()
    {
      TChartAllowScrollEvent result;
      result = FOnAllowScroll;
      return result;
    }

    public void set_OnAllowScroll(TChartAllowScrollEvent Value)
    {
      FOnAllowScroll = Value;
    }
    
    /// <summary>
    /// Each chart event here holds a single handler: add replaces the stored delegate and remove
    /// clears it, whatever is passed. The get_ and set_ methods beside each event reach the same
    /// field.
    /// </summary>
    [Browsable(false)]
    public event TChartAllowScrollEvent OnAllowScroll
    {
      add
      {
        FOnAllowScroll = value;
      }
      remove
      {
        FOnAllowScroll = null;
      }
    }

    public TChartClickAxis get_OnClickAxis()
    {
      TChartClickAxis result;
      result = FOnClickAxis;
      return result;
    }

    public void set_OnClickAxis(TChartClickAxis Value)
    {
      FOnClickAxis = Value;
    }
    
    [Browsable(false)]
    public event TChartClickAxis OnClickAxis
    {
      add
      {
        FOnClickAxis = value;
      }
      remove
      {
        FOnClickAxis = null;
      }
    }

    public TChartClick get_OnClickBackground()
    {
      TChartClick result;
      result = FOnClickBackGround;
      return result;
    }

    public void set_OnClickBackground(TChartClick Value)
    {
      FOnClickBackGround = Value;
    }
    
    [Browsable(false)]
    public event TChartClick OnClickBackground
    {
      add
      {
        FOnClickBackGround = value;
      }
      remove
      {
        FOnClickBackGround = null;
      }
    }

    public TChartClick get_OnClickLegend()
    {
      TChartClick result;
      result = FOnClickLegend;
      return result;
    }

    public void set_OnClickLegend(TChartClick Value)
    {
      FOnClickLegend = Value;
    }

    [Browsable(false)]
    public event TChartClick OnClickLegend
    {
      add
      {
        FOnClickLegend = value;
      }
      remove
      {
        FOnClickLegend = null;
      }
    }

    public TChartClickSeries get_OnClickSeries()
    {
      TChartClickSeries result;
      result = FOnClickSeries;
      return result;
    }

    public void set_OnClickSeries(TChartClickSeries Value)
    {
      FOnClickSeries = Value;
    }
    
    [Browsable(false)]
    public event TChartClickSeries OnClickSeries
    {
      add
      {
        FOnClickSeries = value;
      }
      remove
      {
        FOnClickSeries = null;
      }
    }

    public TChartClickTitle get_OnClickTitle()
    {
      TChartClickTitle result;
      result = FOnClickTitle;
      return result;
    }

    public void set_OnClickTitle(TChartClickTitle Value)
    {
      FOnClickTitle = Value;
    }

    [Browsable(false)]
    public event TChartClickTitle OnClickTitle
    {
      add
      {
        FOnClickTitle = value;
      }
      remove
      {
        FOnClickTitle = null;
      }
    }

    public TOnGetLegendPos get_OnGetLegendPos()
    {
      TOnGetLegendPos result;
      result = FOnGetLegendPos;
      return result;
    }

    public void set_OnGetLegendPos(TOnGetLegendPos Value)
    {
      FOnGetLegendPos = Value;
    }
    
    [Browsable(false)]
    public event TOnGetLegendPos OnGetLegendPos
    {
      add
      {
        FOnGetLegendPos = value;
      }
      remove
      {
        FOnGetLegendPos = null;
      }
    }

    public TOnGetLegendRect get_OnGetLegendRect()
    {
      TOnGetLegendRect result;
      result = FOnGetLegendRect;
      return result;
    }

    public void set_OnGetLegendRect(TOnGetLegendRect Value)
    {
      FOnGetLegendRect = Value;
    }
    
    [Browsable(false)]
    public event TOnGetLegendRect OnGetLegendRect
    {
      add
      {
        FOnGetLegendRect = value;
      }
      remove
      {
        FOnGetLegendRect = null;
      }
    }

    public TOnGetLegendText get_OnGetLegendText()
    {
      TOnGetLegendText result;
      result = FOnGetLegendText;
      return result;
    }

    public void set_OnGetLegendText(TOnGetLegendText Value)
    {
      FOnGetLegendText = Value;
    }
    
    [Browsable(false)]
    public event TOnGetLegendText OnGetLegendText
    {
      add
      {
        FOnGetLegendText = value;
      }
      remove
      {
        FOnGetLegendText = null;
      }
    }
    

    #region "Override Properties & Events"
    
    /// <summary>
    /// Inherited properties declared again to pass straight through to the base while carrying
    /// Browsable(false), which hides them from the property browser.
    /// </summary>
    [Browsable(false)]
    public new TAlign Align
    {
      get
      {
        TAlign result;
        result = base.Align;
        return result;
      }
      set
      {
        base.Align = value;
      }
    }
    
    [Browsable(false)]
    public new TBevelCut BevelInner
    {
      get
      {
        TBevelCut result;
        result = base.BevelInner;
        return result;
      }
      set
      {
        base.BevelInner = value;
      }
    }
    
    [Browsable(false)]
    public new TBevelCut BevelOuter
    {
      get
      {
        TBevelCut result;
        result = base.BevelOuter;
        return result;
      }
      set
      {
        base.BevelOuter = value;
      }
    }
    
    [Browsable(false)]
    public new TBevelWidth BevelWidth
    {
      get
      {
        TBevelWidth result;
        result = base.BevelWidth;
        return result;
      }
      set
      {
        base.BevelWidth = value;
      }
    }
    
    [Browsable(false)]
    public new TBorderWidth BorderWidth
    {
      get
      {
        TBorderWidth result;
        result = base.BorderWidth;
        return result;
      }
      set
      {
        base.BorderWidth = value;
      }
    }
    
    public TColor get_Color()
    {
      TColor result;
      result = base.Color;
      return result;
    }

    public void set_Color(TColor Value)
    {
      base.Color = Value;
    }
    
    public bool stored_Color()
    {
      bool result;
      result = base.stored_Color();
      return result;
    }
    
    [Browsable(false)]
    public new bool UseDockManager
    {
      get
      {
        bool result;
        result = base.UseDockManager;
        return result;
      }
      set
      {
        base.UseDockManager = value;
      }
    }
    
    [Browsable(false)]
    public new bool DockSite
    {
      get
      {
        bool result;
        result = base.DockSite;
        return result;
      }
      set
      {
        base.DockSite = value;
      }
    }

    [Browsable(false)]
    public new TCursor DragCursor
    {
      get
      {
        TCursor result;
        result = base.DragCursor;
        return result;
      }
      set
      {
        base.DragCursor = value;
      }
    }

    [Browsable(false)]
    public new TDragMode DragMode
    {
      get
      {
        TDragMode result;
        result = base.DragMode;
        return result;
      }
      set
      {
        base.DragMode = value;
      }
    }
    
    public bool get_Enabled()
    {
      bool result;
      result = base.Enabled;
      return result;
    }

    public void set_Enabled(bool Value)
    {
      base.Enabled = Value;
    }
    
    public bool stored_Enabled()
    {
      bool result;
      result = base.stored_Enabled();
      return result;
    }
    
    [Browsable(false)]
    public new bool ParentColor
    {
      get
      {
        bool result;
        result = base.ParentColor;
        return result;
      }
      set
      {
        base.ParentColor = value;
      }
    }
    
    [Browsable(false)]
    public new bool ParentShowHint
    {
      get
      {
        bool result;
        result = base.ParentShowHint;
        return result;
      }
      set
      {
        base.ParentShowHint = value;
      }
    }
    
    [Browsable(false)]
    public new TPopupMenu PopupMenu
    {
      get
      {
        TPopupMenu result;
        result = base.PopupMenu;
        return result;
      }
      set
      {
        base.PopupMenu = value;
      }
    }

    public bool get_ShowHint()
    {
      bool result;
      result = base.ShowHint;
      return result;
    }

    public void set_ShowHint(bool Value)
    {
      base.ShowHint = Value;
    }

    public bool stored_ShowHint()
    {
      bool result;
      result = base.stored_ShowHint();
      return result;
    }

    [Browsable(false)]
    public new TTabOrder TabOrder
    {
      get
      {
        TTabOrder result;
        result = base.TabOrder;
        return result;
      }
      set
      {
        base.TabOrder = value;
      }
    }
    
    [Browsable(false)]
    public new bool TabStop
    {
      get
      {
        bool result;
        result = base.TabStop;
        return result;
      }
      set
      {
        base.TabStop = value;
      }
    }

    public bool get_Visible()
    {
      bool result;
      result = base.Visible;
      return result;
    }

    public void set_Visible(bool Value)
    {
      base.Visible = Value;
    }

    public bool stored_Visible()
    {
      bool result;
      result = base.stored_Visible();
      return result;
    }

    public TAnchors get_Anchors()
    {
      TAnchors result;
      result = base.Anchors;
      return result;
    }

    public void set_Anchors(TAnchors Value)
    {
      base.Anchors = Value;
    }

    public bool stored_Anchors()
    {
      bool result;
      result = base.stored_Anchors();
      return result;
    }
    
    [Browsable(false)]
    public new bool AutoSize
    {
      get
      {
        bool result;
        result = base.AutoSize;
        return result;
      }
      set
      {
        base.AutoSize = value;
      }
    }
    
    [Browsable(false)]
    public new TSizeConstraints Constraints
    {
      get
      {
        TSizeConstraints result;
        result = base.Constraints;
        return result;
      }
      set
      {
        base.Constraints = value;
      }
    }

    [Browsable(false)]
    public new TDragKind DragKind
    {
      get
      {
        TDragKind result;
        result = base.DragKind;
        return result;
      }
      set
      {
        base.DragKind = value;
      }
    }

    [Browsable(false)]
    public new bool Locked
    {
      get
      {
        bool result;
        result = base.Locked;
        return result;
      }
      set
      {
        base.Locked = value;
      }
    }

    public TNotifyEvent get_OnClick()
    {
      TNotifyEvent result;
      result = base.OnClick;
      return result;
    }

    public void set_OnClick(TNotifyEvent Value)
    {
      base.OnClick = Value;
    }

    public bool stored_OnClick()
    {
      bool result;
      result = base.stored_OnClick();
      return result;
    }

    public TContextPopupEvent get_OnContextPopup()
    {
      TContextPopupEvent result;
      result = base.OnContextPopup;
      return result;
    }

    public void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.OnContextPopup = Value;
    }

    public TNotifyEvent get_OnDblClick()
    {
      TNotifyEvent result;
      result = base.OnDblClick;
      return result;
    }

    public void set_OnDblClick(TNotifyEvent Value)
    {
      base.OnDblClick = Value;
    }

    public TDragDropEvent get_OnDragDrop()
    {
      TDragDropEvent result;
      result = base.OnDragDrop;
      return result;
    }

    public void set_OnDragDrop(TDragDropEvent Value)
    {
      base.OnDragDrop = Value;
    }

    public TDragOverEvent get_OnDragOver()
    {
      TDragOverEvent result;
      result = base.OnDragOver;
      return result;
    }

    public void set_OnDragOver(TDragOverEvent Value)
    {
      base.OnDragOver = Value;
    }

    public TEndDragEvent get_OnEndDrag()
    {
      TEndDragEvent result;
      result = base.OnEndDrag;
      return result;
    }

    public void set_OnEndDrag(TEndDragEvent Value)
    {
      base.OnEndDrag = Value;
    }

    public TStartDragEvent get_OnStartDrag()
    {
      TStartDragEvent result;
      result = base.OnStartDrag;
      return result;
    }

    public void set_OnStartDrag(TStartDragEvent Value)
    {
      base.OnStartDrag = Value;
    }

    public TNotifyEvent get_OnEnter()
    {
      TNotifyEvent result;
      result = base.OnEnter;
      return result;
    }

    public void set_OnEnter(TNotifyEvent Value)
    {
      base.OnEnter = Value;
    }

    public TNotifyEvent get_OnExit()
    {
      TNotifyEvent result;
      result = base.OnExit;
      return result;
    }

    public void set_OnExit(TNotifyEvent Value)
    {
      base.OnExit = Value;
    }

    public TKeyEvent get_OnKeyDown()
    {
      TKeyEvent result;
      result = base.OnKeyDown;
      return result;
    }

    public void set_OnKeyDown(TKeyEvent Value)
    {
      base.OnKeyDown = Value;
    }

    public TKeyPressEvent get_OnKeyPress()
    {
      TKeyPressEvent result;
      result = base.OnKeyPress;
      return result;
    }

    public void set_OnKeyPress(TKeyPressEvent Value)
    {
      base.OnKeyPress = Value;
    }

    public TKeyEvent get_OnKeyUp()
    {
      TKeyEvent result;
      result = base.OnKeyUp;
      return result;
    }

    public void set_OnKeyUp(TKeyEvent Value)
    {
      base.OnKeyUp = Value;
    }

    public TMouseEvent get_OnMouseDown()
    {
      TMouseEvent result;
      result = base.get_OnMouseDown();
      return result;
    }

    public void set_OnMouseDown(TMouseEvent Value)
    {
      base.set_OnMouseDown(Value);
    }
    
    /// <summary>
    /// Unlike the chart events above, these mouse events add and remove handlers on the base event
    /// with += and -=.
    /// </summary>
    [Browsable(false)]
    public new event TMouseEvent OnMouseDown
    {
      add
      {
        base.OnMouseDown += value;
      }
      remove
      {
        base.OnMouseDown -= value;
      }
    }

    public TMouseMoveEvent get_OnMouseMove()
    {
      TMouseMoveEvent result;
      result = base.get_OnMouseMove();
      return result;
    }

    public void set_OnMouseMove(TMouseMoveEvent Value)
    {
      base.set_OnMouseMove(Value);
    }
    
    [Browsable(false)]
    public new event TMouseMoveEvent OnMouseMove
    {
      add
      {
        base.OnMouseMove += value;
      }
      remove
      {
        base.OnMouseMove -= value;
      }
    }

    public TMouseEvent get_OnMouseUp()
    {
      TMouseEvent result;
      result = base.get_OnMouseUp();
      return result;
    }

    public void set_OnMouseUp(TMouseEvent Value)
    {
      base.set_OnMouseUp(Value);
    }
    
    [Browsable(false)]
    public new event TMouseEvent OnMouseUp
    {
      add
      {
        base.OnMouseUp += value;
      }
      remove
      {
        base.OnMouseUp -= value;
      }
    }

    public TNotifyEvent get_OnResize()
    {
      TNotifyEvent result;
      result = base.OnResize;
      return result;
    }

    public void set_OnResize(TNotifyEvent Value)
    {
      base.OnResize = Value;
    }

    public TMouseWheelEvent get_OnMouseWheel()
    {
      TMouseWheelEvent result;
      result = base.OnMouseWheel;
      return result;
    }

    public void set_OnMouseWheel(TMouseWheelEvent Value)
    {
      base.OnMouseWheel = Value;
    }

    public TMouseWheelUpDownEvent get_OnMouseWheelDown()
    {
      TMouseWheelUpDownEvent result;
      result = base.OnMouseWheelDown;
      return result;
    }

    public void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
    {
      base.OnMouseWheelDown = Value;
    }

    public TMouseWheelUpDownEvent get_OnMouseWheelUp()
    {
      TMouseWheelUpDownEvent result;
      result = base.OnMouseWheelUp;
      return result;
    }

    public void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
    {
      base.OnMouseWheelUp = Value;
    }

    public TCanResizeEvent get_OnCanResize()
    {
      TCanResizeEvent result;
      result = base.OnCanResize;
      return result;
    }

    public void set_OnCanResize(TCanResizeEvent Value)
    {
      base.OnCanResize = Value;
    }

    public TConstrainedResizeEvent get_OnConstrainedResize()
    {
      TConstrainedResizeEvent result;
      result = base.OnConstrainedResize;
      return result;
    }

    public void set_OnConstrainedResize(TConstrainedResizeEvent Value)
    {
      base.OnConstrainedResize = Value;
    }

    public TDockDropEvent get_OnDockDrop()
    {
      TDockDropEvent result;
      result = base.OnDockDrop;
      return result;
    }

    public void set_OnDockDrop(TDockDropEvent Value)
    {
      base.OnDockDrop = Value;
    }

    public TDockOverEvent get_OnDockOver()
    {
      TDockOverEvent result;
      result = base.OnDockOver;
      return result;
    }

    public void set_OnDockOver(TDockOverEvent Value)
    {
      base.OnDockOver = Value;
    }

    public TEndDragEvent get_OnEndDock()
    {
      TEndDragEvent result;
      result = base.OnEndDock;
      return result;
    }

    public void set_OnEndDock(TEndDragEvent Value)
    {
      base.OnEndDock = Value;
    }

    public TGetSiteInfoEvent get_OnGetSiteInfo()
    {
      TGetSiteInfoEvent result;
      result = base.OnGetSiteInfo;
      return result;
    }

    public void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
    {
      base.OnGetSiteInfo = Value;
    }

    public TStartDockEvent get_OnStartDock()
    {
      TStartDockEvent result;
      result = base.OnStartDock;
      return result;
    }

    public void set_OnStartDock(TStartDockEvent Value)
    {
      base.OnStartDock = Value;
    }

    public TUnDockEvent get_OnUnDock()
    {
      TUnDockEvent result;
      result = base.OnUnDock;
      return result;
    }

    public void set_OnUnDock(TUnDockEvent Value)
    {
      base.OnUnDock = Value;
    }

    public TNotifyEvent get_OnMouseEnter()
    {
      TNotifyEvent result;
      result = base.get_OnMouseEnter();
      return result;
    }

    public void set_OnMouseEnter(TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    }

    [Browsable(false)]
    public new event TNotifyEvent OnMouseEnter
    {
      add
      {
        base.OnMouseEnter += value;
      }
      remove
      {
        base.OnMouseEnter -= value;
      }
    }

    public TNotifyEvent get_OnMouseLeave()
    {
      TNotifyEvent result;
      result = base.get_OnMouseLeave();
      return result;
    }

    public void set_OnMouseLeave(TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    }

    [Browsable(false)]
    public new event TNotifyEvent OnMouseLeave
    {
      add
      {
        base.OnMouseLeave += value;
      }
      remove
      {
        base.OnMouseLeave -= value;
      }
    }

    #endregion

    #endregion

    /// <summary>
    /// Forces the class constructor of Chart.Units.Chart to run first, so the static settings used
    /// here, such as TeeUseMouseWheel, TeeNewChartHook, AnimatedZoomFactor and TeeScrollKeyShift,
    /// are set up before any chart reads them.
    /// </summary>
    static TCustomChart()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
    }

    #region "Impl2
    
    /// <summary>
    /// Draws the axis with IHideBackGrid set for this call only and cleared afterward; a hidden
    /// axis is skipped.
    /// </summary>
    private static void DrawAxisNoBackGrid(TCustomChart Self, TeEngine.TChartAxis Axis)
    {
      if (Self.IsAxisVisible(Axis))
      {
        Axis.IHideBackGrid = true;
        Axis.Draw(false);
        Axis.IHideBackGrid = false;
      }
    }

    /// <summary>
    /// Draws only the axis grid, for its current tick count (0 when Tick is null), with
    /// IHideSideGrid set for this call only.
    /// </summary>
    private static void DrawAxisGridsNoSideGrid(TCustomChart Self, TeEngine.TChartAxis Axis)
    {
      int tmp;
      if (Self.IsAxisVisible(Axis))
      {
        Axis.IHideSideGrid = true;
        TeEngine.TChartAxis tmp0 = Axis;
        System.Int32[] tmpTicks = Axis.Tick;
        if (tmpTicks != null)
        {
          tmp = tmpTicks.Length;
        }
        else
          tmp = 0;
        tmp0.DrawGrids(tmp);
        Axis.IHideSideGrid = false;
      }
    }
    
    /// <summary>
    /// Draws the four titles in the order title, subtitle, foot, subfoot, each only when its
    /// CustomPosition equals CustomOnly, so one call with false and one with true together draw
    /// each title once.
    /// </summary>
    private static void DrawTitles(TCustomChart Self, bool CustomOnly)
    {
      CustomOnlyFlag AInfo = default(CustomOnlyFlag);
      AInfo.CustomOnly = CustomOnly;
      DrawTitle(Self, ref AInfo, Self.FTitle, "title");
      DrawTitle(Self, ref AInfo, Self.FSubTitle, "subtitle");
      DrawTitle(Self, ref AInfo, Self.FFoot, "foot");
      DrawTitle(Self, ref AInfo, Self.FSubFoot, "subfoot");
    }
    
    /// <summary>
    /// BeginEntity and EndEntity bracket the title's drawing under TitleID.
    /// </summary>
    private static void DrawTitle(TCustomChart Self, ref CustomOnlyFlag AInfo, TChartTitle ATitle, string TitleID)
    {
      if (ATitle.CustomPosition == AInfo.CustomOnly)
      {
        Self.Canvas.BeginEntity(TitleID);
        ATitle.DrawTitle();
        Self.Canvas.EndEntity();
      }
    }
    
    /// <summary>
    /// Fills the back wall gradient by one of three routes: the projected rectangle in orthogonal
    /// views, canvas-side depth through GradientZ (reset to 0 afterward) on canvases with full
    /// rotation, or a four-point polygon otherwise. Except on fully rotating canvases, the brush is
    /// cleared afterward so the wall shape that follows draws only its outline.
    /// </summary>
    private static void DrawBackWallGradient(ref BlendRegion V, TCustomChart Self)
    {
      TPoint[] polyPts = new TPoint[4];
      if (!Self.BackWall.Transparent && Self.BackWall.HasGradient())
      {
        if (Self.View3DOptions.Orthogonal)
          Self.BackWall.Gradient.Draw(Self.Canvas, Self.Canvas.CalcRect3D(V.tmpRect, Self.Width3D), 0);
        else
          if (Self.Canvas.SupportsFullRotation)
        {
          Self.Canvas.GradientZ = Self.Width3D;
          Self.BackWall.Gradient.Draw(Self.Canvas, V.tmpRect, 0);
          Self.Canvas.GradientZ = 0;
        }
        else
        {
          Self.Canvas.FourPointsFromRect(V.tmpRect, Self.Width3D, ref polyPts);
          Self.BackWall.Gradient.Draw(Self.Canvas, ref polyPts);
        }
        if (!Self.Canvas.SupportsFullRotation)
          Self.Canvas.Brush.Style = TBrushStyle.bsClear;
      }
    }
    
    /// <summary>
    /// Opens a blend over the wall's projected rectangle only when Transparency is above 0;
    /// otherwise V.tmpBlend keeps its earlier value.
    /// </summary>
    private static void BeginBackWallBlending(ref BlendRegion V, TCustomChart Self)
    {
      TChartBackWall tmpBack = default(TChartBackWall);
      tmpBack = Self.BackWall;
      if (((int)tmpBack.Transparency) > 0)
        V.tmpBlend = Self.Canvas.BeginBlending(Self.Canvas.RectFromRectZ(V.tmpRect, Self.Width3D), tmpBack.Transparency);
    }
    
    /// <summary>
    /// Rebuilds the back wall rectangle from ChartRect's left and right edges and the wall's own
    /// top and bottom, dropping any earlier adjustments.
    /// </summary>
    private static void CalcBackWallRect(TCustomChart Self, ref BlendRegion V)
    {
      V.tmpRect.Left = Self.ChartRect.Left;
      V.tmpRect.Top = V.tmpTop;
      V.tmpRect.Right = Self.ChartRect.Right;
      V.tmpRect.Bottom = V.tmpBottom;
    }
    
    /// <summary>
    /// Draws the floor under the plot as a cube of thickness Size below ChartRect.Bottom, or as a
    /// flat rectangle in the Y plane. Depth runs from StartPosition% to EndPosition% of Width3D;
    /// e.g. Width3D 100, StartPosition 20 and EndPosition 90 give Z 20..90. The left edge reaches
    /// out by the left wall's thickness when that wall is visible, AutoHide is set and
    /// DrawLeftWallFirst is true.
    /// </summary>
    private static void DrawBottomWall(TCustomChart Self)
    {
      PolygonDrawInfo AInfo = default(PolygonDrawInfo);
      TChartLeftWall LW = default(TChartLeftWall);
      TChartBottomWall BW = default(TChartBottomWall);
      TeCanvas.TTeeBlend tmpInfo = null;
      TeCanvas.TCanvas3D tempTCanvas3D_ = default(TeCanvas.TCanvas3D);
      TRect tempTRect_ = default(TRect);
      int tmp = 0;
      AInfo.P = new TPoint[4];
      Self.PrepareWallCanvas(Self.BottomWall);
      AInfo.tmpB = Self.ChartRect.Bottom;
      if (Self.Canvas.SupportsFullRotation)
        AInfo.tmpB = AInfo.tmpB + 1;
      AInfo.tmpZ0 = 0;
      if (Self.BottomWall.StartPosition != 0)
        AInfo.tmpZ0 = AInfo.tmpZ0 + (int)System.Math.Round(Self.Width3D * Self.BottomWall.StartPosition * 0.01);
      AInfo.tmpZ1 = Self.Width3D;
      if (Self.BottomWall.EndPosition != 100)
        AInfo.tmpZ1 = AInfo.tmpZ1 - (int)System.Math.Round(Self.Width3D * (100 - Self.BottomWall.EndPosition) * 0.01);
      AInfo.tmpLeft = Self.ChartRect.Left;
      LW = Self.Walls.Left;
      if (LW.Visible && LW.AutoHide && Self.DrawLeftWallFirst())
        AInfo.tmpLeft = AInfo.tmpLeft - Self.CalcWallSize(Self.Axes.Left);
      // Gradient and blending apply only to a non-transparent floor; tmpInfo stays null otherwise
      // and is passed to DoEndBlending as it is.
      if (!Self.BottomWall.Transparent)
      {
        CalcBottomWallPoints(Self, ref AInfo);
        if (((int)Self.BottomWall.Transparency) > 0)
          tmpInfo = Self.Canvas.BeginBlending(TeCanvas.Units.TeCanvas.RectFromPolygon(AInfo.P, 4), Self.BottomWall.Transparency);
        if (Self.BottomWall.HasGradient())
        {
          Self.BottomWall.Gradient.Draw(Self.Canvas, ref AInfo.P);
          Self.Canvas.Brush.Style = TBrushStyle.bsClear;
        }
      }
      tmp = Self.ChartRect.Right;
      BW = Self.BottomWall;
      if (BW.Size > 0)
        Self.Canvas.Cube(AInfo.tmpLeft, tmp, AInfo.tmpB, AInfo.tmpB + BW.Size, AInfo.tmpZ0, AInfo.tmpZ1, BW.ApplyDark3D());
      else
        Self.Canvas.RectangleY(AInfo.tmpLeft, AInfo.tmpB, tmp, AInfo.tmpZ0, AInfo.tmpZ1);
      if (BW.FPicture != null && BW.FPicture.Graphic != null)
      {
        tempTCanvas3D_ = Self.Canvas;
        tempTRect_.Left = AInfo.tmpLeft;
        tempTRect_.Top = AInfo.tmpZ1;
        tempTRect_.Bottom = AInfo.tmpZ0;
        tempTRect_.Right = tmp;
        tempTCanvas3D_.StretchDraw(tempTRect_, BW.Picture.Filtered(), AInfo.tmpB, TeCanvas.TCanvas3DPlane.cpY);
      }
      BW.DoEndBlending(tmpInfo);
    }
    
    /// <summary>
    /// Projects the four floor corners at y = ChartRect.Bottom, at front and back depth on the left
    /// and right edges, for the gradient polygon and the blend bounds.
    /// </summary>
    private static void CalcBottomWallPoints(TCustomChart Self, ref PolygonDrawInfo AInfo)
    {
      AInfo.tmpB = Self.ChartRect.Bottom;
      AInfo.P[0] = Self.Canvas.Calculate3DPosition(AInfo.tmpLeft, AInfo.tmpB, AInfo.tmpZ0);
      AInfo.P[1] = Self.Canvas.Calculate3DPosition(AInfo.tmpLeft, AInfo.tmpB, AInfo.tmpZ1);
      AInfo.P[2] = Self.Canvas.Calculate3DPosition(Self.ChartRect.Right, AInfo.tmpB, AInfo.tmpZ1);
      AInfo.P[3] = Self.Canvas.Calculate3DPosition(Self.ChartRect.Right, AInfo.tmpB, AInfo.tmpZ0);
    }
    
    /// <summary>
    /// Runs AnimatedSteps - 1 frames, each moving the affected axes part of the way toward the
    /// target and refreshing the control; with AnimatedSteps at 1 or below no frames run, and
    /// DoZoom sets the exact targets afterward.
    /// </summary>
    private static void AnimateZoom(ref AxisBounds AInfo, TCustomChart Self)
    {
      int tmpS;
      for (tmpS = 1; tmpS <= Self.Zoom.AnimatedSteps - 1; tmpS++)
      {
        if (Self.Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdHorizontal)
        {
          AnimateAxisZoom(Self.LeftAxis, AInfo.LefI, AInfo.LefF);
          AnimateAxisZoom(Self.RightAxis, AInfo.RigI, AInfo.RigF);
        }
        if (Self.Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdVertical)
        {
          AnimateAxisZoom(Self.TopAxis, AInfo.TopI, AInfo.TopF);
          AnimateAxisZoom(Self.BottomAxis, AInfo.BotI, AInfo.BotF);
        }
        Self.Refresh();
      }
    }

    /// <summary>
    /// Moves each bound by a 1/AnimatedZoomFactor share of the gap still left; e.g. with a factor
    /// of 2, a minimum of 0 heading for 40 becomes 20, then 30, then 35.
    /// </summary>
    private static void AnimateAxisZoom(TeEngine.TChartAxis AAxis, double tmpA, double tmpB)
    {
      AAxis.SetMinMax(AAxis.Minimum + (tmpA - AAxis.Minimum) / Chart.Units.Chart.AnimatedZoomFactor,
        AAxis.Maximum - (AAxis.Maximum - tmpB) / Chart.Units.Chart.AnimatedZoomFactor);
    }
    
    /// <summary>
    /// Works out a percentage zoom of one axis about its centre. The axis pixel ends become values,
    /// with start and end swapped for vertical axes. If Zoom.Direction covers this axis, each end
    /// moves inward by span·(PercentZoom−100)/100: 0..100 at 110% gives tmpN 10 and 10..90, while
    /// at 90% it gives -10..110. Otherwise the current bounds come back unchanged.
    /// </summary>
    private static void CalcAxisZoomPercent(ref ZoomState AInfo, TCustomChart Self, TeEngine.TChartAxis Axis, out double tmpA, out double tmpB)
    {
      bool IsVertical = false;
      int tmpS;
      int tmpE;
      double tmpN;
      if (!Axis.Horizontal)
      {
        IsVertical = Self.Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdHorizontal;
        tmpS = Axis.IEndPos;
        tmpE = Axis.IStartPos;
      }
      else
      {
        IsVertical = Self.Zoom.Direction != TeeProcs.TTeeZoomDirection.tzdVertical;
        tmpS = Axis.IStartPos;
        tmpE = Axis.IEndPos;
      }
      tmpA = Axis.CalcPosPoint(tmpS);
      tmpB = Axis.CalcPosPoint(tmpE);
      if (IsVertical)
      {
        tmpN = (tmpB - tmpA) * (AInfo.PercentZoom - 100) * 0.01;
        tmpA = tmpA + tmpN;
        tmpB = tmpB - tmpN;
      }
    }
    
    /// <summary>
    /// The axis line is tested first, and its title counts only when visible with a non-empty
    /// caption; a miss leaves APart.Result unchanged.
    /// </summary>
    private static void CheckAxisClicked(ref ClickPositionHolder APart, TeEngine.TChartAxis Axis)
    {
      TChartAxisTitle Title = default(TChartAxisTitle);
      if (Axis.Clicked(APart.Pos.X, APart.Pos.Y))
      {
        APart.Result.Part = TChartClickedPartStyle.cpAxis;
        APart.Result.AAxis = Axis;
      }
      else
      {
        Title = Axis.Title;
        if (Title.Visible && Title.Caption != "")
          if (Title.Clicked(APart.Pos.X, APart.Pos.Y))
        {
          APart.Result.Part = TChartClickedPartStyle.cpAxisTitle;
          APart.Result.AAxis = Axis;
        }
      }
    }
    
    /// <summary>
    /// Writes the legend item index into Part even on a miss, where it is -1, but sets cpLegend
    /// only on a hit.
    /// </summary>
    private static bool CheckLegendClicked(ref ClickPositionHolder APart, TCustomChart Self, ref TeEngine.TChartClickedPart Part)
    {
      bool Result;
      Part.PointIndex = Self.Legend.Clicked(APart.Pos.X, APart.Pos.Y);
      if (Part.PointIndex != -1)
      {
        Part.Part = TChartClickedPartStyle.cpLegend;
        Result = true;
      }
      else
        Result = false;
      return Result;
    }
    
    private static bool IsLegendCustomPosition(TCustomChart Self)
    {
      bool result;
      result = Self.Legend.CustomPosition;
      return result;
    }
    
    /// <summary>
    /// Acts only when ActiveSeriesUseAxis is true. A zoom starts when zooming is allowed, the
    /// button is Zoom.MouseButton and every key in Zoom.KeyShift is held; extra keys are fine,
    /// since only KeyShift &amp; ~Shift must be 0. One-direction zooms pin the rectangle to
    /// ChartRect's full width or height. Panning starts the same way on FScrollMouse with
    /// TeeScrollKeyShift. Either one marks the click consumed and restores the cursor.
    /// </summary>
    private static void StartZoomOrPanning(ref MouseClickInfo IPan, TCustomChart Self)
    {
      if (Self.ActiveSeriesUseAxis())
      {
        if (Self.Zoom.Allow && IPan.Button == Self.Zoom.MouseButton && ((int)Self.Zoom.KeyShift & ~(int)IPan.Shift) == 0)
        {
          if (Self.Zoom.Direction == TeeProcs.TTeeZoomDirection.tzdVertical)
            IPan.X = Self.ChartRect.Left;
          if (Self.Zoom.Direction == TeeProcs.TTeeZoomDirection.tzdHorizontal)
            IPan.Y = Self.ChartRect.Top;
          Self.Zoom.Activate(IPan.X, IPan.Y);
          if (Self.Zoom.Direction == TeeProcs.TTeeZoomDirection.tzdVertical)
            Self.Zoom.X1 = Self.ChartRect.Right;
          if (Self.Zoom.Direction == TeeProcs.TTeeZoomDirection.tzdHorizontal)
            Self.Zoom.Y1 = Self.ChartRect.Bottom;
          Self.DrawZoomRectangle();
          IPan.IClicked = true;
        }
        if (Self.AllowPanning != TeeProcs.TPanningMode.pmNone && IPan.Button == Self.FScrollMouse && 
          ((int)Chart.Units.Chart.TeeScrollKeyShift & ~(int)IPan.Shift) == 0)
        {
          Self.IPanning.Activate(IPan.X, IPan.Y);
          IPan.IClicked = true;
        }
        if (IPan.IClicked)
          Self.Cursor = Self.OriginalCursor;
      }
    }
    
    /// <summary>
    /// Offers the click to OnClickBackground under the CancelMouse rule used in MouseDown.
    /// </summary>
    private static void DoClickBackground(ref MouseClickInfo IPan, TCustomChart Self)
    {
      if (Self.FOnClickBackGround != null)
      {
        Self.CancelMouse = true;
        Self.FOnClickBackGround(Self, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
        IPan.IClicked = Self.CancelMouse;
      }
    }
    
    /// <summary>
    /// A title click goes to OnClickTitle first, and if that doesn't consume it, it may start a
    /// zoom or a pan.
    /// </summary>
    private static void DoClickTitle(ref MouseClickInfo IPan, TCustomChart Self, TChartTitle ATitle)
    {
      if (Self.FOnClickTitle != null)
      {
        Self.CancelMouse = true;
        Self.FOnClickTitle(Self, ATitle, IPan.Button, IPan.Shift, IPan.X, IPan.Y);
        IPan.IClicked = Self.CancelMouse;
      }
      if (!IPan.IClicked)
        StartZoomOrPanning(ref IPan, Self);
    }
    
    /// <summary>
    /// Shifts one axis by the value difference between two pixel positions. PanAxes passes the old
    /// position first, so the data under the mouse follows it: if the old pixel maps to 10 and the
    /// new one to 12, tmp is -2 and 0..100 becomes -2..98. OnAllowScroll may change the proposed
    /// bounds or veto them with OK.
    /// </summary>
    private static void PanAxis(TCustomChart Self, TeEngine.TChartAxis Axis, int IniPos, int EndPos)
    {
      double tmp;
      tmp = (double)(Axis.CalcPosPoint(IniPos) - Axis.CalcPosPoint(EndPos));
      double tmpMin = Axis.Minimum + tmp;
      double tmpMax = Axis.Maximum + tmp;
      bool OK = true;
      if (Self.FOnAllowScroll != null)
        Self.FOnAllowScroll(Axis, ref tmpMin, ref tmpMax, ref OK);
      if (OK)
        Axis.SetMinMax(tmpMin, tmpMax);
    }
    
    /// <summary>
    /// Pans every non-depth axis of the requested orientation when the position changed and
    /// AllowPanning includes that direction, and then sets Panned.
    /// </summary>
    private static void PanAxes(ref PanState APan, TCustomChart Self, bool AxisHorizontal, int Pos1, int Pos2)
    {
      TeEngine.TChartAxis a = default(TeEngine.TChartAxis);
      int I = 0;
      int Index;
      TPanningMode tmpWanted = default(TPanningMode);
      tmpWanted = TPanningMode.pmVertical;
      if (AxisHorizontal)
        tmpWanted = TPanningMode.pmHorizontal;
      if (Pos1 != Pos2)
        if (Self.AllowPanning == tmpWanted || Self.AllowPanning == TeeProcs.TPanningMode.pmBoth)
      {
        for (Index = I; Index <= Self.Axes.Count - 1; Index++)
        {
          a = Self.Axes[Index];
          if (!a.IsDepthAxis)
            if (AxisHorizontal && a.Horizontal || !AxisHorizontal && !a.Horizontal)
            PanAxis(Self, a, Pos2, Pos1);
        }
        APan.Panned = true;
      }
    }
    
    /// <summary>
    /// Stores the palette index when it differs from the ancestor's or, with no ancestor, when it
    /// is above 0, so the default 0 is not written.
    /// </summary>
    private static bool StoreColorPalette(TCustomChart Self, ref FilerHolder AInfo)
    {
      bool result;
      if (AInfo.Filer.Ancestor != null)
        result = Self.ColorPaletteIndex != (AInfo.Filer.Ancestor as TCustomChart).ColorPaletteIndex;
      else
        result = Self.ColorPaletteIndex > 0;
      return result;
    }

    #endregion
    
  }
}
