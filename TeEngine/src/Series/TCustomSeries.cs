/*
 * Draws a series whose points are joined by segments, optionally filled down to a baseline, drawn
 * as stairs, stacked on other series of the same class, shadowed, outlined and marked with
 * pointers. DrawAllValues may run the base drawing up to three times (a shadow pass, an outline
 * pass, then the normal pass). DrawValue draws one index per call and passes each segment to
 * DrawLineSegment, which calls DrawAreaSegment, DrawLineHeight and DrawPointer. Consecutive
 * DrawValue calls share OldX, OldY, OldBottomPos and OldColor, so indexes must be drawn in order,
 * starting from the first displayed one. Stacking flows through PointOrigin and CalcStackedPos,
 * which feed both screen positions and axis extents; Clicked hit-tests with the same
 * previous-point bookkeeping.
 */
namespace Series {
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using TeeProcs;
using TeCanvas;
using Math=System.Math;

[Borland.Delphi.TUnitNameAttribute("Series")]
public partial class TCustomSeries : TCustomLineSeries
{
	/// <summary>
	/// Colour sentinels compared by value throughout. A point colour of ColorNone suppresses its
	/// segment and pointer unless nulls are ignored. ColorDefault on AreaColor, the area brush or
	/// the area lines pen means falling back to the point or series colour.
	/// </summary>
	private const TColor ColorBlack=(TColor)0;
	private const TColor ColorWhite=(TColor)16777215;
	private const TColor ColorNone=(TColor)536870911;
	private const TColor ColorDefault=(TColor)536870912;

	/// <summary>
	/// Factory for this series class: it records the instance type and parent class, names the
	/// editor class, and builds new instances for an owner.
	/// </summary>
	[CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SeriesFactory:TCustomLineSeries.rc
	{
		public SeriesFactory()
		{
			FInstanceTypeHandle=typeof (TCustomSeries).TypeHandle;
			FClassParent=ceu;
		}

		/// <summary>
		/// Stores a new factory in cev, then runs the TCustomSeries class constructor, which in
		/// turn runs the Series unit's class constructor.
		/// </summary>
		static SeriesFactory()
		{
			cev=new TCustomSeries.SeriesFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TCustomSeries).TypeHandle);
		}

		protected internal override string GetEditorClass()
		{
			string editorClass="TCustomSeriesEditor";
			return editorClass;
		}

		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			object instance=new TCustomSeries(AOwner);
			return instance;
		}

	}

	/// <summary>
	/// Forces the Series unit's class constructor to run before this class is used.
	/// </summary>
	static TCustomSeries()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Series.Units.Series).TypeHandle);
	}

	/// <summary>
	/// Creates every owned sub-object; the outline, shadow, area brush and gradient get
	/// CanvasChanged as their change handler, so editing them triggers a redraw. Dispose frees
	/// these objects and Assign copies them, so any owned object added here must be handled in
	/// both.
	/// </summary>
	public TCustomSeries(System.ComponentModel.Component AOwner):base(AOwner)
	{
		FClickableLine=true;
		FColorEachLine=true;
		DrawBetweenPoints=true;
		FPointer=new TeEngine.TSeriesPointer(this);
		FAreaLinesPen=CreateChartPen();
		FOutLine=new TeCanvas.TChartHiddenPen(new TNotifyEvent(CanvasChanged));
		FShadow=new TeCanvas.TTeeShadow(new TNotifyEvent(CanvasChanged));
		FAreaBrush=new TeCanvas.TChartBrush(new TNotifyEvent(CanvasChanged));
		// With ColorDefault, GetAreaBrushColor fills with each point's own colour until AreaColor
		// is set.
		FAreaColor=ColorDefault;
		FDark3D=true;
		FGradient=new TeCanvas.TTeeGradient(new TNotifyEvent(CanvasChanged));
		DrawBetweenPoints=false;
	}

	internal TBrushStyle GetAreaBrush()
	{
		TBrushStyle style=FAreaBrush.Style;
		return style;
	}

	internal TBrushStyle GetLineBrush()
	{
		TBrushStyle style=Brush.Style;
		return style;
	}

	/// <summary>
	/// Widens the margin pair A and B so pointers, stair lines, the outline and mark callouts fit
	/// inside the chart. The pointer seeds the pair for the requested direction, and the line
	/// widths are applied through Math.Max, so they can only raise a margin. Example: pointer
	/// margins 4 and 4 with stairs and a line pen of width 6 give 6 and 6.
	/// </summary>
	internal void InternalCalcMargin(bool SameSide,bool Horizontal,ref int A,ref int B)
	{
		if (Horizontal)
		{
			FPointer.CalcHorizMargins(ref A,ref B);
		}
		else
		{
			FPointer.CalcVerticalMargins(ref A,ref B);
		}

		// Stair and outline widths matter only when the line itself is drawn.
		if (FDrawLine)
		{
			if (FStairs)
			{
				A=Math.Max(A,LinePen.Width);
				B=Math.Max(B,LinePen.Width);
			}

			if (FOutLine.Visible)
			{
				A=Math.Max(A,FOutLine.Width);
				B=Math.Max(B,FOutLine.Width);
			}

		}

		// SameSide is true when the margins being computed lie along the value axis, where mark
		// callouts need their length plus distance.
		if (Marks.Visible && SameSide)
		{
			int markLength=CalcMarkLength();
			if (YMandatory)
			{
				A=Math.Max(B,markLength);
			}
			else
			{
				B=Math.Max(A,markLength);
			}

		}

	}

	/// <summary>
	/// Sums, at ValueIndex, the origin values of the active series in the parent chart that pass
	/// SameClassOrigin, giving the base this point stacks on. Only origins with the same sign as
	/// this point's value are added, so positive and negative stacks grow apart. A zero value
	/// counts as positive. Example: earlier origins 3, -2 and 5 under a value of 4 give 8. Returns
	/// 0 when there is no parent chart.
	/// </summary>
	internal double PointOrigin(int ValueIndex,bool SumAll)
	{
		TeEngine.TChartSeries series;
		int last,index;
		TeEngine.TCustomAxisPanel chart;
		double result=0;
		if (ParentChart!=null)
		{
			chart=ParentChart;
			double origin,value=MandatoryValueList.Value[ValueIndex];
			int start=0;
			last=chart.SeriesCount()-1;
			index=start;
			if (last>=index)
			{
				last++;
				do
				{
					series=chart[index];
					// Without SumAll the scan stops at this series, so only series ordered before
					// it contribute. With SumAll every matching series is summed, this one
					// included, giving the total that percentage stacking divides by.
					if (!SumAll && Object.Equals(series,this))
					{
						break;
					}

					// Series with no point at ValueIndex are skipped, so series of different
					// lengths can stack.
					if (series.Active && SameClassOrigin(series) && series.Count()>ValueIndex)
					{
						origin=series.GetOriginValue(ValueIndex);
						if (value<0)
						{
							if (origin<0)
							{
								result+=origin;
							}

						}
						else 
							if (origin>0)
						{
							result+=origin;
						}

					}

					index++;
				}while (index!=last);
			}

		}

		return result;
	}

	/// <summary>
	/// Disposed_ makes repeated calls a no-op. The owned objects are released before base.Dispose
	/// runs.
	/// </summary>
	public override void Dispose()
	{
		if (!Disposed_)
		{
			FGradient.Free();
			FAreaBrush.Free();
			FAreaLinesPen.Free();
			FShadow.Free();
			FOutLine.Free();
			// FreeAndNil works through a ref object, so the pointer goes through a local and is
			// cast back, leaving FPointer null; SetParentChart allows for that.
			object pointer=FPointer;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref pointer);
			FPointer=pointer as TeEngine.TSeriesPointer;
			base.Dispose();
			Disposed_=true;
		}

	}

	/// <summary>
	/// Object-valued setters Assign into the existing instance instead of storing Value, so the
	/// instance created in the constructor, and its change handler, stays in place.
	/// </summary>
	internal void SetAreaBrush(TeCanvas.TChartBrush Value)
	{
		FAreaBrush.Assign(Value);
	}

	internal void SetAreaBrushStyle(TBrushStyle Value)
	{
		FAreaBrush.Style=Value;
	}

	internal void SetAreaColor(TColor Value)
	{
		SetColorProperty(ref FAreaColor,Value);
	}

	internal void SetAreaLinesPen(TeCanvas.TChartPen Value)
	{
		FAreaLinesPen.Assign(Value);
	}

	internal void SetColorEachLine(bool Value)
	{
		SetBooleanProperty(ref FColorEachLine,Value);
	}

	internal void SetDark3D(bool Value)
	{
		SetBooleanProperty(ref FDark3D,Value);
	}

	internal void SetDrawArea(bool Value)
	{
		SetBooleanProperty(ref FDrawArea,Value);
	}

	internal void SetGradient(TeCanvas.TTeeGradient Value)
	{
		FGradient.Assign(Value);
	}

	internal void SetInvertedStairs(bool Value)
	{
		SetBooleanProperty(ref FInvertedStairs,Value);
	}

	internal void SetLineBrush(TBrushStyle Value)
	{
		Brush.Style=Value;
	}

	internal void SetOutLine(TeCanvas.TChartHiddenPen Value)
	{
		FOutLine.Assign(Value);
	}

	internal void SetPointer(TeEngine.TSeriesPointer Value)
	{
		FPointer.Assign(Value);
	}

	internal void SetShadow(TeCanvas.TTeeShadow Value)
	{
		FShadow.Assign(Value);
	}

	/// <summary>
	/// Assigning the current mode does nothing. A new mode is copied to the matching series in the
	/// chart, because PointOrigin stacks across them, and then the chart repaints.
	/// </summary>
	internal void SetStacked(TCustomSeriesStack Value)
	{
		if (Value!=FStacked)
		{
			FStacked=Value;
			SetChildProperty(this);
			Repaint();
		}

	}

	internal void SetStairs(bool Value)
	{
		SetBooleanProperty(ref FStairs,Value);
	}

	/// <summary>
	/// Horizontal margins lie along the value axis only when values run on X, hence SameSide is
	/// !YMandatory.
	/// </summary>
	protected internal override void CalcHorizMargins(ref int LeftMargin,ref int RightMargin)
	{
		base.CalcHorizMargins(ref LeftMargin,ref RightMargin);
		InternalCalcMargin(!YMandatory,true,ref LeftMargin,ref RightMargin);
	}

	/// <summary>
	/// The space a mark needs beside its point is the callout length plus its distance. The method
	/// is virtual so that a subclass can change it.
	/// </summary>
	protected internal virtual int CalcMarkLength()
	{
		int markLength=Marks.Callout.Length+Marks.Callout.Distance;
		return markLength;
	}

	/// <summary>
	/// Scans the mandatory values for their minimum (IsMin) or maximum, skipping null points unless
	/// TreatNulls is tnIgnore. The first accepted value seeds the result, so the result is 0 when
	/// there are no points or every point is skipped. Example: values 5, null and -2 under tnSkip
	/// give -2 for the minimum and 5 for the maximum.
	/// </summary>
	protected internal virtual double CalcMinMaxValue(bool IsMin)
	{
		int index,last;
		double result=0;
		double value;
		bool first=true;
		int start=0;
		last=Count()-1;
		index=start;
		if (last>=index)
		{
			last++;
			do
			{
				if (!IsNull(index) || TreatNulls==TTreatNullsStyle.tnIgnore)
				{
					value=MandatoryValueList.Value[index];
					if (first)
					{
						result=value;
						first=false;
					}
					else 
						if (IsMin)
					{
						result=Math.Min(result,value);
					}
					else 
					{
						result=Math.Max(result,value);
					}

				}

				index++;
			}while (index!=last);
		}

		return result;
	}

	/// <summary>
	/// A 3D line with a LineHeight and no area fill extends LineHeight pixels below each point, as
	/// DrawLineHeight draws it, so the bottom margin is raised to at least that amount.
	/// </summary>
	protected internal override void CalcVerticalMargins(ref int TopMargin,ref int BottomMargin)
	{
		base.CalcVerticalMargins(ref TopMargin,ref BottomMargin);
		InternalCalcMargin(YMandatory,false,ref TopMargin,ref BottomMargin);
		if (FLineHeight>0 && !FDrawArea && ParentChart.View3D && FLineHeight>BottomMargin)
		{
			BottomMargin=FLineHeight;
		}

	}

	/// <summary>
	/// Every stacked series takes the chart's maximum Z order, so the series drawn together share
	/// one depth slot. Unstacked series use the base ordering.
	/// </summary>
	protected internal override void CalcZOrder()
	{
		if (FStacked==TCustomSeriesStack.cssNone)
		{
			base.CalcZOrder();
		}
		else
		{
			IZOrder=ParentChart.MaxZOrder;
		}

	}

	/// <summary>
	/// Hit-tests a pointer at (tmpX,tmpY) against the click at (x,y). The strict comparison makes
	/// the box extend HorizSize-1 pixels to each side; for example, HorizSize 4 and a pointer at
	/// x=100 are hit for x from 97 to 103. PreparePointer runs first so a subclass can adjust the
	/// pointer for this index. The style psNothing never counts as a hit.
	/// </summary>
	protected internal virtual bool ClickedPointer(int ValueIndex,int tmpX,int tmpY,int x,int y)
	{
		PreparePointer(ValueIndex);
		bool result=DoGetPointerStyle(ValueIndex)!=TeEngine.TSeriesPointerStyle.psNothing 
		&& Math.Abs(tmpX-x)<FPointer.HorizSize 
		&& Math.Abs(tmpY-y)<FPointer.VertSize 
		;
		return result;
	}

	/// <summary>
	/// The OnGetPointerStyle handler, when one is assigned, picks the style for each index;
	/// otherwise the shared pointer style applies.
	/// </summary>
	protected internal TeEngine.TSeriesPointerStyle DoGetPointerStyle(int ValueIndex)
	{
		TeEngine.TSeriesPointerStyle style;
		if (FOnGetPointerStyle!=null)
		{
			style=FOnGetPointerStyle(this,ValueIndex);
		}
		else
		{
			style=Pointer.Style;
		}

		return style;
	}

	/// <summary>
	/// Draws the series with the base drawing in up to three passes: shadow, outline and normal.
	/// Each extra pass temporarily changes series state and restores it before the next pass
	/// begins.
	/// </summary>
	protected internal override void DrawAllValues()
	{
		TeCanvas.TChartPen APen;
		TeCanvas.TChartHiddenPen AHidden;
		int shadowSize;
		if (Shadow.Visible)
		{
			shadowSize=Shadow.Size;
		}
		else
		{
			shadowSize=0;
		}

		TColor oldColor;
		// Shadow pass: both axes are shifted by the shadow offsets so the whole series is drawn
		// displaced, in the shadow colour and without pointers. Each shift and swapped setting is
		// undone in reverse order afterwards, because the later passes use the same axes.
		if (shadowSize!=0)
		{
			oldColor=SeriesColor;
			SeriesColor=Shadow.Color;
			bool pointerVisible=Pointer.Visible;
			Pointer.Visible=false;
			GetHorizAxis.IStartPos+=Shadow.HorizSize;
			GetHorizAxis.IEndPos+=Shadow.HorizSize;
			GetVertAxis.IStartPos+=Shadow.VertSize;
			GetVertAxis.IEndPos+=Shadow.VertSize;
			base.DrawAllValues();
			GetVertAxis.IStartPos-=Shadow.VertSize;
			GetVertAxis.IEndPos-=Shadow.VertSize;
			GetHorizAxis.IStartPos-=Shadow.HorizSize;
			GetHorizAxis.IEndPos-=Shadow.HorizSize;
			Pointer.Visible=pointerVisible;
			SeriesColor=oldColor;
		}

		// Outline pass: the line pen becomes the outline pen, widened to twice its own width plus
		// the line width, so the normal line drawn afterwards leaves a border on both sides.
		// Example: an outline width of 1 and a line width of 3 give a 5-pixel stroke beneath the
		// 3-pixel line.
		if (OutLine!=null)
		{
			if (OutLine.Visible)
			{
				// The temporary copies hold the line pen and outline so they can be restored;
				// finally frees them even if drawing throws.
				APen=new TeCanvas.TChartPen(null);
				AHidden=new TeCanvas.TChartHiddenPen(null);
				try
				{
					APen.Assign(LinePen);
					AHidden.Assign(OutLine);
					oldColor=SeriesColor;
					SeriesColor=OutLine.Color;
					LinePen=OutLine;
					LinePen.Width=2*LinePen.Width+APen.Width;
					base.DrawAllValues();
					LinePen=APen;
					OutLine=AHidden;
					// After the outline pass, a 2D chart takes the series colour from the restored
					// line pen, while a 3D chart gets back the colour saved before the pass.
					if (!ParentChart.View3D)
					{
						SeriesColor=LinePen.Color;
					}
					else
					{
						SeriesColor=oldColor;
					}

				}
				finally
				{
					APen.Free();
					AHidden.Free();
				}

			}

		}

		base.DrawAllValues();
	}

	/// <summary>
	/// A ValueIndex of -1 is the legend entry for the whole series and uses SeriesColor; other
	/// indexes use the item's colour. With pointers visible, a line stroke (when the line is drawn)
	/// sits behind the pointer symbol. A line with no area is drawn as a stroke, or as a rectangle
	/// in 3D. Every other case uses the base shape.
	/// </summary>
	protected internal override void DrawLegendShape(int ValueIndex,TRect Rect)
	{
		ColorRectInfo info=new ColorRectInfo();
		info.Rect=Rect;
		if (ValueIndex==-1)
		{
			info.tmpColor=SeriesColor;
		}
		else
		{
			info.tmpColor=LegendItemColor(ValueIndex);
		}

		if (FPointer.Visible)
		{
			if (FDrawLine)
			{
				DrawLegendLine(ref info,this,false);
			}

			TeEngine.TSeriesPointerStyle style;
			// A per-point style handler also switches the symbol to the pointer's own colour; the
			// series entry (-1) always uses the shared style.
			if (FOnGetPointerStyle!=null && ValueIndex!=-1)
			{
				style=FOnGetPointerStyle(this,ValueIndex);
				info.tmpColor=Pointer.Color;
			}
			else
			{
				style=Pointer.Style;
			}

			Series.Units.Series.TeePointerDrawLegend(Pointer,info.tmpColor,info.Rect,LinePen.Visible,style);
		}
		else 
			if (FDrawLine && !FDrawArea)
		{
			DrawLegendLine(ref info,this,ParentChart.View3D);
		}
		else
		{
			base.DrawLegendShape(ValueIndex,info.Rect);
		}

	}

	/// <summary>
	/// Marks are placed at the series' front Z. The arrow length is adjusted to APosition only when
	/// values run vertically.
	/// </summary>
	protected internal override void DrawMark(int ValueIndex,string St,TeEngine.TSeriesMarkPosition APosition)
	{
		Marks.ZPosition=StartZ;
		if (YMandatory)
		{
			Marks.ApplyArrowLength(APosition);
		}

		base.DrawMark(ValueIndex,St,APosition);
	}

	/// <summary>
	/// Prepares the chart canvas in AColor and draws the pointer with the style for this index.
	/// </summary>
	protected internal virtual void DrawPointer(int AX,int AY,TColor AColor,int ValueIndex)
	{
		Pointer.PrepareCanvas(ParentChart.Canvas,AColor);
		TeEngine.TSeriesPointerStyle style=DoGetPointerStyle(ValueIndex);
		// When a style handler exists, the canvas is prepared again after the handler has run, so
		// it reflects the pointer settings as they stand at that moment.
		if (FOnGetPointerStyle!=null)
		{
			Pointer.PrepareCanvas(ParentChart.Canvas,AColor);
		}

		Pointer.Draw(AX,AY,AColor,style);
	}

	/// <summary>
	/// Draws one point and the segment reaching it from the previous point, reading OldX, OldY,
	/// OldBottomPos and OldColor left by the previous call and refreshing them at the end. The
	/// first displayed index draws no segment of its own, except that when earlier points exist it
	/// first builds a previous point so the line enters the view. Middle and last indexes draw
	/// their segment together with the previous point's pointer.
	/// </summary>
	protected internal override void DrawValue(int ValueIndex)
	{
		ValuePointInfo info=new ValuePointInfo();
		info.ValueIndex=ValueIndex;
		info.tmpColor=get_ValueColor(info.ValueIndex);
		info.x=CalcXPos(info.ValueIndex);
		info.y=CalcYPos(info.ValueIndex);
		TeCanvas.TCanvas3D canvas;
		int firstIndex=FirstDisplayedIndex();
		canvas=ParentChart.Canvas;
		int index,lastIndex;
		TeEngine.TChartAxis axis;
		// A null point under tnSkip takes the previous position, which produces a zero-length
		// segment whose line and area DrawLineSegment skips. On the first displayed index it takes
		// the position of the first non-null point in the whole series instead.
		if (IsNull(info.ValueIndex) && TreatNulls==TTreatNullsStyle.tnSkip)
		{
			if (info.ValueIndex!=firstIndex)
			{
				info.x=OldX;
				info.y=OldY;
			}
			else
			{
				int start=0;
				int last=Count()-1;
				index=start;
				if (last>=index)
				{
					last++;
					do
					{
						if (!IsNull(index))
						{
							info.x=CalcXPos(index);
							info.y=CalcYPos(index);
							break;
						}

						index++;
					}while (index!=last);
				}

			}

		}

		// The checks avoid setting canvas properties that already hold the wanted value.
		if (canvas.Pen.Color!=ColorBlack)
		{
			canvas.Pen.Color=ColorBlack;
		}

		if (info.tmpColor!=canvas.Brush.Color)
		{
			canvas.Brush.Color=info.tmpColor;
		}

		// After a null point under tnDontPaint, the previous position is moved onto this point, so
		// no segment bridges the gap.
		if (info.ValueIndex>0 && IsNull(info.ValueIndex-1) && FTreatNulls==TTreatNullsStyle.tnDontPaint)
		{
			OldX=info.x;
			OldY=info.y;
		}

		// BottomPos is the baseline this index is filled down to: the axis edge, or the stacked
		// base.
		BottomPos=GetOriginPos(info.ValueIndex);
		if (YMandatory)
		{
			axis=GetHorizAxis;
		}
		else
		{
			axis=GetVertAxis;
		}

		lastIndex=LastDisplayedIndex();
		info.IsLastValue=info.ValueIndex==lastIndex;
		if (info.ValueIndex==firstIndex)
		{
			// tmpDark3DRatio is the slope of the 3D depth (height over width). DrawLineSegment
			// compares each segment's slope with it to decide on darkening. It is set once per
			// pass, at the first displayed point, and is 1 when the depth width is 0. Example:
			// SeriesHeight3D 10 and SeriesWidth3D 20 give 0.5.
			if (FDark3D)
			{
				TeEngine.TCustomAxisPanel chart=ParentChart;
				if (chart.SeriesWidth3D!=0)
				{
					tmpDark3DRatio=Math.Abs((double)chart.SeriesHeight3D/chart.SeriesWidth3D);
				}
				else
				{
					tmpDark3DRatio=1;
				}

			}

			// When points exist before the first displayed one, an entry segment is drawn. An area
			// uses the real previous point. A line starts at the chart edge (the right edge if the
			// axis is inverted): at the previous value's height for stairs, or otherwise where the
			// line through the two points crosses that edge.
			if (firstIndex==FirstValueIndex)
			{
				if (info.ValueIndex>0)
				{
					if (FDrawArea)
					{
						OldX=CalcXPos(info.ValueIndex-1);
						OldY=CalcYPos(info.ValueIndex-1);
						OldBottomPos=GetOriginPos(info.ValueIndex-1);
					}
					else 
					{
						if (axis.Inverted)
						{
							OldX=this.ParentChart.ChartRect.Right;
						}
						else
						{
							OldX=this.ParentChart.ChartRect.Left;
						}

						if (FStairs)
						{
							OldY=CalcYPos(info.ValueIndex-1);
						}
						else
						{
							OldY=BehindLine(ref info,this,GetHorizAxis.CalcPosPoint(OldX),info.ValueIndex-1);
						}

					}

					// No entry segment is drawn from a null previous point.
					if (!IsNull(info.ValueIndex-1))
					{
						DrawLineSegment(ref info,this,false);
					}

				}

			}

			// When one point is both first and last, its pointer is drawn here, because no later
			// segment will draw it.
			if (info.IsLastValue)
			{
				if (FPointer.Visible)
				{
					if (info.tmpColor!=ColorNone)
					{
						DrawPointer(info.x,info.y,info.tmpColor,info.ValueIndex);
					}

				}

			}

			// On a fully rotating canvas, a 3D area also gets a RectangleZ from this point down to
			// BottomPos across the series depth.
			if (canvas.SupportsFullRotation)
			{
				if (FDrawArea && ParentChart.View3D)
				{
					canvas.RectangleZ(info.x,info.y,BottomPos,StartZ,EndZ);
				}

			}

		}
		else 
			if (info.ValueIndex==lastIndex)
		{
			// The last index draws its segment, and DrawLineSegment also draws this point's own
			// pointer because IsLastValue is set.
			DrawLineSegment(ref info,this,true);
			if (firstIndex==LastValueIndex)
			{
				if (info.ValueIndex>0)
				{
					if (DrawArea)
					{
						OldX=CalcXPos(info.ValueIndex-1);
						OldY=CalcYPos(info.ValueIndex-1);
						OldBottomPos=GetOriginPos(info.ValueIndex-1);
					}
					else 
					{
						if (axis.Inverted)
						{
							OldX=this.ParentChart.ChartRect.Right;
						}
						else
						{
							OldX=this.ParentChart.ChartRect.Left;
						}

						if (Stairs)
						{
							OldY=CalcYPos(info.ValueIndex-1);
						}
						else
						{
							OldY=BehindLine(ref info,this,XScreenToValue(OldX),info.ValueIndex-1);
						}

					}

					if (!IsNull(info.ValueIndex-1))
					{
						DrawLineSegment(ref info,this,false);
					}

				}

			}

		}
		else 
		{
			// Middle points draw their segment and the previous point's pointer, so each point's
			// own pointer is drawn by the following call.
			DrawLineSegment(ref info,this,true);
		}

		// These fields hand this point to the next DrawValue call, where DrawLineSegment and
		// DrawAreaSegment read them.
		OldX=info.x;
		OldY=info.y;
		OldBottomPos=BottomPos;
		OldColor=info.tmpColor;
	}

	/// <summary>
	/// The fill uses the point's colour when ColorEachPoint is set or AreaColor is still
	/// ColorDefault; otherwise it uses the fixed AreaColor.
	/// </summary>
	protected internal TColor GetAreaBrushColor(TColor AColor)
	{
		TColor result;
		if (ColorEachPoint || FAreaColor==ColorDefault)
		{
			result=AColor;
		}
		else
		{
			result=FAreaColor;
		}

		return result;
	}

	protected internal virtual TeCanvas.TTeeGradient GetGradient()
	{
		TeCanvas.TTeeGradient gradient=FGradient;
		return gradient;
	}

	protected internal virtual TeCanvas.TTeeTransparency GetTransparency()
	{
		TeCanvas.TTeeTransparency transparency=FTransparency;
		return transparency;
	}

	/// <summary>
	/// Seeds the Old* state from the point before ValueIndex, so drawing can start partway through
	/// the series. At index 0 the state is left unchanged.
	/// </summary>
	protected internal void InitDrawValue(int ValueIndex)
	{
		if (ValueIndex>0)
		{
			OldX=CalcXPos(ValueIndex-1);
			OldY=CalcYPos(ValueIndex-1);
			OldBottomPos=GetOriginPos(ValueIndex-1);
			OldColor=get_ValueColor(ValueIndex-1);
		}

	}

	/// <summary>
	/// The chart repaints only when the value actually changes.
	/// </summary>
	protected internal virtual void SetTransparency(TeCanvas.TTeeTransparency Value)
	{
		if (FTransparency!=Value)
		{
			FTransparency=Value;
			Repaint();
		}

	}

	/// <summary>
	/// Sets up the canvas for a line in tmpColor. In 3D the line is a filled band, so the brush
	/// takes the series brush image, or the LineBrush style in that colour, and the pen copies the
	/// line pen. In 2D the brush is cleared and the pen takes the line pen's settings in tmpColor.
	/// A monochrome canvas replaces the colour with ColorWhite, for this call only.
	/// </summary>
	protected internal void LinePrepareCanvas(TeCanvas.TCanvas3D tmpCanvas,TColor tmpColor)
	{
		if (tmpCanvas.Monochrome)
		{
			tmpColor=ColorWhite;
		}

		if (ParentChart.View3D)
		{
			if (Brush.Image.Graphic!=null)
			{
				tmpCanvas.Brush.Bitmap=Brush.Image.Bitmap;
			}
			else
			{
				tmpCanvas.Brush.Style=LineBrush;
				tmpCanvas.Brush.Color=tmpColor;
			}

			tmpCanvas.AssignVisiblePen(LinePen);
		}
		else
		{
			tmpCanvas.Brush.Style=TBrushStyle.bsClear;
			tmpCanvas.AssignVisiblePenColor(LinePen,tmpColor);
		}

	}

	/// <summary>
	/// Runs before each pointer hit-test. It is empty here and virtual, so a subclass can adjust
	/// the pointer for one index.
	/// </summary>
	protected internal virtual void PreparePointer(int ValueIndex)
	{
	}

	/// <summary>
	/// Decides which series PointOrigin stacks with; by default those for which SameClass holds
	/// against this one.
	/// </summary>
	protected internal virtual bool SameClassOrigin(TeEngine.TChartSeries ASeries)
	{
		bool result=ASeries.SameClass(this);
		return result;
	}

	/// <summary>
	/// Keeps the pointer's chart in step with the series' chart. FPointer can be null, for instance
	/// after Dispose.
	/// </summary>
	protected internal override void SetParentChart(TeEngine.TCustomAxisPanel Value)
	{
		base.SetParentChart(Value);
		if (FPointer!=null)
		{
			FPointer.ParentChart=Value;
		}

	}

	/// <summary>
	/// Clicks matter when the base says so, or when pointers are visible and an OnClickPointer
	/// handler is attached.
	/// </summary>
	public override bool RaiseClicked()
	{
		bool result=base.RaiseClicked() || (Pointer.Visible && FOnClickPointer!=null);
		return result;
	}

	/// <summary>
	/// Copies every setting of another TCustomSeries. Owned objects go through their property
	/// setters, which Assign into this series' own instances, while plain fields are copied
	/// directly without their setters. Base settings are copied last, and a source of any other
	/// type gets only the base copy.
	/// </summary>
	public override void Assign(System.MarshalByRefObject Source)
	{
		if (Source is TCustomSeries)
		{
			TCustomSeries series=Source as TCustomSeries;
			ClickableLine=series.ClickableLine;
			AreaChartBrush=series.FAreaBrush;
			FAreaColor=series.FAreaColor;
			AreaLinesPen=series.AreaLinesPen;
			FColorEachLine=series.ColorEachLine;
			FDark3D=series.FDark3D;
			FDrawArea=series.FDrawArea;
			FDrawLine=series.FDrawLine;
			FInvertedStairs=series.FInvertedStairs;
			FLineHeight=series.FLineHeight;
			Pointer=series.FPointer;
			FStacked=series.FStacked;
			FStairs=series.FStairs;
			OutLine=series.OutLine;
			Shadow=series.Shadow;
			FTransparency=series.FTransparency;
			Gradient=series.FGradient;
		}

		base.Assign(Source);
	}

	/// <summary>
	/// The X position is stacked only when values run on X and a stacking mode other than none or
	/// overlap is set; otherwise the base position applies.
	/// </summary>
	public override int CalcXPos(int ValueIndex)
	{
		int result;
		if (YMandatory || FStacked==TCustomSeriesStack.cssNone 
		|| FStacked==TCustomSeriesStack.cssOverlap )
		{
			result=base.CalcXPos(ValueIndex);
		}
		else
		{
			result=CalcStackedPos(ValueIndex,XValues.Value[ValueIndex]);
		}

		return result;
	}

	/// <summary>
	/// Mirrors CalcXPos for vertical values.
	/// </summary>
	public override int CalcYPos(int ValueIndex)
	{
		int result;
		if (!YMandatory || FStacked==TCustomSeriesStack.cssNone 
		|| FStacked==TCustomSeriesStack.cssOverlap )
		{
			result=base.CalcYPos(ValueIndex);
		}
		else
		{
			result=CalcStackedPos(ValueIndex,YValues.Value[ValueIndex]);
		}

		return result;
	}

	/// <summary>
	/// Returns the index of the clicked point, or -1. The click is first mapped onto the series'
	/// front plane. If the base finds nothing, each visible index is checked in turn: a pointer hit
	/// or an exact position match returns that index, and a hit on the segment or area from the
	/// previous point returns the previous index. With ClickableLine the scan starts one point
	/// before the first visible one, so the segment entering the view can also be hit.
	/// </summary>
	public override int Clicked(int x,int y)
	{
		if (ParentChart!=null)
		{
			ParentChart.Canvas.Calculate2DPosition(ref x,ref y,StartZ);
		}

		PointOffsetInfo info=new PointOffsetInfo();
		int index,last;
		int result=base.Clicked(x,y);
		if (result==-1 && FirstValueIndex>-1 && LastValueIndex>-1)
		{
			// The previous-point fields start at 0 and are read only from the second iteration on,
			// since the segment tests require index > firstIndex.
			info.OldXPos=0;
			info.OldYPos=0;
			OldBottomPos=0;
			info.P.X=x;
			info.P.Y=y;
			int firstIndex;
			if (ClickableLine)
			{
				firstIndex=Math.Max(0,FirstValueIndex-1);
			}
			else
			{
				firstIndex=FirstValueIndex;
			}

			int start=firstIndex;
			last=LastValueIndex;
			index=start;
			if (last>=index)
			{
				last++;
				do
				{
					// Ends the scan if the visible range reaches past the current point count.
					if (index>=Count())
					{
						break;
					}

					info.tmpX=CalcXPos(index);
					info.tmpY=CalcYPos(index);
					if (FPointer.Visible && ClickedPointer(index,info.tmpX,info.tmpY,x,y))
					{
						if (FOnClickPointer!=null)
						{
							FOnClickPointer(this,index,x,y);
						}

						result=index;
						break;
					}

					if (info.tmpX==x && info.tmpY==y)
					{
						result=index;
						break;
					}

					// A segment or area hit is credited to the index where that segment starts.
					if (index>firstIndex && ClickableLine)
					{
						if (ClickedCheck(ref info,this) || (DrawArea && ClickedArea(ref info,this,index)))
						{
							result=index-1;
							break;
						}

					}

					info.OldXPos=info.tmpX;
					info.OldYPos=info.tmpY;
					OldBottomPos=BottomPos;
					index++;
				}while (index!=last);
			}

		}

		return result;
	}

	/// <summary>
	/// Extends the base visible range at both ends to points whose pointer box still overlaps the
	/// chart rectangle, and then to neighbours sharing the same non-mandatory value. Example: last
	/// visible 9, point 10 partly inside, point 11 with the same X as point 10; the last visible
	/// index becomes 11.
	/// </summary>
	public override void CalcFirstLastVisibleIndex()
	{
		base.CalcFirstLastVisibleIndex();
		while (FLastVisibleIndex<Count()-1 && IsPointInChartRect(FLastVisibleIndex+1))
		{
			FLastVisibleIndex++;
		}

		while (FLastVisibleIndex>-1 && (FLastVisibleIndex<Count()-1 && NotMandatoryValueList[FLastVisibleIndex]==NotMandatoryValueList[FLastVisibleIndex+1]))
		{
			FLastVisibleIndex++;
		}

		while (FFirstVisibleIndex>0 && IsPointInChartRect(FFirstVisibleIndex-1))
		{
			FFirstVisibleIndex--;
		}

		while (FFirstVisibleIndex>0 && NotMandatoryValueList[FFirstVisibleIndex]==NotMandatoryValueList[FFirstVisibleIndex-1])
		{
			FFirstVisibleIndex--;
		}

	}

	/// <summary>
	/// Screen position of the baseline a point is filled or stacked from. Unstacked and overlapping
	/// series use an edge of the value axis: the end position for vertical values (the start when
	/// the axis is inverted), mirrored for horizontal values. Stacked series use CalcStackedPos
	/// with value 0, which is the position of the origin summed from the earlier series.
	/// </summary>
	public virtual int GetOriginPos(int ValueIndex)
	{
		int result;
		if (FStacked==TCustomSeriesStack.cssNone || FStacked==TCustomSeriesStack.cssOverlap)
		{
			if (YMandatory)
			{
				TeEngine.TChartAxis axis=GetVertAxis;
				if (axis.Inverted)
				{
					result=axis.IStartPos;
				}
				else
				{
					result=axis.IEndPos;
				}

			}
			else
			{
				TeEngine.TChartAxis axis=GetHorizAxis;
				if (axis.Inverted)
				{
					result=GetHorizAxis.IEndPos;
				}
				else
				{
					result=GetHorizAxis.IStartPos;
				}

			}

		}
		else
		{
			result=CalcStackedPos(ValueIndex,0);
		}

		return result;
	}

	/// <summary>
	/// With values on X the extent follows the stacking mode: 100 for percentage stacking, and for
	/// plain stacking the largest of the series' own values and each stacked total (origin plus
	/// value). Example: own values 2 and 3 over origins 4 and 1 give max(3, 6, 4) = 6.
	/// </summary>
	public override double MaxXValue()
	{
		double result;
		if (YMandatory)
		{
			result=base.MaxXValue();
		}
		else 
		{
			if (FStacked==TCustomSeriesStack.cssStack100)
			{
				result=100;
			}
			else
			{
				result=CalcMinMaxValue(false);
				if (FStacked==TCustomSeriesStack.cssStack)
				{
					int start=0;
					int index,last=Count()-1;
					index=start;
					if (last>=index)
					{
						last++;
						do
						{
							result=Math.Max(result,PointOrigin(index,false)+XValues.Value[index]);
							index++;
						}while (index!=last);
					}

				}

			}

		}

		return result;
	}

	/// <summary>
	/// With values on X the minimum is 0 for percentage stacking; otherwise it is the smallest of
	/// the series' own non-skipped values.
	/// </summary>
	public override double MinXValue()
	{
		double result;
		if (!YMandatory)
		{
			if (FStacked==TCustomSeriesStack.cssStack100)
			{
				result=0;
			}
			else
			{
				result=CalcMinMaxValue(true);
			}

		}
		else
		{
			result=base.MinXValue();
		}

		return result;
	}

	/// <summary>
	/// Mirrors MaxXValue for vertical values.
	/// </summary>
	public override double MaxYValue()
	{
		double result;
		if (!YMandatory)
		{
			result=base.MaxYValue();
		}
		else 
		{
			if (FStacked==TCustomSeriesStack.cssStack100)
			{
				result=100;
			}
			else
			{
				result=CalcMinMaxValue(false);
				if (FStacked==TCustomSeriesStack.cssStack)
				{
					int start=0;
					int index,last=Count()-1;
					index=start;
					if (last>=index)
					{
						last++;
						do
						{
							result=Math.Max(result,PointOrigin(index,false)+YValues.Value[index]);
							index++;
						}while (index!=last);
					}

				}

			}

		}

		return result;
	}

	/// <summary>
	/// For vertical values under plain stacking, the minimum also covers each stacked total, so
	/// negative stacks extend the axis downward. Example: an own minimum of -1 and a value of -1
	/// over an origin of -3 give -4.
	/// </summary>
	public override double MinYValue()
	{
		int index;
		double result;
		if (YMandatory && FStacked==TCustomSeriesStack.cssStack100)
		{
			result=0;
		}
		else
		{
			if (YMandatory)
			{
				result=CalcMinMaxValue(true);
			}
			else
			{
				result=base.MinYValue();
			}

			if (YMandatory && FStacked==TCustomSeriesStack.cssStack)
			{
				int start=0;
				int last=Count()-1;
				index=start;
				if (last>=index)
				{
					last++;
					do
					{
						result=Math.Min(result,PointOrigin(index,false)+YValues.Value[index]);
						index++;
					}while (index!=last);
				}

			}

		}

		return result;
	}

	/// <summary>
	/// A point counts as inside when its pointer-sized box overlaps the chart rectangle at all, so
	/// a partly visible pointer keeps its point in the visible range.
	/// </summary>
	protected internal override bool IsPointInChartRect(int ValueIndex)
	{
		bool result;
		TRect pointRect=TeCanvas.Units.TeCanvas.TeeRect(CalcXPos(ValueIndex)-Pointer.HorizSize,CalcYPos(ValueIndex)-Pointer.VertSize,CalcXPos(ValueIndex)+Pointer.HorizSize,CalcYPos(ValueIndex)+Pointer.VertSize);
		TRect chartRect=ParentChart.ChartRect;
		TRect intersection;
		result=Borland.Vcl.Units.Types.IntersectRect(out intersection,chartRect,pointRect);
		return result;
	}

	/// <summary>
	/// Turns a value stacked on PointOrigin into a screen position. Plain stacking positions origin
	/// plus value, limited by Math.Min against the mandatory axis end position. Other modes scale
	/// the stacked value to a percentage of the total over all matching series, and use the axis
	/// end when that total is 0. Example: origin 30, value 20 and total 200 position the point at
	/// 25.
	/// </summary>
	internal int CalcStackedPos(int ValueIndex,double Value)
	{
		Value+=PointOrigin(ValueIndex,false);
		double total;
		int result;
		if (FStacked==TCustomSeriesStack.cssStack)
		{
			result=Math.Min(MandatoryAxis().IEndPos,CalcPosValue(Value));
		}
		else
		{
			total=PointOrigin(ValueIndex,true);
			if (total!=0)
			{
				result=CalcPosValue(Value*100/total);
			}
			else
			{
				result=MandatoryAxis().IEndPos;
			}

		}

		return result;
	}

	internal void SetLineHeight(int Value)
	{
		SetIntegerProperty(ref FLineHeight,Value);
	}

	/// <summary>
	/// Tests whether the click lies on the segment from the previous screen point to the current
	/// one. In 3D the segment is a band, tested as the quadrilateral formed by both points and
	/// their copies shifted by the series depth. 2D stairs test their horizontal and vertical legs
	/// in drawing order, and plain lines use PointInLine.
	/// </summary>
	private static bool ClickedCheck(ref PointOffsetInfo info,TCustomSeries Self)
	{
		TeEngine.TCustomAxisPanel chart=Self.ParentChart;
		bool result;
		if (chart.View3D)
		{
			TPoint[] polygon=new TPoint[4];
			polygon[0]=TeCanvas.Units.TeCanvas.TeePoint(info.tmpX,info.tmpY);
			polygon[1]=TeCanvas.Units.TeCanvas.TeePoint(info.tmpX+chart.SeriesWidth3D,info.tmpY-chart.SeriesHeight3D);
			polygon[2]=TeCanvas.Units.TeCanvas.TeePoint(info.OldXPos+chart.SeriesWidth3D,info.OldYPos-chart.SeriesHeight3D);
			polygon[3]=TeCanvas.Units.TeCanvas.TeePoint(info.OldXPos,info.OldYPos);
			result=TeeProcs.Units.TeeProcs.PointInPolygon(info.P,polygon);
		}
		else
			if (Self.FStairs)
		{
			if (Self.FInvertedStairs)
			{
				result=PointInVertLine(ref info,info.OldXPos,info.OldYPos,info.tmpY) || PointInHorizLine(ref info,info.OldXPos,info.tmpY,info.tmpX);
			}
			else
			{
				result=PointInHorizLine(ref info,info.OldXPos,info.OldYPos,info.tmpX) || PointInVertLine(ref info,info.tmpX,info.OldYPos,info.tmpY);
			}

		}
		else
		{
			result=TeeProcs.Units.TeeProcs.PointInLine(info.P,info.tmpX,info.tmpY,info.OldXPos,info.OldYPos);
		}

		return result;
	}

	private static bool PointInVertLine(ref PointOffsetInfo info,int x0,int y0,int y1)
	{
		bool result=TeeProcs.Units.TeeProcs.PointInLine(info.P,x0,y0,x0,y1);
		return result;
	}

	private static bool PointInHorizLine(ref PointOffsetInfo info,int x0,int y0,int x1)
	{
		bool result=TeeProcs.Units.TeeProcs.PointInLine(info.P,x0,y0,x1,y0);
		return result;
	}

	/// <summary>
	/// Builds the filled quadrilateral between the two points and their origin positions, then
	/// tests the click against it. For stairs the top edge is flat: at the current value for
	/// inverted stairs and at the previous value otherwise, as DrawAreaSegment fills it.
	/// </summary>
	private static bool ClickedArea(ref PointOffsetInfo info,TCustomSeries Self,int Index)
	{
		TPoint[] polygon=new TPoint[4];
		if (Self.YMandatory)
		{
			polygon[0].X=info.OldXPos;
			polygon[1].X=info.tmpX;
			polygon[2]=TeCanvas.Units.TeCanvas.TeePoint(info.tmpX,Self.GetOriginPos(Index));
			polygon[3]=TeCanvas.Units.TeCanvas.TeePoint(info.OldXPos,Self.GetOriginPos(Index-1));
			if (Self.FStairs)
			{
				int stairY;
				if (Self.FInvertedStairs)
				{
					stairY=info.tmpY;
				}
				else
				{
					stairY=info.OldYPos;
				}

				polygon[0].Y=stairY;
				polygon[1].Y=stairY;
			}
			else
			{
				polygon[0].Y=info.OldYPos;
				polygon[1].Y=info.tmpY;
			}

		}
		else
		{
			polygon[0].Y=info.OldYPos;
			polygon[1].Y=info.tmpY;
			polygon[2]=TeCanvas.Units.TeCanvas.TeePoint(Self.GetOriginPos(Index),info.tmpY);
			polygon[3]=TeCanvas.Units.TeCanvas.TeePoint(Self.GetOriginPos(Index-1),info.OldYPos);
			if (Self.FStairs)
			{
				int stairX;
				if (Self.FInvertedStairs)
				{
					stairX=info.tmpX;
				}
				else
				{
					stairX=info.OldXPos;
				}

				polygon[0].X=stairX;
				polygon[1].X=stairX;
			}
			else
			{
				polygon[0].X=info.OldXPos;
				polygon[1].X=info.tmpX;
			}

		}

		return TeeProcs.Units.TeeProcs.PointInPolygon(info.P,polygon);
	}

	/// <summary>
	/// When the legend symbol uses its default pen, the canvas is set up as for the series line in
	/// the item colour; otherwise the canvas is left as it was prepared. Then it draws a rectangle
	/// over the symbol area or a horizontal line through its vertical middle.
	/// </summary>
	private static void DrawLegendLine(ref ColorRectInfo info,TCustomSeries Self,bool DrawRectangle)
	{
		if ((Self.ParentChart as Chart.TCustomChart).Legend.Symbol.DefaultPen)
		{
			Self.LinePrepareCanvas(Self.ParentChart.Canvas,info.tmpColor);
		}

		TeCanvas.TCanvas3D canvas=Self.ParentChart.Canvas;
		if (DrawRectangle)
		{
			canvas.Rectangle(info.Rect);
		}
		else
		{
			canvas.DoHorizLine(info.Rect.Left,info.Rect.Right,(info.Rect.Top+info.Rect.Bottom)/2);
		}

	}

	/// <summary>
	/// Interpolates, on the line through point AnotherIndex and the current point, the Y value at
	/// the X value YLimit, and returns its screen position. Example: points (0,10) and (10,30) with
	/// YLimit 5 give 20. On a logarithmic axis the interpolation uses log values and yields 0
	/// unless both Y values are positive. Equal X values return AnotherIndex's own position, which
	/// avoids dividing by zero.
	/// </summary>
	private static int BehindLine(ref ValuePointInfo info,TCustomSeries Self,double YLimit,int AnotherIndex)
	{
		double otherX=Self.XValues.Value[AnotherIndex];
		double deltaX=Self.XValues.Value[info.ValueIndex]-otherX;
		if (deltaX==0)
		{
			return Self.CalcYPos(AnotherIndex);
		}

		double otherY=Self.YValues.Value[AnotherIndex];
		double thisY=Self.YValues.Value[info.ValueIndex];
		double value;
		if (Self.MandatoryAxis().Logarithmic)
		{
			if (otherY>0 && thisY>0)
			{
				value=Math.Exp(Math.Log(otherY)+(YLimit-otherX)*(Math.Log(thisY)-Math.Log(otherY))/deltaX);
			}
			else
			{
				value=0;
			}

		}
		else
		{
			value=otherY+(YLimit-otherX)*(thisY-otherY)/deltaX;
		}

		return Self.CalcYPosValue(value);
	}

	/// <summary>
	/// Fills the area between the previous point, the current point and their baselines. A
	/// ColorDefault area brush colour falls back to SeriesColor as the back colour, and an image
	/// brush whose back colour would equal the fill colour gets ColorWhite instead. Stairs fill a
	/// rectangle and then draw the step outline; other segments fill a quadrilateral. Transparency
	/// and gradients wrap each fill.
	/// </summary>
	private static void DrawAreaSegment(ref ValuePointInfo info,TCustomSeries Self,TColor BrushColor)
	{
		TeEngine.TCustomAxisPanel chart=Self.ParentChart;
		TColor backColor=Self.FAreaBrush.Color;
		if (backColor==ColorDefault)
		{
			backColor=Self.SeriesColor;
		}

		if (Self.FAreaBrush.Image.Graphic!=null && backColor==BrushColor)
		{
			backColor=ColorWhite;
		}

		chart.SetBrushCanvas(BrushColor,Self.FAreaBrush,backColor);
		if (chart.View3D)
		{
			// An end face is drawn where the filled area stops: at the last point, or beside a
			// null neighbour under tnDontPaint.
			bool closesArea=info.IsLastValue 
			|| (info.ValueIndex<Self.Count()-1 && Self.IsNull(info.ValueIndex+1) && Self.FTreatNulls==TTreatNullsStyle.tnDontPaint) 
			|| (info.ValueIndex>0 && Self.IsNull(info.ValueIndex-1) && Self.FTreatNulls==TTreatNullsStyle.tnDontPaint);
			if (closesArea)
			{
				if (Self.Dark3D)
				{
					chart.Canvas.Brush.Color=TeCanvas.Units.TeCanvas.ApplyDark(chart.Canvas.Brush.Color,TeCanvas.Units.TeCanvas.DarkColorQuantity);
				}

				if (Self.YMandatory)
				{
					chart.Canvas.RectangleZ(info.x,info.y,Self.BottomPos,Self.StartZ,Self.EndZ);
				}
				else
				{
					chart.Canvas.RectangleY(info.x,info.y,Self.BottomPos,Self.StartZ,Self.EndZ);
				}

				// The brush is reset after the darkened end face, so the main fill uses the normal
				// colour.
				if (Self.Dark3D)
				{
					chart.SetBrushCanvas(BrushColor,Self.FAreaBrush,backColor);
				}

			}

		}

		TeCanvas.TCanvas3D canvas=chart.Canvas;
		TeCanvas.TTeeBlend blend;
		TRect rect;
		// For vertical values the step spans from the previous x to one pixel past the current x,
		// rising from a base to a step level: the current level and BottomPos for inverted stairs,
		// the previous level and OldBottomPos otherwise.
		if (Self.FStairs)
		{
			int stairPos,basePos;
			if (Self.FInvertedStairs)
			{
				stairPos=Self.YMandatory ? info.y : info.x;
				basePos=Self.BottomPos;
			}
			else
			{
				stairPos=Self.YMandatory ? Self.OldY : Self.OldX;
				basePos=Self.OldBottomPos;
			}

			if (Self.YMandatory)
			{
				rect=TeCanvas.Units.TeCanvas.TeeRect(Self.OldX,basePos,info.x+1,stairPos);
			}
			else
			{
				rect=TeCanvas.Units.TeCanvas.TeeRect(basePos,Self.OldY+1,stairPos+1,info.y);
			}

			// Transparent fills are drawn between BeginBlending and EndBlending over the fill's
			// bounds; in 3D those bounds are projected at StartZ.
			if (Self.Transparency>0)
			{
				if (chart.View3D)
				{
					blend=canvas.BeginBlending(canvas.RectFromRectZ(rect,Self.StartZ),Self.Transparency);
				}
				else
				{
					blend=canvas.BeginBlending(rect,Self.Transparency);
				}

			}
			else
			{
				blend=null;
			}

			if (chart.View3D)
			{
				canvas.RectangleWithZ(rect,Self.StartZ);
				if (canvas.SupportsFullRotation)
				{
					canvas.RectangleWithZ(rect,Self.EndZ);
				}

			}
			else
				if (Self.FGradient.Visible)
			{
				Self.FGradient.Draw((TeCanvas.TTeeCanvas)chart.Canvas,rect,0);
				if (canvas.Pen.Style!=TPenStyle.psClear)
				{
					canvas.Brush.Style=TBrushStyle.bsClear;
					canvas.Rectangle(rect);
				}

			}
			else
			{
				canvas.Rectangle(rect);
			}

			if (Self.Transparency>0)
			{
				canvas.EndBlending(blend);
			}

			// The outline is drawn leg by leg: the flat leg of each step, plus, where a
			// neighbouring point exists, the risers that join it to the next and previous steps.
			if (Self.LinePen.Visible)
			{
				canvas.AssignVisiblePen(Self.LinePen);
				if (Self.YMandatory)
				{
					if (Self.FInvertedStairs)
					{
						canvas.LineWithZ(Self.OldX,info.y,info.x,info.y,Self.StartZ);
						if (info.ValueIndex>Self.FirstValueIndex+1)
						{
							canvas.LineWithZ(Self.OldX,Self.OldY,Self.OldX,info.y,Self.StartZ);
						}

					}
					else
					{
						canvas.LineWithZ(Self.OldX,Self.OldY,info.x,Self.OldY,Self.StartZ);
						if (info.ValueIndex<Self.LastValueIndex)
						{
							canvas.LineWithZ(info.x,Self.OldY,info.x,info.y,Self.StartZ);
						}

						if (info.ValueIndex>Self.FirstDisplayedIndex()+1)
						{
							canvas.LineWithZ(Self.OldX,Self.OldY,Self.OldX,Self.CalcYPos(info.ValueIndex-2),Self.StartZ);
						}

					}

				}
				else
					if (Self.FInvertedStairs)
				{
					canvas.LineWithZ(info.x,Self.OldY,info.x,info.y,Self.StartZ);
					if (info.ValueIndex>Self.FirstValueIndex+1)
					{
						canvas.LineWithZ(Self.OldX,Self.OldY,info.x,Self.OldY,Self.StartZ);
					}

				}
				else
				{
					canvas.LineWithZ(Self.OldX,Self.OldY,Self.OldX,info.y,Self.StartZ);
					if (info.ValueIndex<Self.LastValueIndex)
					{
						canvas.LineWithZ(Self.OldX,info.y,info.x,info.y,Self.StartZ);
					}

					if (info.ValueIndex>Self.FirstDisplayedIndex()+1)
					{
						canvas.LineWithZ(Self.OldX,Self.OldY,Self.CalcXPos(info.ValueIndex-2),Self.OldY,Self.StartZ);
					}

				}

			}

		}
		else
		{
			// The points run from the previous baseline to the previous point, the current point
			// and the current baseline, which gives one quadrilateral for either axis orientation.
			TPoint[] points=new TPoint[4];
			if (Self.YMandatory)
			{
				points[0]=TeCanvas.Units.TeCanvas.TeePoint(Self.OldX,Self.OldBottomPos);
				points[3]=TeCanvas.Units.TeCanvas.TeePoint(info.x,Self.BottomPos);
			}
			else
			{
				points[0]=TeCanvas.Units.TeCanvas.TeePoint(Self.OldBottomPos,Self.OldY);
				points[3]=TeCanvas.Units.TeCanvas.TeePoint(Self.BottomPos,info.y);
			}

			points[1]=TeCanvas.Units.TeCanvas.TeePoint(Self.OldX,Self.OldY);
			points[2]=TeCanvas.Units.TeCanvas.TeePoint(info.x,info.y);
			if (Self.Transparency>0)
			{
				blend=canvas.BeginBlending(AreaBounds(Self,points),Self.Transparency);
			}
			else
			{
				blend=null;
			}

			if (chart.View3D)
			{
				int z;
				// When the view is rotated between 90 and 270 degrees, the fill is placed at EndZ
				// instead of StartZ.
				if (canvas.View3DOptions.Rotation>90 && canvas.View3DOptions.Rotation<270)
				{
					z=Self.EndZ;
				}
				else
				{
					z=Self.StartZ;
				}

				if (Self.FGradient.Visible)
				{
					Self.FGradient.Draw(chart.Canvas,ref points,z);
				}
				else
				{
					canvas.PlaneWithZ(points,z);
				}

			}
			else
				if (Self.FGradient.Visible)
			{
				// A 2D gradient is clipped to the area polygon but drawn over a rectangle from the
				// series' maximum value down to the baseline, so the colour ramp spans the whole
				// value range rather than each segment alone.
				canvas.ClipPolygon(points,4,false);
				int valuePos=Self.CalcPosValue(Self.MandatoryValueList.MaxValue);
				int basePos=Self.BottomPos;
				if (Self.YMandatory)
				{
					rect=TeCanvas.Units.TeCanvas.TeeRect(Self.OldX,valuePos,info.x,basePos);
				}
				else
				{
					rect=TeCanvas.Units.TeCanvas.TeeRect(basePos,Self.OldY,valuePos,info.y);
				}

				Self.FGradient.Draw((TeCanvas.TTeeCanvas)chart.Canvas,rect,0);
				canvas.UnClipRectangle();
				canvas.Brush.Style=TBrushStyle.bsClear;
				if (canvas.Pen.Style!=TPenStyle.psClear)
				{
					if (Self.YMandatory)
					{
						canvas.DoVertLine(Self.OldX,Self.OldY,Self.OldBottomPos);
					}
					else
					{
						canvas.DoHorizLine(Self.OldBottomPos,Self.OldX,Self.OldY);
					}

				}

			}
			else
			{
				canvas.Polygon(points);
			}

			if (Self.Transparency>0)
			{
				canvas.EndBlending(blend);
			}

			if (canvas.SupportsFullRotation)
			{
				canvas.PlaneWithZ(points,Self.EndZ);
			}

			if (Self.LinePen.Visible)
			{
				canvas.AssignVisiblePen(Self.LinePen);
				canvas.LineWithZ(Self.OldX,Self.OldY,info.x,info.y,Self.StartZ);
			}

		}

	}

	/// <summary>
	/// Bounding rectangle of the four area points, projected at StartZ when the chart is 3D; it
	/// serves as the blending region. Example: points (0,50), (0,20), (10,30) and (10,50) give left
	/// 0, top 20, right 10, bottom 50.
	/// </summary>
	private static TRect AreaBounds(TCustomSeries Self,TPoint[] P)
	{
		int left=Math.Min(P[3].X,Math.Min(P[2].X,Math.Min(P[0].X,P[1].X)));
		int top=Math.Min(P[3].Y,Math.Min(P[2].Y,Math.Min(P[0].Y,P[1].Y)));
		int right=Math.Max(P[3].X,Math.Max(P[2].X,Math.Max(P[0].X,P[1].X)));
		int bottom=Math.Max(P[3].Y,Math.Max(P[2].Y,Math.Max(P[0].Y,P[1].Y)));
		TRect result=Borland.Vcl.Units.Types.Rect(left,top,right,bottom);
		if (Self.ParentChart.View3D)
		{
			result=Self.ParentChart.Canvas.CalcRect3D(result,Self.StartZ);
		}

		return result;
	}

	/// <summary>
	/// Draws the connection from (OldX,OldY) to the current point, then the pointers. A zero-length
	/// segment draws only pointers, as does a ColorNone point unless nulls are ignored. In 3D, line
	/// and area segments first get a band across the series depth: two rectangles for stairs,
	/// otherwise a plane with optional LineHeight, gradient and transparency. DrawArea then fills
	/// the area, while a 2D line without an area is a pen stroke.
	/// </summary>
	private static void DrawLineSegment(ref ValuePointInfo info,TCustomSeries Self,bool DrawOldPointer)
	{
		PolylineInfo points=new PolylineInfo();
		points.tmpP4=new TPoint[4];
		if (info.x!=Self.OldX || info.y!=Self.OldY)
		{
			if (Self.FTreatNulls==TTreatNullsStyle.tnIgnore || info.tmpColor!=ColorNone)
			{
				TeEngine.TCustomAxisPanel chart=Self.ParentChart;
				TeCanvas.TCanvas3D canvas=chart.Canvas;
				TeCanvas.TTeeBlend blend;
				int penWidth;
				if (chart.View3D && (Self.FDrawArea || Self.FDrawLine))
				{
					TColor lineColor;
					// Each band takes the point colour (or AreaColor through GetAreaBrushColor)
					// when ColorEachLine or DrawArea is set; otherwise the whole line uses
					// SeriesColor.
					if (Self.FColorEachLine || Self.FDrawArea)
					{
						lineColor=Self.GetAreaBrushColor(info.tmpColor);
					}
					else
					{
						lineColor=Self.SeriesColor;
					}

					if (Self.Brush.Image.Graphic!=null)
					{
						chart.SetBrushCanvas(lineColor,Self.Brush,ColorWhite);
					}
					else
					{
						if (canvas.Brush.Color!=lineColor)
						{
							canvas.Brush.Color=lineColor;
						}

						if (canvas.Brush.Style!=Self.LineBrush)
						{
							canvas.Brush.Style=Self.LineBrush;
						}

					}

					canvas.AssignVisiblePen(Self.LinePen);
					points.tmpPoint.X=info.x;
					points.tmpPoint.Y=info.y;
					points.tmpOldP.X=Self.OldX;
					points.tmpOldP.Y=Self.OldY;
					if (Self.FStairs)
					{
						if (Self.FInvertedStairs)
						{
							if (Self.FDark3D)
							{
								canvas.Brush.Color=TeCanvas.Units.TeCanvas.ApplyDark(canvas.Brush.Color,TeCanvas.Units.TeCanvas.DarkColorQuantity);
							}

							if (Self.YMandatory)
							{
								canvas.RectangleZ(points.tmpOldP.X,points.tmpOldP.Y,info.y,Self.StartZ,Self.EndZ);
							}
							else
							{
								canvas.RectangleY(points.tmpPoint.X,points.tmpPoint.Y,Self.OldX,Self.StartZ,Self.EndZ);
							}

							if (Self.FDark3D)
							{
								canvas.Brush.Color=lineColor;
							}

							if (Self.YMandatory)
							{
								canvas.RectangleY(points.tmpPoint.X,points.tmpPoint.Y,Self.OldX,Self.StartZ,Self.EndZ);
							}
							else
							{
								canvas.RectangleZ(info.x,points.tmpOldP.Y,info.y,Self.StartZ,Self.EndZ);
							}

						}
						else
						{
							if (Self.YMandatory)
							{
								canvas.RectangleY(points.tmpOldP.X,points.tmpOldP.Y,info.x,Self.StartZ,Self.EndZ);
							}
							else
							{
								canvas.RectangleZ(Self.OldX,points.tmpOldP.Y,info.y,Self.StartZ,Self.EndZ);
							}

							if (Self.FDark3D)
							{
								canvas.Brush.Color=TeCanvas.Units.TeCanvas.ApplyDark(canvas.Brush.Color,TeCanvas.Units.TeCanvas.DarkColorQuantity);
							}

							if (Self.YMandatory)
							{
								canvas.RectangleZ(points.tmpPoint.X,points.tmpPoint.Y,Self.OldY,Self.StartZ,Self.EndZ);
							}
							else
							{
								canvas.RectangleY(Self.OldX,points.tmpPoint.Y,info.x,Self.StartZ,Self.EndZ);
							}

							if (Self.FDark3D)
							{
								canvas.Brush.Color=lineColor;
							}

						}

					}
					else
					{
						if (Self.LineHeight!=0)
						{
							DrawLineHeight(ref info,ref points,Self);
						}

						// Dark3D shades bands that rise more steeply than the depth slope. Screen
						// Y grows downward, hence OldY minus Y. Example: a rise of 30 over 20
						// pixels is 1.5, which exceeds a ratio of 0.5. No shading is applied on
						// fully rotating canvases.
						bool darken=Self.FDark3D && !canvas.SupportsFullRotation;
						if (darken)
						{
							int deltaX=points.tmpPoint.X-points.tmpOldP.X;
							if (deltaX!=0 && Self.tmpDark3DRatio!=0 && (double)(points.tmpOldP.Y-points.tmpPoint.Y)/deltaX>Self.tmpDark3DRatio)
							{
								canvas.Brush.Color=TeCanvas.Units.TeCanvas.ApplyDark(canvas.Brush.Color,TeCanvas.Units.TeCanvas.DarkColorQuantity);
							}

						}

						if (canvas.Monochrome)
						{
							canvas.Brush.Color=ColorWhite;
						}

						TPoint[] corners=new TPoint[4];
						// The blending bounds are the band corners pushed one pen width further
						// out in depth at each end.
						if (Self.Transparency>0)
						{
							penWidth=Self.LinePen.Width;
							corners[0]=chart.Canvas.Calculate3DPosition(points.tmpPoint,Self.StartZ-penWidth);
							corners[1]=chart.Canvas.Calculate3DPosition(points.tmpOldP,Self.StartZ-penWidth);
							corners[2]=chart.Canvas.Calculate3DPosition(points.tmpOldP,Self.EndZ+penWidth);
							corners[3]=chart.Canvas.Calculate3DPosition(points.tmpPoint,Self.EndZ+penWidth);
							blend=canvas.BeginBlending(TeCanvas.Units.TeCanvas.PolygonBounds(corners),Self.Transparency);
						}
						else
						{
							blend=null;
						}

						if (Self.FGradient.Visible)
						{
							corners[0]=chart.Canvas.Calculate3DPosition(points.tmpPoint,Self.StartZ);
							corners[1]=chart.Canvas.Calculate3DPosition(points.tmpOldP,Self.StartZ);
							corners[2]=chart.Canvas.Calculate3DPosition(points.tmpOldP,Self.EndZ);
							corners[3]=chart.Canvas.Calculate3DPosition(points.tmpPoint,Self.EndZ);
							chart.Canvas.ClipPolygon(corners,4,false);
							// The gradient starts from the current brush colour, so the point
							// colour and any darkening carry into it. It is clipped to the
							// projected band.
							Self.FGradient.StartColor=canvas.Brush.Color;
							Self.FGradient.Draw((TeCanvas.TTeeCanvas)chart.Canvas,TeCanvas.Units.TeCanvas.PolygonBounds(corners),0);
							chart.Canvas.UnClipRectangle();
							if (canvas.Pen.Style!=TPenStyle.psClear)
							{
								canvas.Brush.Style=TBrushStyle.bsClear;
								canvas.Plane3D(points.tmpPoint,points.tmpOldP,Self.StartZ,Self.EndZ);
							}

						}
						else
						{
							canvas.Plane3D(points.tmpPoint,points.tmpOldP,Self.StartZ,Self.EndZ);
						}

						if (Self.Transparency>0)
						{
							canvas.EndBlending(blend);
						}

						if (darken)
						{
							canvas.Brush.Color=lineColor;
						}

					}

				}

				if (Self.FDrawArea)
				{
					canvas.Brush.Color=Self.GetAreaBrushColor(info.tmpColor);
					// The area outline takes the point colour when its own colour is ColorDefault
					// or it is hidden; otherwise it uses its own settings.
					if (Self.FAreaLinesPen.Color==ColorDefault || !Self.FAreaLinesPen.Visible)
					{
						canvas.AssignVisiblePenColor(Self.FAreaLinesPen,info.tmpColor);
					}
					else
					{
						canvas.AssignVisiblePen(Self.FAreaLinesPen);
					}

					DrawAreaSegment(ref info,Self,canvas.Brush.Color);
				}
				else
					if (!chart.View3D && Self.FDrawLine)
				{
					// The condition reduces to: pointers hidden, or ColorEachLine set. Only
					// visible pointers without ColorEachLine give the line SeriesColor.
					if ((Self.ColorEachPoint && !Self.Pointer.Visible) || (Self.ColorEachLine && Self.Pointer.Visible) || !Self.Pointer.Visible)
					{
						Self.LinePrepareCanvas(chart.Canvas,info.tmpColor);
					}
					else
					{
						Self.LinePrepareCanvas(chart.Canvas,Self.SeriesColor);
					}

					if (Self.Transparency>0)
					{
						penWidth=Self.LinePen.Width;
						TRect bounds=Borland.Vcl.Units.Types.Rect(Math.Min(Self.OldX,info.x)-penWidth,Math.Min(Self.OldY,info.y)-penWidth,Math.Max(Self.OldX,info.x)+penWidth,Math.Max(Self.OldY,info.y)+penWidth);
						blend=canvas.BeginBlending(bounds,Self.Transparency);
					}
					else
					{
						blend=null;
					}

					// 2D stairs draw their first leg (vertical for inverted stairs, horizontal
					// otherwise), and LineTo finishes the second leg from the pen position that
					// leg left.
					if (Self.FStairs)
					{
						if (Self.FInvertedStairs)
						{
							canvas.DoVertLine(Self.OldX,Self.OldY,info.y);
						}
						else
						{
							canvas.DoHorizLine(Self.OldX,info.x,Self.OldY);
						}

						canvas.LineTo(info.x,info.y);
					}
					else
					{
						canvas.Line(Self.OldX,Self.OldY,info.x,info.y);
					}

					if (Self.Transparency>0)
					{
						canvas.EndBlending(blend);
					}

				}

			}

		}

		// Pointers come after the line, so they are drawn over it. The previous point's pointer
		// uses its own colour; if that was ColorNone it takes the current colour, unless nulls are
		// tnDontPaint. The last point's own pointer is drawn here as well.
		if (Self.FPointer.Visible && DrawOldPointer)
		{
			if (Self.OldColor==ColorNone)
			{
				if (Self.FTreatNulls!=TTreatNullsStyle.tnDontPaint)
				{
					Self.DrawPointer(Self.OldX,Self.OldY,info.tmpColor,info.ValueIndex-1);
				}

			}
			else
			{
				Self.DrawPointer(Self.OldX,Self.OldY,Self.OldColor,info.ValueIndex-1);
			}

			if (info.IsLastValue && info.tmpColor!=ColorNone)
			{
				Self.DrawPointer(info.x,info.y,info.tmpColor,info.ValueIndex);
			}

		}

	}

	/// <summary>
	/// Gives a 3D line a vertical thickness of LineHeight pixels: a face at StartZ from the two
	/// points down by LineHeight, plus a closing face across the depth at the last point. Nothing
	/// is drawn when an area is filled. With transparency, the blending bounds are the face corners
	/// widened by the pen width.
	/// </summary>
	private static void DrawLineHeight(ref ValuePointInfo info,ref PolylineInfo points,TCustomSeries Self)
	{
		if (Self.FDrawArea)
		{
			return;
		}

		TPoint[] polygon=new TPoint[4];
		polygon[0]=points.tmpPoint;
		polygon[1]=points.tmpOldP;
		polygon[2].X=points.tmpOldP.X;
		polygon[2].Y=points.tmpOldP.Y+Self.LineHeight;
		polygon[3].X=points.tmpPoint.X;
		polygon[3].Y=points.tmpPoint.Y+Self.LineHeight;
		TeCanvas.TCanvas3D canvas=Self.ParentChart.Canvas;
		TeCanvas.TTeeBlend blend;
		if (Self.Transparency>0)
		{
			Array.Copy(polygon,points.tmpP4,4);
			int penWidth=Self.Pen.Width;
			points.tmpP4[0].X-=penWidth;
			points.tmpP4[0].Y-=penWidth;
			points.tmpP4[1].X-=penWidth;
			points.tmpP4[1].Y-=penWidth;
			points.tmpP4[2].X+=penWidth;
			points.tmpP4[2].Y+=penWidth;
			points.tmpP4[3].X+=penWidth;
			points.tmpP4[3].Y+=penWidth;
			blend=canvas.BeginBlending(TeCanvas.Units.TeCanvas.RectFromPolygon(points.tmpP4,4),Self.Transparency);
		}
		else
		{
			blend=null;
		}

		canvas.PlaneFour3D(ref polygon,Self.StartZ,Self.StartZ);
		if (info.IsLastValue)
		{
			if (Self.Transparency>0)
			{
				canvas.EndBlending(blend);
				int penWidth=Self.Pen.Width;
				TRect edge=Borland.Vcl.Units.Types.Rect(points.tmpPoint.X,points.tmpPoint.Y,points.tmpPoint.Y+Self.FLineHeight+penWidth,points.tmpPoint.X+Self.FLineHeight+penWidth);
				blend=canvas.BeginBlending(canvas.RectFromRectZ(edge,Self.EndZ+penWidth),Self.Transparency);
			}
			else
			{
				blend=null;
			}

			canvas.RectangleZ(points.tmpPoint.X,points.tmpPoint.Y,points.tmpPoint.Y+Self.FLineHeight,Self.StartZ,Self.EndZ);
		}

		if (Self.Transparency>0)
		{
			canvas.EndBlending(blend);
		}

	}

	/// <summary>
	/// Copies this series' stack mode into the other series in the parent chart that pass the class
	/// check against this series. It writes their field directly, so their SetStacked, with its
	/// repaint and propagation, does not run again.
	/// </summary>
	private static void SetChildProperty(TCustomSeries Self)
	{
		if (Self.ParentChart!=null)
		{
			TeEngine.TCustomAxisPanel chart=Self.ParentChart;
			int count=chart.SeriesCount();
			for (int index=0;index<count;index++)
			{
				if (chart[index].ClassType().InstanceType().IsInstanceOfType(Self))
				{
					(chart[index] as TCustomSeries).FStacked=Self.FStacked;
				}

			}

		}

	}

	/// <summary>
	/// Browsable(false) hides these public properties from designer property lists; each setter
	/// goes through the matching Set method above.
	/// </summary>
	[Browsable(false)]public TBrushStyle AreaBrush
	{
		get
		{
			TBrushStyle style=GetAreaBrush();
			return style;
		}

		set
		{
			SetAreaBrushStyle(value);
		}

	}

	[Browsable(false)]public TeCanvas.TChartBrush AreaChartBrush
	{
		get
		{
			TeCanvas.TChartBrush brush=FAreaBrush;
			return brush;
		}

		set
		{
			SetAreaBrush(value);
		}

	}

	[Browsable(false)]public TColor AreaColor
	{
		get
		{
			TColor color=FAreaColor;
			return color;
		}

		set
		{
			SetAreaColor(value);
		}

	}

	[Browsable(false)]public TeCanvas.TChartPen AreaLinesPen
	{
		get
		{
			TeCanvas.TChartPen pen=FAreaLinesPen;
			return pen;
		}

		set
		{
			SetAreaLinesPen(value);
		}

	}

	/// <summary>
	/// A plain field with no repaint, because only Clicked reads it to enable segment and area
	/// hits.
	/// </summary>
	[Browsable(false)]public bool ClickableLine
	{
		get
		{
			bool clickable=FClickableLine;
			return clickable;
		}

		set
		{
			FClickableLine=value;
		}

	}

	[Browsable(false)]public bool ColorEachLine
	{
		get
		{
			bool colorEachLine=FColorEachLine;
			return colorEachLine;
		}

		set
		{
			SetColorEachLine(value);
		}

	}

	[Browsable(false)]public bool Dark3D
	{
		get
		{
			bool dark3D=FDark3D;
			return dark3D;
		}

		set
		{
			SetDark3D(value);
		}

	}

	[Browsable(false)]public bool DrawArea
	{
		get
		{
			bool drawArea=FDrawArea;
			return drawArea;
		}

		set
		{
			SetDrawArea(value);
		}

	}

	protected internal TeCanvas.TTeeGradient Gradient
	{
		get
		{
			TeCanvas.TTeeGradient gradient=GetGradient();
			return gradient;
		}

		set
		{
			SetGradient(value);
		}

	}

	[Browsable(false)]public bool InvertedStairs
	{
		get
		{
			bool invertedStairs=FInvertedStairs;
			return invertedStairs;
		}

		set
		{
			SetInvertedStairs(value);
		}

	}

	[Browsable(false)]public TBrushStyle LineBrush
	{
		get
		{
			TBrushStyle style=GetLineBrush();
			return style;
		}

		set
		{
			SetLineBrush(value);
		}

	}

	[Browsable(false)]public int LineHeight
	{
		get
		{
			int lineHeight=FLineHeight;
			return lineHeight;
		}

		set
		{
			SetLineHeight(value);
		}

	}

	[Browsable(false)]public TeCanvas.TChartHiddenPen OutLine
	{
		get
		{
			TeCanvas.TChartHiddenPen outLine=FOutLine;
			return outLine;
		}

		set
		{
			SetOutLine(value);
		}

	}

	[Browsable(false)]public TeEngine.TSeriesPointer Pointer
	{
		get
		{
			TeEngine.TSeriesPointer pointer=FPointer;
			return pointer;
		}

		set
		{
			SetPointer(value);
		}

	}

	[Browsable(false)]public TeCanvas.TTeeShadow Shadow
	{
		get
		{
			TeCanvas.TTeeShadow shadow=FShadow;
			return shadow;
		}

		set
		{
			SetShadow(value);
		}

	}

	protected internal TCustomSeriesStack Stacked
	{
		get
		{
			TCustomSeriesStack stacked=FStacked;
			return stacked;
		}

		set
		{
			SetStacked(value);
		}

	}

	[Browsable(false)]public bool Stairs
	{
		get
		{
			bool stairs=FStairs;
			return stairs;
		}

		set
		{
			SetStairs(value);
		}

	}

	protected internal TeCanvas.TTeeTransparency Transparency
	{
		get
		{
			TeCanvas.TTeeTransparency transparency=GetTransparency();
			return transparency;
		}

		set
		{
			SetTransparency(value);
		}

	}

	/// <summary>
	/// Each event holds a single handler: add replaces any existing handler instead of combining
	/// with it, and remove clears the handler only when it is the current one. Synchronized
	/// accessors lock on the instance.
	/// </summary>
	[Browsable(false)]public event TSeriesClickPointerEvent OnClickPointer
	{
		[MethodImpl(MethodImplOptions.Synchronized)]add
		{
			set_OnClickPointer(value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]remove
		{
			if (FOnClickPointer==value)
			{
				set_OnClickPointer(null);
			}

		}

	}

	public event TOnGetPointerStyle OnGetPointerStyle
	{
		[MethodImpl(MethodImplOptions.Synchronized)]add
		{
			set_OnGetPointerStyle(value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]remove
		{
			if (FOnGetPointerStyle==value)
			{
				set_OnGetPointerStyle(null);
			}

		}

	}

	/// <summary>
	/// Synchronized accessors for the single-handler event fields used by the events above.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]public TSeriesClickPointerEvent get_OnClickPointer()
	{
		TSeriesClickPointerEvent handler=FOnClickPointer;
		return handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]public void set_OnClickPointer(TSeriesClickPointerEvent Value)
	{
		FOnClickPointer=Value;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]public TOnGetPointerStyle get_OnGetPointerStyle()
	{
		TOnGetPointerStyle handler=FOnGetPointerStyle;
		return handler;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]public void set_OnGetPointerStyle(TOnGetPointerStyle Value)
	{
		FOnGetPointerStyle=Value;
	}

}

}
