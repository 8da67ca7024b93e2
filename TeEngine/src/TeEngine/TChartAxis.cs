/*
 * Models one chart axis: it holds the user-set scale, label, tick and grid settings, derives a
 * working value range and pixel span from them, maps values to pixels and back, and draws the
 * title, labels, line, ticks and grids on the parent chart's canvas. Layout runs CalcRect to
 * reserve room in the chart rectangle, then InternalCalcPositions and RecalcSizeCenter to fix
 * IStartPos, IEndPos and IAxisSize, and AdjustMaxMin or AdjustMaxMinRect to fill IMinimum and
 * IMaximum. Each of those paths ends in InternalCalcRange, which caches the scale factors every
 * mapping function reads. SetCalcPosValue chooses which mapping CalcXPosValue, CalcYPosValue and
 * CalcPosValue point at. Draw picks an increment, emits labels through static helpers that record
 * pixel positions in Tick through AddTick, then draws line, ticks and grids from that array.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeCanvas;
using TeeProcs;

namespace TeEngine
{
	[global::Borland.Delphi.TUnitName("TeEngine")]
	public partial class TChartAxis : global::Borland.Vcl.TCollectionItem
	{
		/// <summary>
		/// When true, CalcMinMax refills both limits from the series; SetAutoMinMax keeps it true
		/// only while both per-end flags are true.
		/// </summary>
		internal global::System.Boolean FAutomatic;
		internal global::System.Boolean FAutomaticMaximum;
		internal global::System.Boolean FAutomaticMinimum;
		/// <summary>
		/// User step between labels; zero or less lets CalcNumericIncrement derive one from the
		/// range and the room available for labels.
		/// </summary>
		internal global::System.Double FDesiredIncrement;
		/// <summary>
		/// Stored upper limit; IMaximum is the working copy that rounding, zooming and label code
		/// may change without touching this field.
		/// </summary>
		internal global::System.Double FMaximumValue;
		/// <summary>
		/// Stored lower limit; IMinimum is its working copy, reset from it by ResetInternalRange.
		/// </summary>
		internal global::System.Double FMinimumValue;
		internal global::System.Boolean FLogarithmic;
		internal global::System.Double FLogarithmicBase;
		internal global::System.Int32 FMaximumOffset;
		internal global::System.Int32 FMinimumOffset;
		internal global::System.Boolean FMaximumRound;
		internal global::System.Boolean FMinimumRound;
		internal TChartAxisPen FAxis;
		/// <summary>
		/// Pixel coordinate of the axis line across the axis direction (a y value for horizontal
		/// axes, an x value for vertical ones), set by CalcRect, Draw or CustomDrawStartEnd.
		/// </summary>
		internal global::System.Int32 FPosAxis;
		/// <summary>
		/// Percent of the chart depth at which the axis is drawn; SetZPosition never leaves it at
		/// exactly zero.
		/// </summary>
		internal global::System.Double FZPosition;
		internal global::System.Int32 FTitleSize;
		/// <summary>
		/// Pixel coordinate where the title is placed, computed by CalcRect outward from the
		/// labels.
		/// </summary>
		internal global::System.Int32 FPosTitle;
		internal TAxisGridPen FGrid;
		internal TAxisLabelAlign FLabelsAlign;
		internal global::System.Boolean FLabelsAlternate;
		internal global::System.Int32 FLabelsAngle;
		internal TAxisItems FItems;
		internal global::System.Boolean FLabelsOnAxis;
		internal global::System.Int32 FLabelsSeparation;
		internal global::System.Int32 FLabelsSize;
		internal TAxisLabelStyle FLabelStyle;
		internal global::System.Boolean FLabelsExponent;
		internal global::System.Boolean FLabelsMultiLine;
		internal global::System.Boolean FRoundFirstLabel;
		/// <summary>
		/// Pixel coordinate where labels start, one tick-and-axis width outward from FPosAxis in
		/// CalcRect's second mode.
		/// </summary>
		internal global::System.Int32 FPosLabels;
		internal global::System.String FAxisValuesFormat;
		internal global::System.String FDateTimeFormat;
		internal global::System.Boolean FExactDateTime;
		internal TChartHiddenPen FMinorGrid;
		internal global::System.Int32 FMinorTickCount;
		internal global::System.Int32 FMinorTickLength;
		internal TDarkGrayPen FMinorTicks;
		internal TDarkGrayPen FTicks;
		internal TDarkGrayPen FTicksInner;
		internal global::System.Int32 FTickInnerLength;
		internal global::System.Int32 FTickLength;
		internal global::System.Boolean FTickOnLabelsOnly;
		internal global::System.Boolean FInverted;
		internal global::System.Boolean FHorizontal;
		internal global::System.Boolean FOtherSide;
		internal TCustomAxisPanel FParentChart;
		internal global::System.Boolean FVisible;
		/// <summary>
		/// Start of the axis along the chart, as a percent of its width, height or depth;
		/// CalcStartEnd scales it by 0.01 times the size.
		/// </summary>
		internal global::System.Double FStartPosition;
		internal global::System.Double FEndPosition;
		/// <summary>
		/// Offset of the axis line into the chart, read by ApplyPosition as a percent or as pixels
		/// depending on FPosUnits.
		/// </summary>
		internal global::System.Double FPositionPercent;
		internal TTeeUnits FPosUnits;
		internal TAxisDrawLabelEvent FOnDrawLabel;
		internal TChartAxis FMaster;
		/// <summary>
		/// Cached result of IsDateTime, refreshed by CalcRect and Draw and read by LabelValue,
		/// CalcLabelsIncrement and IncDecDateTime.
		/// </summary>
		internal global::System.Boolean IAxisDateTime;
		/// <summary>
		/// Pixels per unit of natural logarithm, IAxisSize divided by IRangeLog, or zero when the
		/// log range is zero.
		/// </summary>
		internal global::System.Double IAxisLogSizeRange;
		/// <summary>
		/// Pixels per value unit, IAxisSize divided by IRange, or zero when the range is zero.
		/// </summary>
		internal global::System.Double IAxisSizeRange;
		/// <summary>
		/// Midpoint of the axis in pixels; every mapping function returns it when the range is
		/// zero.
		/// </summary>
		internal global::System.Int32 ICenterPos;
		internal global::System.Boolean IDepthAxis;
		/// <summary>
		/// Natural log of IMaximum, or zero when IMaximum is not positive; ILogMin follows the same
		/// rule for IMinimum.
		/// </summary>
		internal global::System.Double ILogMax;
		internal global::System.Double ILogMin;
		internal global::System.Double IMaximum;
		internal global::System.Double IMinimum;
		/// <summary>
		/// IMaximum minus IMinimum, recomputed by InternalCalcRange; IRangeZero flags the
		/// degenerate case so no mapping divides by it.
		/// </summary>
		internal global::System.Double IRange;
		internal global::System.Double IRangeLog;
		internal global::System.Boolean IRangeZero;
		/// <summary>
		/// Scratch list of the active series bound to this axis, filled and cleared inside
		/// DrawSeriesLabels.
		/// </summary>
		internal TCustomSeriesList ISeriesList;
		internal global::System.Boolean IsVisible;
		/// <summary>
		/// Wall thickness on this axis side, refreshed by DrawAxisLineAndTicks before the line and
		/// ticks are placed beside the wall.
		/// </summary>
		internal global::System.Int32 IWallSize;
		/// <summary>
		/// Depth coordinate of the axis in pixels, refreshed by InternalCalcRange from CalcZPos.
		/// </summary>
		internal global::System.Int32 IZPos;
		protected internal global::System.Boolean IHideBackGrid;
		protected internal global::System.Boolean IHideSideGrid;
		/// <summary>
		/// Hook called with index -1; AdjustMaxMin and DrawNumericLabels use the value it returns
		/// to shift the top label.
		/// </summary>
		protected internal TAxisOnGetNextLabel OnCalcMaxLabel;
		protected internal global::Borland.Vcl.TNotifyEvent OnDrawAxis;
		protected internal TAxisDrawGrids OnDrawGrids;
		/// <summary>
		/// Pixel range of the axis on the canvas; IAxisSize is their difference and may be zero,
		/// which disables rounding and increment sizing.
		/// </summary>
		public global::System.Int32 IStartPos;
		public global::System.Int32 IEndPos;
		public global::System.Int32 IAxisSize;
		/// <summary>
		/// Value-to-pixel functions chosen by SetCalcPosValue; CalcPosValue aliases the X one for
		/// horizontal axes and the Y one otherwise.
		/// </summary>
		public TAxisCalcPos CalcXPosValue;
		public TAxisCalcPos CalcYPosValue;
		public TAxisCalcPos CalcPosValue;
		/// <summary>
		/// Pixel positions of the major ticks of the current Draw, grown one element at a time by
		/// AddTick and read by the grid and minor-tick drawers.
		/// </summary>
		public global::System.Int32[] Tick;
		/// <summary>
		/// Widens the working range outward to whole multiples of the label increment, for each end
		/// whose Round flag is on and whose limit is automatic. Example: IMinimum 3, IMaximum 97,
		/// increment 10 gives 0 and 100. It is skipped when the axis has no pixel length or a zero
		/// range, because CalcIncrement needs both to size labels.
		/// </summary>
		internal  void CalcRoundScales()
		{
			if (IAxisSize != 0 && !IRangeZero)
			{
				global::System.Boolean tmpChange;
				if (!MaximumRound || !(Automatic || AutomaticMaximum))
				{
					tmpChange = false;
				}
				else
				{
					tmpChange = true;
				}
				global::System.Boolean tmpInternalCalcRange = tmpChange;
				global::System.Double tmpRange = 0.0;
				global::System.Boolean tmpAux0;
				if (tmpChange)
				{
					// The increment is computed once here and reused for the minimum below, so
					// both ends round to the same step.
					tmpRange = CalcIncrement();
					if (tmpRange != 0.0)
					{
						// Ceiling rounds the maximum up, so the top data point stays inside the
						// axis.
						IMaximum = tmpRange * Borland.Vcl.Units.Math.Ceil(IMaximum / tmpRange);
					}
				}
				if (!MinimumRound || !(Automatic || AutomaticMinimum))
				{
					tmpAux0 = false;
				}
				else
				{
					tmpAux0 = true;
				}
				tmpChange = tmpAux0;
				tmpInternalCalcRange |= tmpChange;
				if (tmpChange)
				{
					// Only computed here when the maximum was not rounded, avoiding a second
					// CalcIncrement call.
					if (tmpRange == 0.0)
					{
						tmpRange = CalcIncrement();
					}
					if (tmpRange != 0.0)
					{
						// Floor rounds the minimum down, so the lowest data point stays inside the
						// axis.
						IMinimum = tmpRange * Borland.Vcl.Units.Math.Floor(IMinimum / tmpRange);
					}
				}
				if (tmpInternalCalcRange)
				{
					// The limits changed, so the cached range and pixel factors must be refreshed
					// before any mapping is used.
					InternalCalcRange();
				}
			}
		}
		/// <summary>
		/// Text alignment code handed to the canvas for depth-axis labels and title: 0 on the other
		/// side, 2 otherwise.
		/// </summary>
		internal  global::System.Int32 DepthAxisAlign()
		{
			global::System.Int32 tmpResult;
			if (OtherSide)
			{
				tmpResult = 0;
			}
			else
			{
				tmpResult = 2;
			}
			return tmpResult;
		}
		/// <summary>
		/// Vertical pixel where a depth axis runs: measured up from the chart bottom on the other
		/// side, down from the chart top otherwise, by the Z offset from CalcZPos.
		/// </summary>
		internal  global::System.Int32 DepthAxisPos()
		{
			global::System.Int32 tmpResult;
			if (OtherSide)
			{
				global::Borland.Vcl.TRect tmpInternalCalcRange = ParentChart.ChartRect;
				tmpResult = tmpInternalCalcRange.Bottom - CalcZPos();
			}
			else
			{
				global::Borland.Vcl.TRect tmpInternalCalcRange1 = ParentChart.ChartRect;
				tmpResult = tmpInternalCalcRange1.Top + CalcZPos();
			}
			return tmpResult;
		}
		/// <summary>
		/// Moves a coordinate outward from the plot area by Amount: down for the bottom axis, up
		/// for the top, left for the left axis, right for the right. Example: bottom axis at 300
		/// with Amount 5 gives 305. CalcRect chains it to go from the axis line to the labels and
		/// on to the title.
		/// </summary>
		internal  global::System.Int32 InflateAxisPos(global::System.Int32 @Value, global::System.Int32 Amount)
		{
			global::System.Int32 tmpCalcZPos = @Value;
			if (Horizontal)
			{
				if (OtherSide)
				{
					tmpCalcZPos -= Amount;
				}
				else
				{
					tmpCalcZPos += Amount;
				}
			}
			else if (OtherSide)
			{
				tmpCalcZPos += Amount;
			}
			else
			{
				tmpCalcZPos -= Amount;
			}
			return tmpCalcZPos;
		}
		/// <summary>
		/// Shrinks the rectangle on this axis' side by Value to reserve room for axis parts.
		/// Example: a left axis with Value 40 turns Left 10 into 50; a bottom axis lowers Bottom by
		/// 40.
		/// </summary>
		internal  void InflateAxisRect(ref global::Borland.Vcl.TRect R, [In]global::System.Int32 @Value)
		{
			if (Horizontal)
			{
				if (OtherSide)
				{
					R.Top = R.Top + @Value;
				}
				else
				{
					R.Bottom = R.Bottom - @Value;
				}
			}
			else if (OtherSide)
			{
				R.Right = R.Right - @Value;
			}
			else
			{
				R.Left = R.Left + @Value;
			}
		}
		/// <summary>
		/// Snaps a positive value to the nearest power of the log base by rounding its exponent.
		/// Example: base 10 and 350 give log 2.54, rounded to 3, so 1000.
		/// </summary>
		internal  global::System.Double RoundLogPower([In]global::System.Double @Value)
		{
			global::System.Double tmpInternalCalcRange = Borland.Vcl.Units.Math.Power(LogarithmicBase, global::System.Math.Round(Borland.Vcl.Units.Math.LogN(LogarithmicBase, @Value)));
			return tmpInternalCalcRange;
		}
		/// <summary>
		/// Stores the flag and, unless the parent's component-state bit tested here is set, copies
		/// it to both per-end flags; while that bit is set the per-end flags keep their own values.
		/// </summary>
		internal  void SetAutomatic(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FAutomatic, @Value);
			if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState((global::System.ComponentModel.Component)ParentChart) & 1) == 0)
			{
				FAutomaticMinimum = @Value;
				FAutomaticMaximum = @Value;
			}
		}
		internal  void SetAutomaticMinimum(global::System.Boolean @Value)
		{
			SetAutoMinMax(ref FAutomaticMinimum, FAutomaticMaximum, @Value);
		}
		internal  void SetAutomaticMaximum(global::System.Boolean @Value)
		{
			SetAutoMinMax(ref FAutomaticMaximum, FAutomaticMinimum, @Value);
		}
		/// <summary>
		/// Variable is the end being set and Var2 the other end. Turning an end off always clears
		/// FAutomatic; turning it on sets FAutomatic only when the other end is already automatic,
		/// so Automatic means both ends.
		/// </summary>
		internal  void SetAutoMinMax(ref global::System.Boolean Variable, global::System.Boolean Var2, global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref Variable, @Value);
			if (@Value)
			{
				if (Var2)
				{
					FAutomatic = true;
				}
			}
			else
			{
				FAutomatic = false;
			}
		}
		internal  void SetAxis(TChartAxisPen Value)
		{
			((global::TeCanvas.TChartPen)FAxis).Assign(Value);
		}
		internal  void SetAxisTitle(TChartAxisTitle Value)
		{
			FAxisTitle.Assign(Value);
		}
		internal  void SetDateTimeFormat([In]global::System.String @Value)
		{
			ParentChart.SetStringProperty(ref FDateTimeFormat, @Value);
		}
		internal  void SetDesiredIncrement([In]global::System.Double @Value)
		{
			if (IsDateTime())
			{
				global::Borland.Vcl.Units.SysUtils.DateTimeToStr((global::Borland.Delphi.TDateTime)@Value);
			}
			// Zero or less makes CalcNumericIncrement compute its own step; a positive value is
			// used as the starting step.
			ParentChart.SetDoubleProperty(ref FDesiredIncrement, @Value);
		}
		internal  void SetExactDateTime(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FExactDateTime, @Value);
		}
		internal  void SetGrid(TAxisGridPen Value)
		{
			FGrid.Assign(Value);
		}
		internal  void SetGridCentered(global::System.Boolean @Value)
		{
			// The centered flag lives on the grid pen; DrawGrids reads it to draw lines between
			// ticks instead of on them.
			Grid.Centered = @Value;
		}
		internal  void SetLabels(global::System.Boolean @Value)
		{
			// Label visibility is the items' format visibility, read by CalcRect, AxisRect and
			// every label drawer.
			FItems.Format.Visible = @Value;
		}
		internal  void SetLabelsAlign(TAxisLabelAlign @Value)
		{
			// Unlike most setters this one assigns directly and invalidates only when the value
			// changes.
			if (FLabelsAlign != @Value)
			{
				FLabelsAlign = @Value;
				((global::TeeProcs.TCustomTeePanel)ParentChart).Invalidate();
			}
		}
		internal  void SetLabelsAlternate(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FLabelsAlternate, @Value);
		}
		internal  void SetLabelsAngle([In]global::System.Int32 @Value)
		{
			// The remainder keeps the angle inside -359..359, e.g. 450 becomes 90;
			// InternalLabelSize and DrawSeriesLabels compare it exactly against 0, 90, 180 and
			// 270.
			ParentChart.SetIntegerProperty(ref FLabelsAngle, @Value % 360);
		}
		internal  void SetLabelsFont(global::TeCanvas.TTeeFont Value)
		{
			FItems.Format.Font = Value;
		}
		internal  void SetLabelsMultiLine(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FLabelsMultiLine, @Value);
		}
		internal  void SetLabelsOnAxis(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FLabelsOnAxis, @Value);
		}
		internal  void SetLabelsSeparation(global::System.Int32 @Value)
		{
			// Negative separation is refused with an AxisException; zero turns off the spacing
			// logic in CalcNumericIncrement and DrawSeriesLabels.
			if (@Value < 0)
			{
				throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep);
			}
			ParentChart.SetIntegerProperty(ref FLabelsSeparation, @Value);
		}
		internal  void SetLabelsSize(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FLabelsSize, @Value);
		}
		internal  void SetLabelStyle(TAxisLabelStyle @Value)
		{
			if (FLabelStyle != @Value)
			{
				FLabelStyle = @Value;
				((global::TeeProcs.TCustomTeePanel)ParentChart).Invalidate();
			}
		}
		internal  void SetLogarithmic(global::System.Boolean @Value)
		{
			// A date-time axis cannot become logarithmic; the check runs before anything is
			// stored.
			if (@Value && IsDateTime())
			{
				throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime);
			}
			if (@Value)
			{
				// AdjustMaxMin refreshes the working limits from the series first, so the sign
				// test sees current data; zero is allowed, negative limits are refused.
				AdjustMaxMin();
				if (IMinimum < 0.0 || IMaximum < 0.0)
				{
					throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive);
				}
			}
			ParentChart.SetBooleanProperty(ref FLogarithmic, @Value);
			// Switches the mapping functions between the linear and the log versions.
			SetCalcPosValue();
		}
		internal  void SetLogarithmicBase([In]global::System.Double @Value)
		{
			// A base of 1 or below zero cannot serve as a logarithm base, and RoundLogPower and
			// the log label loops divide by it.
			if (@Value == 1.0 || @Value <= 0.0)
			{
				throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisLogBase);
			}
			ParentChart.SetDoubleProperty(ref FLogarithmicBase, @Value);
		}
		internal  void SetMaximum([In]global::System.Double @Value)
		{
			// Unless the parent's component-state bit tested here is set, a maximum below the
			// stored minimum is refused; while the bit is set any value is accepted.
			if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState((global::System.ComponentModel.Component)ParentChart) & 2) == 0)
			{
				if (@Value < FMinimumValue)
				{
					throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin);
				}
			}
			InternalSetMaximum(@Value);
		}
		internal  void SetMinimum([In]global::System.Double @Value)
		{
			// Mirror of SetMaximum: a minimum above the stored maximum is refused unless the
			// tested state bit is set.
			if (((int)global::Borland.Vcl.TComponentHelper.get_ComponentState((global::System.ComponentModel.Component)ParentChart) & 2) == 0)
			{
				if (@Value > FMaximumValue)
				{
					throw new global::TeEngine.AxisException(global::TeeConst.Units.TeeConst.TeeMsg_AxisMinMax);
				}
			}
			InternalSetMinimum(@Value);
		}
		internal  void SetMaximumRound([In]global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FMaximumRound, @Value);
		}
		internal  void SetMinimumRound([In]global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FMinimumRound, @Value);
		}
		internal  void SetMinorGrid(TChartHiddenPen Value)
		{
			((global::TeCanvas.TChartPen)FMinorGrid).Assign(Value);
		}
		internal  void SetMinorTickCount(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FMinorTickCount, @Value);
		}
		internal  void SetMinorTickLength(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FMinorTickLength, @Value);
		}
		internal  void SetMinorTicks(TDarkGrayPen Value)
		{
			((global::TeCanvas.TChartPen)FMinorTicks).Assign(Value);
		}
		internal  void SetStartPosition([In]global::System.Double @Value)
		{
			// Percent of the chart length where the axis begins; CalcStartEnd turns it into
			// IStartPos.
			ParentChart.SetDoubleProperty(ref FStartPosition, @Value);
		}
		internal  void SetEndPosition([In]global::System.Double @Value)
		{
			ParentChart.SetDoubleProperty(ref FEndPosition, @Value);
		}
		internal  void SetPositionPercent([In]global::System.Double @Value)
		{
			// Offset read by ApplyPosition; zero leaves the axis on the chart edge.
			ParentChart.SetDoubleProperty(ref FPositionPercent, @Value);
		}
		internal  void SetPosUnits([In]TTeeUnits @Value)
		{
			// Zero makes ApplyPosition treat PositionPercent as a percent of the chart's height or
			// width, any other value as pixels.
			if (FPosUnits != @Value)
			{
				FPosUnits = @Value;
				((global::TeeProcs.TCustomTeePanel)ParentChart).Invalidate();
			}
		}
		internal  void SetRoundFirstLabel(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FRoundFirstLabel, @Value);
		}
		internal  void SetTickLength(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FTickLength, @Value);
		}
		internal  void SetTickInnerLength(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FTickInnerLength, @Value);
		}
		internal  void SetTicks(TDarkGrayPen Value)
		{
			((global::TeCanvas.TChartPen)FTicks).Assign(Value);
		}
		internal  void SetTicksInner(TDarkGrayPen Value)
		{
			((global::TeCanvas.TChartPen)FTicksInner).Assign(Value);
		}
		internal  void SetTickOnLabelsOnly(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FTickOnLabelsOnly, @Value);
		}
		internal  void SetTitleSize(global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FTitleSize, @Value);
		}
		internal  void SetValuesFormat([In]global::System.String @Value)
		{
			ParentChart.SetStringProperty(ref FAxisValuesFormat, @Value);
		}
		internal  void SetVisible(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FVisible, @Value);
		}
		/// <summary>
		/// Shifts an edge coordinate into the plot area by PositionPercent. Example: a left axis in
		/// a 400-pixel-wide rect with 25 percent moves 100 pixels right; a bottom axis in a
		/// 300-pixel-high rect with 10 percent gets 30, negated to move up. Other-side axes negate
		/// again, so top axes move down and right axes left.
		/// </summary>
		internal  global::System.Int32 ApplyPosition(global::System.Int32 APos, [In]global::Borland.Vcl.TRect R)
		{
			global::System.Int32 tmpSize;
			global::System.Int32 tmpResult = APos;
			if (FPositionPercent != 0.0)
			{
				if (FPosUnits == 0)
				{
					if (Horizontal)
					{
						tmpSize = R.Bottom - R.Top;
					}
					else
					{
						tmpSize = R.Right - R.Left;
					}
					// Horizontal axes offset across the chart height, vertical axes across its
					// width.
					tmpSize = (global::System.Int32)global::System.Math.Round(0.01 * FPositionPercent * tmpSize);
				}
				else
				{
					tmpSize = (global::System.Int32)global::System.Math.Round(FPositionPercent);
				}
				if (OtherSide)
				{
					tmpSize = - tmpSize;
				}
				if (Horizontal)
				{
					tmpSize = - tmpSize;
				}
				tmpResult = APos + tmpSize;
			}
			return tmpResult;
		}
		/// <summary>
		/// Finds a date-time label step that yields at most MaxNumLabels labels. It starts from the
		/// larger of the desired increment and DateTimeStep[0], then grows the step until
		/// Round(IRange/step) fits: TeeNextStep below DateTimeStep[2], NextDateTimeStep below
		/// DateTimeStep[26], doubling beyond. When MaxNumLabels or the step is not positive the
		/// loop is skipped; the result is never below DateTimeStep[0].
		/// </summary>
		internal  global::System.Double CalcDateTimeIncrement(global::System.Int32 MaxNumLabels)
		{
			global::System.Double tmpLabelsRange = 0.0;
			global::System.Double tmpIncrement = 0.0;
			tmpLabelsRange = Borland.Vcl.Units.Math.Max(FDesiredIncrement, global::TeeProcs.Units.TeeProcs.DateTimeStep[0]);
			if ((double)MaxNumLabels > 0.0 && tmpLabelsRange > 0.0)
			{
				// Caps the starting label count at one million so the growth loop runs a bounded
				// number of times on very wide ranges.
				if (IRange / tmpLabelsRange > 1000000.0)
				{
					tmpLabelsRange = IRange / 1000000.0;
				}
				do
				{
					tmpIncrement = global::System.Math.Round(IRange / tmpLabelsRange);
					if ((double)tmpIncrement > (double)MaxNumLabels)
					{
						if (tmpLabelsRange < global::TeeProcs.Units.TeeProcs.DateTimeStep[26])
						{
							if (tmpLabelsRange < global::TeeProcs.Units.TeeProcs.DateTimeStep[2])
							{
								tmpLabelsRange = TeEngine.Units.TeEngine.TeeNextStep(tmpLabelsRange);
							}
							else
							{
								tmpLabelsRange = global::TeeProcs.Units.TeeProcs.NextDateTimeStep(tmpLabelsRange);
							}
						}
						else
						{
							tmpLabelsRange = 2.0 * tmpLabelsRange;
						}
					}
				}
				while ((double)tmpIncrement > (double)MaxNumLabels);
			}
			tmpLabelsRange = Borland.Vcl.Units.Math.Max(tmpLabelsRange, global::TeeProcs.Units.TeeProcs.DateTimeStep[0]);
			return tmpLabelsRange;
		}
		/// <summary>
		/// Dispatches to the date-time or numeric step search; with no room for any label it
		/// returns the smallest step for the axis kind.
		/// </summary>
		internal  global::System.Double CalcLabelsIncrement(global::System.Int32 MaxNumLabels)
		{
			LabelCountState TmpFip = default(LabelCountState);
			TmpFip.MaxNumLabels = MaxNumLabels;
			if (TmpFip.MaxNumLabels > 0)
			{
				if (IAxisDateTime)
				{
					TmpFip.Result = CalcDateTimeIncrement(TmpFip.MaxNumLabels);
				}
				else
				{
					CalcNumericIncrement(ref TmpFip, this);
				}
			}
			else if (IAxisDateTime)
			{
				TmpFip.Result = global::TeeProcs.Units.TeeProcs.DateTimeStep[0];
			}
			else
			{
				TmpFip.Result = TeEngine.Units.TeEngine.MinAxisIncrement;
			}
			return TmpFip.Result;
		}
		/// <summary>
		/// Works in two modes. With InflateChartRectangle true it reserves room in R for the title,
		/// labels and ticks plus wall, shrinking R and recording the edges where title and labels
		/// start. With it false R is the final plot rect: the axis line sits on its edge and labels
		/// and title are stepped outward from it by the tick and label sizes.
		/// </summary>
		internal  void CalcRect(ref global::Borland.Vcl.TRect R, global::System.Boolean InflateChartRectangle)
		{
			// Cached here because InternalCalcSize measures labels through LabelValue, which
			// formats by this flag.
			IAxisDateTime = IsDateTime();
			if (InflateChartRectangle)
			{
				TChartAxisTitle tmpValue;
				global::System.Int32 tmpSize;
				if (IsDepthAxis)
				{
					if (OtherSide)
					{
						FPosTitle = R.Right;
					}
					else
					{
						FPosTitle = R.Left;
					}
				}
				else
				{
					tmpValue = FAxisTitle;
					if (tmpValue.Visible && !string.IsNullOrEmpty(tmpValue.Caption))
					{
						// A nonzero FTitleSize is used as-is; otherwise the title font and caption
						// are measured.
						FPosTitle = InflateAndGetEdge(ref R, this, InternalCalcSize(tmpValue.Font, tmpValue.FAngle, tmpValue.FCaption, FTitleSize));
					}
				}
				if (FItems.Format.Visible)
				{
					tmpSize = SizeLabels();
					TChartAxes tmpAxes = ParentChart.Axes;
					// An axes-level hook may replace the measured label size before the room is
					// reserved.
					if (tmpAxes.CalcPosLabels != null)
					{
						tmpSize = tmpAxes.CalcPosLabels(this, tmpSize);
					}
					FPosLabels = InflateAndGetEdge(ref R, this, tmpSize);
				}
				// Ticks and the 3D wall are reserved last, closest to the plot area.
				tmpSize = SizeTickAxis() + ParentChart.CalcWallSize(this);
				if (tmpSize > 0)
				{
					InflateAxisRect(ref R, tmpSize);
				}
				// The position offset is applied after shrinking so title and labels follow an
				// offset axis line.
				FPosTitle = ApplyPosition(FPosTitle, R);
				FPosLabels = ApplyPosition(FPosLabels, R);
			}
			else
			{
				// The axis line goes on the rect edge, labels one tick size outward, the title one
				// label size further.
				FPosAxis = ApplyPosition(GetRectangleEdge(R), R);
				FPosLabels = InflateAxisPos(FPosAxis, SizeTickAxis());
				FPosTitle = InflateAxisPos(FPosLabels, SizeLabels());
			}
		}
		/// <summary>
		/// Turns ZPosition into pixels of depth: percent of Width3D for normal axes, of ChartHeight
		/// for the depth axis. Example: Width3D 40 and ZPosition 50 give 20.
		/// </summary>
		internal  global::System.Int32 CalcZPos()
		{
			global::System.Int32 tmpResult;
			if (IDepthAxis)
			{
				tmpResult = ParentChart.ChartHeight;
			}
			else
			{
				tmpResult = ParentChart.Width3D;
			}
			tmpResult = (global::System.Int32)global::System.Math.Round(tmpResult * ZPosition * 0.01);
			return tmpResult;
		}
		internal  global::System.Boolean GetGridCentered()
		{
			global::System.Boolean tmpResult = Grid.Centered;
			return tmpResult;
		}
		internal  global::System.Boolean GetLabels()
		{
			global::System.Boolean tmpResult = FItems.Format.Visible;
			return tmpResult;
		}
		internal  global::TeCanvas.TTeeFont GetLabelsFont()
		{
			global::TeCanvas.TTeeFont tmpResult = FItems.Format.Font;
			return tmpResult;
		}
		/// <summary>
		/// Edge of R where the axis sits: Bottom, Top, Left or Right for the bottom, top, left and
		/// right axis.
		/// </summary>
		internal  global::System.Int32 GetRectangleEdge([In]global::Borland.Vcl.TRect R)
		{
			global::System.Int32 tmpResult;
			if (OtherSide)
			{
				if (Horizontal)
				{
					tmpResult = R.Top;
				}
				else
				{
					tmpResult = R.Right;
				}
			}
			else if (Horizontal)
			{
				tmpResult = R.Bottom;
			}
			else
			{
				tmpResult = R.Left;
			}
			return tmpResult;
		}
		/// <summary>
		/// Exact calendar stepping is asked for only when ExactDateTime is on, the axis holds
		/// date-times and the step is half a month or longer; otherwise TeeDateTimeIncrement does
		/// plain arithmetic. Increment false subtracts the step.
		/// </summary>
		internal  void IncDecDateTime(global::System.Boolean Increment, ref global::System.Double Value, [In]global::System.Double AnIncrement, TDateTimeStep tmpWhichDateTime)
		{
			global::System.Boolean tmpChange;
			if (!FExactDateTime || !IAxisDateTime || tmpWhichDateTime < TDateTimeStep.dtHalfMonth)
			{
				tmpChange = false;
			}
			else
			{
				tmpChange = true;
			}
			global::TeeProcs.Units.TeeProcs.TeeDateTimeIncrement(tmpChange, Increment, ref Value, AnIncrement, tmpWhichDateTime);
		}
		/// <summary>
		/// Log mapping for horizontal axes: a zero log range gives the centre, a non-positive value
		/// pins to the start (the end when inverted) since its log is undefined. Example: limits 1
		/// and 100, axis 460 pixels gives about 99.9 pixels per log unit, so 10 maps about 230
		/// pixels past IStartPos.
		/// </summary>
		internal  global::System.Int32 LogXPosValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpDoubleHelper;
			if (IRangeLog == 0.0)
			{
				tmpDoubleHelper = ICenterPos;
			}
			else if (@Value <= 0.0)
			{
				if (FInverted)
				{
					tmpDoubleHelper = IEndPos;
				}
				else
				{
					tmpDoubleHelper = IStartPos;
				}
			}
			else
			{
				if (FInverted)
				{
					tmpDoubleHelper = (global::System.Int32)global::System.Math.Round((ILogMax - global::Borland.Delphi.Units.System.Ln(@Value)) * IAxisLogSizeRange);
				}
				else
				{
					tmpDoubleHelper = (global::System.Int32)global::System.Math.Round((global::Borland.Delphi.Units.System.Ln(@Value) - ILogMin) * IAxisLogSizeRange);
				}
				tmpDoubleHelper += IStartPos;
			}
			return tmpDoubleHelper;
		}
		/// <summary>
		/// Vertical log mapping measured up from IEndPos because pixel y grows downward;
		/// non-positive values pin to IEndPos, or to IStartPos when inverted.
		/// </summary>
		internal  global::System.Int32 LogYPosValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpDoubleHelper;
			if (IRangeLog == 0.0)
			{
				tmpDoubleHelper = ICenterPos;
			}
			else if (@Value <= 0.0)
			{
				if (!FInverted)
				{
					tmpDoubleHelper = IEndPos;
				}
				else
				{
					tmpDoubleHelper = IStartPos;
				}
			}
			else
			{
				if (FInverted)
				{
					tmpDoubleHelper = (global::System.Int32)global::System.Math.Round((ILogMax - global::Borland.Delphi.Units.System.Ln(@Value)) * IAxisLogSizeRange);
				}
				else
				{
					tmpDoubleHelper = (global::System.Int32)global::System.Math.Round((global::Borland.Delphi.Units.System.Ln(@Value) - ILogMin) * IAxisLogSizeRange);
				}
				tmpDoubleHelper = IEndPos - tmpDoubleHelper;
			}
			return tmpDoubleHelper;
		}
		/// <summary>
		/// Linear depth mapping returning the raw offset from IMinimum, or from IMaximum when
		/// inverted, without adding IStartPos. Example: range 0..4, 10 pixels per unit, value 1.5
		/// gives 15.
		/// </summary>
		internal  global::System.Int32 InternalCalcDepthPosValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpCalcZPos;
			if (IRangeZero)
			{
				tmpCalcZPos = ICenterPos;
			}
			else if (FInverted)
			{
				tmpCalcZPos = (global::System.Int32)global::System.Math.Round(IAxisSizeRange * (IMaximum - @Value));
			}
			else
			{
				tmpCalcZPos = (global::System.Int32)global::System.Math.Round(IAxisSizeRange * (@Value - IMinimum));
			}
			return tmpCalcZPos;
		}
		/// <summary>
		/// Refreshes every cached factor that the mapping functions read; must run after IMinimum,
		/// IMaximum or IAxisSize change. Example: range 0..50 over 500 pixels gives 10 pixels per
		/// unit.
		/// </summary>
		internal  void InternalCalcRange()
		{
			IRange = IMaximum - IMinimum;
			IRangeZero = IRange == 0.0;
			if (IRangeZero)
			{
				IAxisSizeRange = 0.0;
			}
			else
			{
				IAxisSizeRange = (double)IAxisSize / IRange;
			}
			if (FLogarithmic)
			{
				// A non-positive limit uses zero as its log, keeping Ln away from values it cannot
				// take.
				if (IMinimum <= 0.0)
				{
					ILogMin = 0.0;
				}
				else
				{
					ILogMin = global::Borland.Delphi.Units.System.Ln(IMinimum);
				}
				if (IMaximum <= 0.0)
				{
					ILogMax = 0.0;
				}
				else
				{
					ILogMax = global::Borland.Delphi.Units.System.Ln(IMaximum);
				}
				IRangeLog = ILogMax - ILogMin;
				if (IRangeLog == 0.0)
				{
					IAxisLogSizeRange = 0.0;
				}
				else
				{
					IAxisLogSizeRange = (double)IAxisSize / IRangeLog;
				}
			}
			// IZPos is refreshed here too, so any range update also picks up a changed ZPosition
			// or chart depth.
			IZPos = CalcZPos();
		}
		/// <summary>
		/// Sets the pixel span from the start and end percents along the depth (from 0), the chart
		/// width or the chart height, then recomputes size, centre and range.
		/// </summary>
		internal  void InternalCalcPositions()
		{
			TCustomAxisPanel tmpChange = ParentChart;
			if (IsDepthAxis)
			{
				CalcStartEnd(this, 0, tmpChange.Width3D);
			}
			else if (Horizontal)
			{
				CalcStartEnd(this, tmpChange.ChartRect.Left, tmpChange.ChartWidth);
			}
			else
			{
				CalcStartEnd(this, tmpChange.ChartRect.Top, tmpChange.ChartHeight);
			}
			RecalcSizeCenter();
		}
		/// <summary>
		/// Returns the room needed across the axis for a text: a nonzero fixed size wins.
		/// Otherwise, when the text runs along the axis (0 or 180 degrees on a horizontal axis, 90
		/// or 270 on a vertical one) the font height is enough; rotated text needs the given text's
		/// width, or the widest label when no text is given.
		/// </summary>
		internal  global::System.Int32 InternalCalcSize(global::TeCanvas.TTeeFont tmpFont, global::System.Int32 tmpAngle, [In]global::System.String tmpText, global::System.Int32 tmpSize)
		{
			global::System.Int32 tmpResult;
			global::TeCanvas.TCanvas3D tmpValue;
			TCustomAxisPanel tmpNewWidth;
			if (tmpSize != 0)
			{
				tmpResult = tmpSize;
			}
			else
			{
				tmpNewWidth = ParentChart;
				tmpValue = tmpNewWidth.Canvas;
				// Assigning the font to the canvas is also what makes the width measurements below
				// use it; it stays assigned after the call.
				tmpValue.AssignFont(tmpFont);
				if (Horizontal)
				{
					if (tmpAngle == 0 || tmpAngle == 180)
					{
						tmpResult = tmpValue.FontHeight;
					}
					else if (string.IsNullOrEmpty(tmpText))
					{
						tmpResult = MaxLabelsWidth();
					}
					else
					{
						tmpResult = ParentChart.Canvas.TextWidth(tmpText);
					}
				}
				else if (tmpAngle == 90 || tmpAngle == 270)
				{
					tmpResult = tmpValue.FontHeight;
				}
				else if (string.IsNullOrEmpty(tmpText))
				{
					tmpResult = MaxLabelsWidth();
				}
				else
				{
					tmpResult = ParentChart.Canvas.TextWidth(tmpText);
				}
			}
			return tmpResult;
		}
		/// <summary>
		/// Measures a formatted label in the requested direction. MultiLineTextWidth gives the
		/// widest line and the line count; when the text is rotated so that this direction crosses
		/// its lines (width at 90 or 270 degrees, height at 0 or 180), the size is font height
		/// times line count instead.
		/// </summary>
		internal  global::System.Int32 InternalLabelSize([In]global::System.Double @Value, global::System.Boolean IsWidth)
		{
			global::System.Boolean tmpSwitchExpr;
			global::System.Int32 tmpPos;
			global::System.Int32 tmpIndex;
			tmpPos = ParentChart.MultiLineTextWidth(LabelValue(@Value), out tmpIndex);
			if (IsWidth)
			{
				global::System.Boolean tmpChange;
				if (FLabelsAngle != 90 && FLabelsAngle != 270)
				{
					tmpChange = false;
				}
				else
				{
					tmpChange = true;
				}
				tmpSwitchExpr = tmpChange;
			}
			else
			{
				global::System.Boolean tmpAux2;
				if (FLabelsAngle != 0 && FLabelsAngle != 180)
				{
					tmpAux2 = false;
				}
				else
				{
					tmpAux2 = true;
				}
				tmpSwitchExpr = tmpAux2;
			}
			if (tmpSwitchExpr)
			{
				tmpPos = ParentChart.Canvas.FontHeight * tmpIndex;
			}
			return tmpPos;
		}
		internal  global::System.Boolean IsAxisValuesFormatStored()
		{
			// The value format is stored only when it differs from the default format string.
			global::System.Boolean tmpCalcSiblingSize = (string.CompareOrdinal(FAxisValuesFormat, global::TeeConst.Units.TeeConst.TeeMsg_DefValueFormat) != 0);
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsLogBaseStored()
		{
			// The log base is stored only when it is not 10.
			global::System.Boolean tmpCalcSiblingSize = !(LogarithmicBase == 10.0);
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsMaxStored()
		{
			// A limit is stored only when that end is not automatic, since automatic limits are
			// recomputed from the series.
			global::System.Boolean tmpChange;
			if (FAutomatic || FAutomaticMaximum)
			{
				tmpChange = false;
			}
			else
			{
				tmpChange = true;
			}
			global::System.Boolean tmpCalcSiblingSize = tmpChange;
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsMinStored()
		{
			global::System.Boolean tmpChange;
			if (FAutomatic || FAutomaticMinimum)
			{
				tmpChange = false;
			}
			else
			{
				tmpChange = true;
			}
			global::System.Boolean tmpCalcSiblingSize = tmpChange;
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsPosStored()
		{
			// The Is*Stored checks persist a position only when it differs from its default: 0 for
			// offset and start, 100 for end.
			global::System.Boolean tmpCalcSiblingSize = !(FPositionPercent == 0.0);
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsStartStored()
		{
			global::System.Boolean tmpCalcSiblingSize = !(FStartPosition == 0.0);
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsEndStored()
		{
			global::System.Boolean tmpCalcSiblingSize = !(FEndPosition == 100.0);
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsCustom()
		{
			// Axes at index 6 or later in the parent's axes list count as custom; only those store
			// Horizontal and OtherSide.
			global::System.Boolean tmpCalcSiblingSize = ParentChart.Axes.IndexOf(this) >= 6;
			return tmpCalcSiblingSize;
		}
		internal  global::System.Boolean IsZStored()
		{
			global::System.Boolean tmpChange;
			// The depth axis never stores its Z position; an other-side axis stores it unless it
			// is exactly 100, any other axis when it exceeds 0.011, just above the 0.01 floor
			// SetZPosition applies.
			if (IsDepthAxis || ((!OtherSide || FZPosition == 100.0) && (OtherSide || !(FZPosition > 0.011))))
			{
				tmpChange = false;
			}
			else
			{
				tmpChange = true;
			}
			global::System.Boolean tmpCalcSiblingSize = tmpChange;
			return tmpCalcSiblingSize;
		}
		/// <summary>
		/// Integer division gives the centre, e.g. 10 and 411 give 210; the range is recomputed
		/// because IAxisSize feeds the pixel factors.
		/// </summary>
		internal  void RecalcSizeCenter()
		{
			IAxisSize = IEndPos - IStartPos;
			ICenterPos = (IStartPos + IEndPos) / 2;
			InternalCalcRange();
		}
		internal  void SetHorizontal([In]global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FHorizontal, @Value);
			SetCalcPosValue();
		}
		internal  void SetOtherSide([In]global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FOtherSide, @Value);
		}
		internal  void SetLabelsExponent(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FLabelsExponent, @Value);
		}
		/// <summary>
		/// Picks the value-to-pixel functions: depth, log, unclamped linear when the axes'
		/// IFastCalc is set, or clamped linear. Must run again when Logarithmic, Horizontal or
		/// IFastCalc change, because the delegates are not re-chosen on each call.
		/// </summary>
		internal  void SetCalcPosValue()
		{
			if (IDepthAxis)
			{
				CalcXPosValue = InternalCalcDepthPosValue;
				CalcYPosValue = InternalCalcDepthPosValue;
			}
			else if (Logarithmic)
			{
				CalcXPosValue = LogXPosValue;
				CalcYPosValue = LogYPosValue;
			}
			else if (ParentChart.Axes.IFastCalc)
			{
				CalcXPosValue = XPosValue;
				CalcYPosValue = YPosValue;
			}
			else
			{
				CalcXPosValue = XPosValueCheck;
				CalcYPosValue = YPosValueCheck;
			}
			if (Horizontal)
			{
				CalcPosValue = CalcXPosValue;
			}
			else
			{
				CalcPosValue = CalcYPosValue;
			}
		}
		internal  void SetMaximumOffset([In]global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FMaximumOffset, @Value);
		}
		internal  void SetMinimumOffset([In]global::System.Int32 @Value)
		{
			ParentChart.SetIntegerProperty(ref FMinimumOffset, @Value);
		}
		internal  void SetZPosition([In]global::System.Double @Value)
		{
			ParentChart.SetDoubleProperty(ref FZPosition, @Value);
			// Zero is replaced by 0.01 after storing, so a zero Z position is never kept.
			if (FZPosition == 0.0)
			{
				FZPosition = 0.01;
			}
		}
		/// <summary>
		/// Unclamped linear mapping for horizontal axes, inverted axes measuring back from IEndPos.
		/// Example: IMinimum 0, 10 pixels per unit, IStartPos 50, value 3 gives 80.
		/// </summary>
		internal  global::System.Int32 XPosValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpCalcZPos;
			if (IRangeZero)
			{
				tmpCalcZPos = ICenterPos;
			}
			else if (FInverted)
			{
				tmpCalcZPos = (global::System.Int32)(IEndPos - (global::System.Double)global::System.Math.Round((@Value - IMinimum) * IAxisSizeRange));
			}
			else
			{
				tmpCalcZPos = (global::System.Int32)(IStartPos + (global::System.Double)global::System.Math.Round((@Value - IMinimum) * IAxisSizeRange));
			}
			return tmpCalcZPos;
		}
		/// <summary>
		/// Vertical counterpart: non-inverted axes measure up from IEndPos, so larger values get
		/// smaller y.
		/// </summary>
		internal  global::System.Int32 YPosValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpCalcZPos;
			if (IRangeZero)
			{
				tmpCalcZPos = ICenterPos;
			}
			else if (FInverted)
			{
				tmpCalcZPos = (global::System.Int32)(IStartPos + (global::System.Double)global::System.Math.Round((@Value - IMinimum) * IAxisSizeRange));
			}
			else
			{
				tmpCalcZPos = (global::System.Int32)(IEndPos - (global::System.Double)global::System.Math.Round((@Value - IMinimum) * IAxisSizeRange));
			}
			return tmpCalcZPos;
		}
		/// <summary>
		/// Computes in double and clamps to plus or minus TeeMaxPixelPos before converting, so
		/// values far outside the range cannot overflow the Int32 conversion.
		/// </summary>
		internal  global::System.Int32 XPosValueCheck([In]global::System.Double @Value)
		{
			global::System.Double tmpValue;
			global::System.Int32 tmpResult;
			if (IRangeZero)
			{
				tmpResult = ICenterPos;
			}
			else
			{
				tmpValue = (@Value - IMinimum) * IAxisSizeRange;
				if (FInverted)
				{
					tmpValue = IEndPos - tmpValue;
				}
				else
				{
					tmpValue = IStartPos + tmpValue;
				}
				if (tmpValue > TeEngine.Units.TeEngine.TeeMaxPixelPos)
				{
					tmpResult = TeEngine.Units.TeEngine.TeeMaxPixelPos;
				}
				else if (tmpValue < -TeEngine.Units.TeEngine.TeeMaxPixelPos)
				{
					tmpResult = -TeEngine.Units.TeEngine.TeeMaxPixelPos;
				}
				else
				{
					tmpResult = (global::System.Int32)global::System.Math.Round(tmpValue);
				}
			}
			return tmpResult;
		}
		internal  global::System.Int32 YPosValueCheck([In]global::System.Double @Value)
		{
			global::System.Double tmpValue;
			global::System.Int32 tmpResult;
			if (IRangeZero)
			{
				tmpResult = ICenterPos;
			}
			else
			{
				tmpValue = (@Value - IMinimum) * IAxisSizeRange;
				if (FInverted)
				{
					tmpValue = IStartPos + tmpValue;
				}
				else
				{
					tmpValue = IEndPos - tmpValue;
				}
				if (tmpValue > TeEngine.Units.TeEngine.TeeMaxPixelPos)
				{
					tmpResult = TeEngine.Units.TeEngine.TeeMaxPixelPos;
				}
				else if (tmpValue < -TeEngine.Units.TeEngine.TeeMaxPixelPos)
				{
					tmpResult = -TeEngine.Units.TeEngine.TeeMaxPixelPos;
				}
				else
				{
					tmpResult = (global::System.Int32)global::System.Math.Round(tmpValue);
				}
			}
			return tmpResult;
		}
		/// <summary>
		/// Rectangle a click must fall in: it spans the axis length and, across it, from the axis
		/// line to the label edge with TeeAxisClickGap of margin on the axis side, or just the line
		/// when labels are hidden. Coordinates are swapped into place for horizontal axes.
		/// </summary>
		protected internal  global::Borland.Vcl.TRect AxisRect()
		{
			global::System.Int32 tmpLeft;
			global::System.Int32 tmpRight;
			global::System.Int32 tmpTop;
			global::System.Int32 tmpBottom;
			if (IStartPos > IEndPos)
			{
				tmpTop = IEndPos;
				tmpBottom = IStartPos;
			}
			else
			{
				tmpTop = IStartPos;
				tmpBottom = IEndPos;
			}
			if (FItems.Format.Visible)
			{
				if (PosAxis > FPosLabels)
				{
					tmpLeft = FPosLabels;
					tmpRight = PosAxis + TeEngine.Units.TeEngine.TeeAxisClickGap;
				}
				else
				{
					tmpLeft = PosAxis - TeEngine.Units.TeEngine.TeeAxisClickGap;
					tmpRight = FPosLabels;
				}
			}
			else
			{
				tmpLeft = PosAxis;
				tmpRight = tmpLeft;
			}
			global::Borland.Vcl.TRect tmpResult = default(global::Borland.Vcl.TRect);
			if (Horizontal)
			{
				tmpResult.Left = tmpTop;
				tmpResult.Top = tmpLeft;
				tmpResult.Bottom = tmpRight;
				tmpResult.Right = tmpBottom;
			}
			else
			{
				tmpResult.Left = tmpLeft;
				tmpResult.Top = tmpTop;
				tmpResult.Bottom = tmpBottom;
				tmpResult.Right = tmpRight;
			}
			return tmpResult;
		}
		/// <summary>
		/// Calls the OnDrawGrids hook, then draws grid lines on every d-th tick of the current Tick
		/// array, d being the grid's DrawEvery with a minimum of 1. Centered grids go midway
		/// between neighbouring ticks, e.g. ticks 100 and 140 give a line at 120, starting from the
		/// second tick.
		/// </summary>
		protected internal  void DrawGrids(global::System.Int32 NumTicks)
		{
			global::System.Int32 I;
			global::System.Int32 EndT;
			global::System.Int32 d;
			global::System.Int32 tmp;
			if (OnDrawGrids != null)
			{
				OnDrawGrids(this);
			}
			if (FGrid.Visible)
			{
				global::TeCanvas.TCanvas3D tmpOnDrawGrids = ParentChart.Canvas;
				tmpOnDrawGrids.BackMode = global::TeCanvas.TCanvasBackMode.cbmTransparent;
				tmpOnDrawGrids.Brush.Style = global::Borland.Vcl.TBrushStyle.bsClear;
				// When the grid color equals the special value tested here, a fixed fallback color
				// is assigned to the pen instead.
				if (FGrid.Color == (global::Borland.Vcl.TColor)536870912)
				{
					tmpOnDrawGrids.AssignVisiblePenColor(FGrid, (global::Borland.Vcl.TColor)8421504);
				}
				else
				{
					global::Borland.Vcl.TPen tmpAux3 = FGrid;
					tmpOnDrawGrids.AssignVisiblePenColor(tmpAux3, tmpAux3.Color);
				}
				d = Borland.Vcl.Units.Math.Max(1, FGrid.FDrawEvery);
				if (Grid.Centered)
				{
					for (I = 1, EndT = NumTicks - 1; I <= EndT; I++)
					{
						if (I % d == 0)
						{
							DrawGridLine((global::System.Int32)global::System.Math.Round(0.5 * (Tick[I] + Tick[I - 1])));
						}
					};
				}
				else
				{
					for (tmp = 0, EndT = NumTicks - 1; tmp <= EndT; tmp++)
					{
						if (tmp % d == 0)
						{
							DrawGridLine(Tick[tmp]);
						}
					};
				}
			}
		}
		/// <summary>
		/// Draws the axis line from AStart to AEnd. The depth axis is a 3D line at PosAxis and the
		/// side height. A bottom axis is stretched by the left and right wall sizes and lowered by
		/// its own wall; a vertical axis is shifted by its wall, stretched down by the bottom wall
		/// and drawn as a line, cylinder or cube whose thickness is the pen width.
		/// </summary>
		protected internal  void DrawLineSegment(global::System.Int32 AStart, global::System.Int32 AEnd)
		{
			global::TeCanvas.TCanvas3D tmpDrawGrids = ParentChart.Canvas;
			global::System.Int32 tmpValue = 0;
			if (IsDepthAxis)
			{
				if (OtherSide)
				{
					tmpValue = ParentChart.ChartRect.Bottom + ParentChart.CalcWallSize(ParentChart.BottomAxis) - IZPos;
				}
				else
				{
					tmpValue = ParentChart.ChartRect.Top - IZPos;
				}
				tmpDrawGrids.MoveTo3D(PosAxis, tmpValue, AStart);
				tmpDrawGrids.LineTo3D(PosAxis, tmpValue, AEnd);
			}
			else if (Horizontal)
			{
				if (OtherSide)
				{
					DrawHorizLine(this, AStart, AEnd, PosAxis);
				}
				else
				{
					DrawHorizLine(this, AStart - ParentChart.CalcWallSize(ParentChart.LeftAxis), AEnd + ParentChart.CalcWallSize(ParentChart.RightAxis), PosAxis + IWallSize);
				}
			}
			else
			{
				if (OtherSide)
				{
					tmpValue = IWallSize;
				}
				else
				{
					tmpValue = - IWallSize;
				}
				switch (FAxis.LineMode)
				{
					case TPenLineMode.lmLine:
						{
							ParentChart.Canvas.VertLine3D(PosAxis + tmpValue, AStart, AEnd + ParentChart.CalcWallSize(ParentChart.BottomAxis), IZPos);
							break;
						}
					case TPenLineMode.lmCylinder:
						{
							ParentChart.Canvas.Cylinder(true, PosAxis + tmpValue - tmpDrawGrids.Pen.Width, AStart, PosAxis + tmpValue + tmpDrawGrids.Pen.Width, AEnd + ParentChart.CalcWallSize(ParentChart.BottomAxis), IZPos - tmpDrawGrids.Pen.Width, IZPos + tmpDrawGrids.Pen.Width, true);
							break;
						}
					default:
						{
							ParentChart.Canvas.Cube(PosAxis + tmpValue - tmpDrawGrids.Pen.Width, PosAxis + tmpValue + tmpDrawGrids.Pen.Width, AStart, AEnd + ParentChart.CalcWallSize(ParentChart.BottomAxis), IZPos - tmpDrawGrids.Pen.Width, IZPos + tmpDrawGrids.Pen.Width, true);
							break;
						}
				}
			}
		}
		/// <summary>
		/// Draws the title inside a canvas entity named "title"; depth axes rotate it in 3D, others
		/// go through DrawAxisLabel.
		/// </summary>
		protected internal  void DrawTitle(global::System.Int32 x, global::System.Int32 y)
		{
			ParentChart.Canvas.BeginEntity("title");
			{
				global::TeCanvas.TCanvas3D tmpValue;
				TCustomAxisPanel tmpX;
				tmpX = ParentChart;
				tmpValue = tmpX.Canvas;
				tmpValue.AssignFont(FAxisTitle.Font);
				tmpValue.BackMode = global::TeCanvas.TCanvasBackMode.cbmTransparent;
				if (IsDepthAxis)
				{
					tmpValue.TextAlign = DepthAxisAlign();
					tmpValue.RotateLabel3D(x, y, tmpX.Width3D / 2, FAxisTitle.FCaption, FAxisTitle.Angle);
				}
				else
				{
					// Exponent splitting is turned off while the title is drawn so a caption
					// containing "E" is not split as a number, then restored.
					global::System.Boolean tmpExponent = FLabelsExponent;
					FLabelsExponent = false;
					DrawAxisLabel(x, y, FAxisTitle.Angle, FAxisTitle.Caption, FAxisTitle, 0);
					FLabelsExponent = tmpExponent;
				}
			}
			ParentChart.Canvas.EndEntity();
		}
		/// <summary>
		/// Guesses the label style when none is set: none without an active series on this axis,
		/// value when one exists, and text as soon as such a series without Z values, whose labels
		/// run along this axis, has a non-empty label.
		/// </summary>
		protected internal virtual TAxisLabelStyle InternalCalcLabelStyle()
		{
			TChartSeries TmpFm;
			global::System.Int32 SeriesCount;
			global::System.Int32 tmp;
			TAxisLabelStyle tmpResult = TAxisLabelStyle.talNone;
			for (SeriesCount = ParentChart.SeriesCount() - 1, tmp = 0; tmp <= SeriesCount; tmp++)
			{
				TmpFm = ParentChart[tmp];
				if (TmpFm.Active && TmpFm.AssociatedToAxis(this))
				{
					tmpResult = TAxisLabelStyle.talValue;
					if (!TmpFm.HasZValues)
					{
						// Same orientation rule as HasFewPoints: horizontal axes look at series
						// with YMandatory set, vertical ones at series without it.
						if ((Horizontal && TmpFm.YMandatory) || (!Horizontal && !TmpFm.YMandatory))
						{
							if (TmpFm.FLabels.Count > 0)
							{
								for (global::System.Int32 CountT = 0, EndT = TmpFm.FLabels.Count - 1; CountT <= EndT; CountT++)
								{
									if (!string.IsNullOrEmpty(TmpFm.FLabels[CountT]))
									{
										return TAxisLabelStyle.talText;
									}
								};
							}
						}
					}
				}
			}
			return tmpResult;
		}
		protected internal  void InternalSetInverted(global::System.Boolean Value)
		{
			// Sets the flag without notifying the parent chart, unlike SetInverted.
			FInverted = Value;
		}
		protected internal  void InternalSetMaximum([In]global::System.Double @Value)
		{
			ParentChart.SetDoubleProperty(ref FMaximumValue, @Value);
		}
		protected internal  void InternalSetMinimum([In]global::System.Double @Value)
		{
			ParentChart.SetDoubleProperty(ref FMinimumValue, @Value);
		}
		protected internal virtual void SetInverted(global::System.Boolean @Value)
		{
			ParentChart.SetBooleanProperty(ref FInverted, @Value);
		}
		/// <summary>
		/// Room across the axis for labels, doubled when labels alternate between two rows.
		/// </summary>
		protected internal  global::System.Int32 SizeLabels()
		{
			global::System.Int32 tmpResult = InternalCalcSize(FItems.Format.Font, FLabelsAngle, "", FLabelsSize);
			if (LabelsAlternate)
			{
				tmpResult <<= 1;
			}
			return tmpResult;
		}
		/// <summary>
		/// Room for the axis line (width plus one) and outer ticks; minor ticks count only when
		/// longer. Example: width 1 and ticks 4 give 6; minor length 2 leaves 6. Inner ticks point
		/// into the plot and take no room.
		/// </summary>
		protected internal  global::System.Int32 SizeTickAxis()
		{
			global::System.Int32 tmpResult;
			if (FAxis.Visible)
			{
				tmpResult = FAxis.Width + 1;
			}
			else
			{
				tmpResult = 0;
			}
			if (FTicks.Visible)
			{
				tmpResult += FTickLength;
			}
			if (FMinorTicks.Visible)
			{
				tmpResult = Borland.Vcl.Units.Math.Max(tmpResult, FMinorTickLength);
			}
			return tmpResult;
		}
		/// <summary>
		/// Creates the axis as an item of the chart's custom axes collection.
		/// </summary>
		public TChartAxis(TCustomAxisPanel Chart) : this((global::Borland.Vcl.TCollection)Chart.CustomAxes)
		{
			
		}
		public override void Destroy()
		{
			// The flag guards against a second destruction freeing the owned pens, title and items
			// twice.
			if (!Disposed_)
			{
				((global::Borland.Vcl.TGraphicsObject)FMinorTicks).Free();
				((global::Borland.Vcl.TGraphicsObject)FTicks).Free();
				((global::Borland.Vcl.TGraphicsObject)FTicksInner).Free();
				((global::Borland.Vcl.TGraphicsObject)FGrid).Free();
				((global::Borland.Vcl.TGraphicsObject)FMinorGrid).Free();
				((global::Borland.Vcl.TGraphicsObject)FAxis).Free();
				FAxisTitle.Free();
				FItems.Free();
				// Series that used this axis as a custom axis are moved back to the default axes
				// before it disappears.
				ResetSeriesAxes(this);
				ISeriesList.Free();
				FParentChart.FAxes.Remove(this);
				Tick = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Refreshes the automatic limits from the series into the stored values, copies them to
		/// the working range, lets OnCalcMaxLabel reduce the maximum, then recomputes the range.
		/// InternalCalcRange must run before CalcRoundScales because CalcIncrement reads IRange and
		/// IAxisSize.
		/// </summary>
		public  void AdjustMaxMin()
		{
			CalcMinMax(ref FMinimumValue, ref FMaximumValue);
			IMaximum = FMaximumValue;
			IMinimum = FMinimumValue;
			if (OnCalcMaxLabel != null)
			{
				global::System.Boolean tmpCalcMinMax = false;
				global::System.Double tmpMaximum = IMaximum;
				OnCalcMaxLabel(this, -1, ref tmpMaximum, ref tmpCalcMinMax);
				// The hook's returned value is subtracted from IMaximum; a handler that leaves it
				// unchanged would subtract the whole maximum.
				IMaximum -= tmpMaximum;
			}
			InternalCalcRange();
			CalcRoundScales();
		}
		/// <summary>
		/// Turns pixel margins into a wider value range: Rect's near and far coordinates shrink the
		/// span, and the values now at the old ends become the limits. Example: span 0..400, range
		/// 0..100, margins 40 and 40 give limits -12.5 and 112.5.
		/// </summary>
		public  void AdjustMaxMinRect([In]global::Borland.Vcl.TRect Rect)
		{
			MinMaxRangeState TmpFip = default(MinMaxRangeState);
			if (Horizontal)
			{
				CalcRectLimits(ref TmpFip, this, Rect.Left, Rect.Right);
			}
			else
			{
				CalcRectLimits(ref TmpFip, this, Rect.Top, Rect.Bottom);
			}
			// The pixel span is restored from the start and end percents after CalcRectLimits
			// shrank it.
			InternalCalcPositions();
			IMaximum = TmpFip.tmpMax;
			IMinimum = TmpFip.tmpMin;
			// Vertical axes yield the maximum first, so the limits are put back in order.
			if (IMinimum > IMaximum)
			{
				global::System.Double Swap = IMinimum;
				IMinimum = IMaximum;
				IMaximum = Swap;
			}
			InternalCalcRange();
		}
		/// <summary>
		/// Copies settings from another axis; pens, grid and title go through their setters, which
		/// Assign contents, so this axis keeps its own pen objects. FZPosition, FMaster and the
		/// layout positions are not copied.
		/// </summary>
		public override void Assign(global::System.MarshalByRefObject Source)
		{
			if ((object)Source is TChartAxis)
			{
				TChartAxis TmpSelf = (TChartAxis)Source;
				((global::TeCanvas.TChartPen)FAxis).Assign(TmpSelf.FAxis);
				FItems.CopyFrom(TmpSelf.FItems);
				FLabelsAlign = TmpSelf.FLabelsAlign;
				FLabelsAlternate = TmpSelf.FLabelsAlternate;
				FLabelsAngle = TmpSelf.FLabelsAngle;
				FLabelsExponent = TmpSelf.FLabelsExponent;
				FLabelsMultiLine = TmpSelf.FLabelsMultiLine;
				FLabelsSeparation = TmpSelf.FLabelsSeparation;
				FLabelsSize = TmpSelf.FLabelsSize;
				FLabelStyle = TmpSelf.FLabelStyle;
				FLabelsOnAxis = TmpSelf.FLabelsOnAxis;
				Ticks = TmpSelf.FTicks;
				TicksInner = TmpSelf.FTicksInner;
				FTitleSize = TmpSelf.FTitleSize;
				Grid = TmpSelf.FGrid;
				MinorTicks = TmpSelf.FMinorTicks;
				MinorGrid = TmpSelf.FMinorGrid;
				FTickLength = TmpSelf.FTickLength;
				FMinorTickLength = TmpSelf.FMinorTickLength;
				FMinorTickCount = TmpSelf.FMinorTickCount;
				FTickInnerLength = TmpSelf.FTickInnerLength;
				FAxisValuesFormat = TmpSelf.FAxisValuesFormat;
				FDesiredIncrement = TmpSelf.FDesiredIncrement;
				FMaximumValue = TmpSelf.FMaximumValue;
				FMaximumOffset = TmpSelf.FMaximumOffset;
				FMaximumRound = TmpSelf.FMaximumRound;
				FMinimumValue = TmpSelf.FMinimumValue;
				FMinimumOffset = TmpSelf.FMinimumOffset;
				FMinimumRound = TmpSelf.FMinimumRound;
				FAutomatic = TmpSelf.FAutomatic;
				FAutomaticMaximum = TmpSelf.FAutomaticMaximum;
				FAutomaticMinimum = TmpSelf.FAutomaticMinimum;
				Title = TmpSelf.FAxisTitle;
				FDateTimeFormat = TmpSelf.FDateTimeFormat;
				GridCentered = TmpSelf.GridCentered;
				FLogarithmic = TmpSelf.FLogarithmic;
				FLogarithmicBase = TmpSelf.FLogarithmicBase;
				FInverted = TmpSelf.FInverted;
				FExactDateTime = TmpSelf.FExactDateTime;
				FRoundFirstLabel = TmpSelf.FRoundFirstLabel;
				FTickOnLabelsOnly = TmpSelf.FTickOnLabelsOnly;
				IDepthAxis = TmpSelf.IDepthAxis;
				FStartPosition = TmpSelf.FStartPosition;
				FEndPosition = TmpSelf.FEndPosition;
				FPositionPercent = TmpSelf.FPositionPercent;
				FPosUnits = TmpSelf.FPosUnits;
				FVisible = TmpSelf.FVisible;
				FHorizontal = TmpSelf.FHorizontal;
				FOtherSide = TmpSelf.FOtherSide;
			}
			else
			{
				base.Assign(Source);
			}
		}
		/// <summary>
		/// Estimates the largest label the axis can show by measuring samples: first and last label
		/// values, a midpoint halved until it has a fraction, and with a set step the second and
		/// next-to-last labels. CalcXYIncrement turns that size into a step. With LabelsAlternate
		/// the step is halved, or divided by the base on log axes, since alternate rows leave
		/// labels more room.
		/// </summary>
		public  global::System.Double CalcIncrement()
		{
			global::System.Double tmpResult;
			global::System.Int32 tmpDoubleHelper;
			global::System.Double tmpMiddle;
			global::System.Double FirstValue;
			global::System.Double LastValue;
			if (RoundFirstLabel && Increment != 0.0)
			{
				// A quotient beyond the 64-bit integer range is not rounded and the minimum is
				// used as it is.
				if (global::System.Math.Abs(IMinimum / Increment) > 9.223372036854776E+18)
				{
					FirstValue = IMinimum;
				}
				else
				{
					FirstValue = Increment * global::System.Math.Round(IMinimum / Increment);
				}
				LastValue = Increment * global::Borland.Delphi.Units.System.Int(IMaximum / Increment);
			}
			else
			{
				FirstValue = IMinimum;
				LastValue = IMaximum;
			}
			tmpMiddle = (LastValue + FirstValue) * 0.5;
			// Halving until a fraction appears makes the sample include decimals. Example: 0 and
			// 100 give 50, 25, then 12.5. A zero midpoint ends the loop.
			while (global::Borland.Delphi.Units.System.Frac(tmpMiddle) == 0.0)
			{
				if (tmpMiddle == 0.0)
				{
					break;
				}
				tmpMiddle *= 0.5;
			};
			global::System.Int32 tmpInternalCalcSiblingSize = InternalLabelSize(tmpMiddle, Horizontal);
			tmpDoubleHelper = Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(InternalLabelSize(FirstValue, Horizontal), tmpInternalCalcSiblingSize), InternalLabelSize(LastValue, Horizontal));
			if (Increment == 0.0)
			{
				tmpDoubleHelper = Borland.Vcl.Units.Math.Max(tmpDoubleHelper, tmpInternalCalcSiblingSize);
			}
			else
			{
				tmpDoubleHelper = Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(tmpDoubleHelper, InternalLabelSize(FirstValue + Increment, Horizontal)), InternalLabelSize(LastValue - Increment, Horizontal));
			}
			tmpResult = CalcXYIncrement(tmpDoubleHelper);
			// With no user step and a result of 2 or more, the labels will fall on whole numbers,
			// so sizing is redone with step 1 to measure integer labels; the finally block puts
			// the step back to 0.
			if (!LabelsAlternate && Increment == 0.0 && tmpResult >= 2.0)
			{
				Increment = 1.0;
				try
				{
					tmpResult = CalcIncrement();
				}
				finally
				{
					Increment = 0.0;
				}
			}
			if (LabelsAlternate)
			{
				if (Logarithmic)
				{
					tmpResult /= LogarithmicBase;
				}
				else
				{
					tmpResult *= 0.5;
				}
			}
			return tmpResult;
		}
		public  TAxisLabelStyle CalcLabelStyle()
		{
			TAxisLabelStyle tmpResult;
			// Zero means automatic; InternalCalcLabelStyle then inspects the series.
			if (FLabelStyle == 0)
			{
				tmpResult = InternalCalcLabelStyle();
			}
			else
			{
				tmpResult = FLabelStyle;
			}
			return tmpResult;
		}
		/// <summary>
		/// Replaces only the automatic ends with the series extremes from the parent chart; a fixed
		/// end keeps the value passed in.
		/// </summary>
		public  void CalcMinMax([In, Out] ref global::System.Double AMin, [In, Out] ref global::System.Double AMax)
		{
			if (Automatic || AutomaticMaximum)
			{
				AMax = ParentChart.InternalMinMax(this, false, Horizontal);
			}
			if (Automatic || AutomaticMinimum)
			{
				AMin = ParentChart.InternalMinMax(this, true, Horizontal);
			}
		}
		/// <summary>
		/// Pixel-to-value inverse of the mapping functions. Log axes return an exact limit at
		/// either end and interpolate exponentially between. Linear horizontal axes grow from
		/// IMinimum and vertical ones fall from IMaximum. Example: span 0..400, range 0..100, pixel
		/// 100 gives 25 horizontally and 75 vertically. Zero size gives IMinimum on log axes and 0
		/// otherwise.
		/// </summary>
		public  global::System.Double CalcPosPoint(global::System.Int32 Value)
		{
			global::System.Double tmpResult;
			global::System.Double tmp;
			if (FLogarithmic)
			{
				if (Value == IStartPos)
				{
					tmpResult = LogLimitValue(this, IMaximum, IMinimum);
				}
				else if (Value == IEndPos)
				{
					tmpResult = LogLimitValue(this, IMinimum, IMaximum);
				}
				else
				{
					tmp = IRangeLog;
					if (tmp == 0.0 || IAxisSize == 0)
					{
						tmpResult = IMinimum;
					}
					else
					{
						if (FInverted)
						{
							tmp = (IEndPos - Value) * tmp / IAxisSize;
						}
						else
						{
							tmp = (Value - IStartPos) * tmp / IAxisSize;
						}
						if (Horizontal)
						{
							tmpResult = global::Borland.Delphi.Units.System.Exp(ILogMin + tmp);
						}
						else
						{
							tmpResult = global::Borland.Delphi.Units.System.Exp(ILogMax - tmp);
						}
					}
				}
			}
			else if (IAxisSize > 0)
			{
				if (FInverted)
				{
					tmp = IEndPos - Value;
				}
				else
				{
					tmp = Value - IStartPos;
				}
				tmp = tmp * IRange / (double)IAxisSize;
				if (Horizontal)
				{
					tmpResult = IMinimum + tmp;
				}
				else
				{
					tmpResult = IMaximum - tmp;
				}
			}
			else
			{
				tmpResult = 0.0;
			}
			return tmpResult;
		}
		/// <summary>
		/// Length in pixels of a value span: 0 for non-positive spans or a zero range; log axes
		/// scale Ln of the value.
		/// </summary>
		public  global::System.Int32 CalcSizeValue([In]global::System.Double @Value)
		{
			global::System.Int32 tmpResult = 0;
			if (@Value > 0.0)
			{
				if (FLogarithmic)
				{
					if (IRangeLog != 0.0)
					{
						tmpResult = (global::System.Int32)global::System.Math.Round(global::Borland.Delphi.Units.System.Ln(@Value) * IAxisLogSizeRange);
					}
				}
				else if (IRange != 0.0)
				{
					tmpResult = (global::System.Int32)global::System.Math.Round(@Value * IAxisSizeRange);
				}
			}
			return tmpResult;
		}
		/// <summary>
		/// Works out how many labels fit and asks for the matching step. Example: axis 500 pixels,
		/// label 40, separation 10 percent gives 44 pixels, so Round(500/44) is 11 labels. Without
		/// a label size or axis length it asks for one label.
		/// </summary>
		public  global::System.Double CalcXYIncrement(global::System.Int32 MaxLabelSize)
		{
			global::System.Int32 tmpMaxLabelSize;
			global::System.Double tmpResult;
			if ((double)MaxLabelSize > 0.0 && IAxisSize > 0)
			{
				if (FLabelsSeparation > 0)
				{
					MaxLabelSize += (global::System.Int32)global::System.Math.Round(0.01 * FLabelsSeparation * MaxLabelSize);
				}
				tmpMaxLabelSize = (global::System.Int32)global::System.Math.Round(1.0 * IAxisSize / MaxLabelSize);
			}
			else
			{
				tmpMaxLabelSize = 1;
			}
			tmpResult = CalcLabelsIncrement(tmpMaxLabelSize);
			return tmpResult;
		}
		public  void CustomDraw(global::System.Int32 APosLabels, global::System.Int32 APosTitle, global::System.Int32 APosAxis, global::System.Boolean GridVisible)
		{
			// Recomputes the pixel span from the position percents, then draws at the caller's
			// cross-axis positions.
			InternalCalcPositions();
			CustomDrawStartEnd(APosLabels, APosTitle, APosAxis, GridVisible, IStartPos, IEndPos);
		}
		public  void CustomDrawMinMax(global::System.Int32 APosLabels, global::System.Int32 APosTitle, global::System.Int32 APosAxis, global::System.Boolean GridVisible, [In]global::System.Double AMinimum, [In]global::System.Double AMaximum, [In]global::System.Double AIncrement)
		{
			CustomDrawMinMaxStartEnd(APosLabels, APosTitle, APosAxis, GridVisible, AMinimum, AMaximum, AIncrement, IStartPos, IEndPos);
		}
		/// <summary>
		/// Draws with temporary limits, step and Automatic off; the finally block restores the
		/// stored settings and resets the working range even when drawing throws. Afterwards the
		/// working range equals the stored limits, without the rounding AdjustMaxMin applies.
		/// </summary>
		public  void CustomDrawMinMaxStartEnd(global::System.Int32 APosLabels, global::System.Int32 APosTitle, global::System.Int32 APosAxis, global::System.Boolean GridVisible, [In]global::System.Double AMinimum, [In]global::System.Double AMaximum, [In]global::System.Double AIncrement, global::System.Int32 AStartPos, global::System.Int32 AEndPos)
		{
			global::System.Double SaveMinimum = FMinimumValue;
			global::System.Double SaveMaximum = FMaximumValue;
			global::System.Double SaveIncrement = FDesiredIncrement;
			global::System.Boolean SaveAutomatic = FAutomatic;
			try
			{
				FAutomatic = false;
				FMinimumValue = AMinimum;
				FMaximumValue = AMaximum;
				FDesiredIncrement = AIncrement;
				ResetInternalRange(this);
				CustomDrawStartEnd(APosLabels, APosTitle, APosAxis, GridVisible, AStartPos, AEndPos);
			}
			finally
			{
				FMinimumValue = SaveMinimum;
				FMaximumValue = SaveMaximum;
				FDesiredIncrement = SaveIncrement;
				FAutomatic = SaveAutomatic;
				ResetInternalRange(this);
			}
		}
		/// <summary>
		/// Draws at caller-given positions and span. Grid visibility is forced to GridVisible with
		/// the grid's OnChange detached, so the temporary toggle raises no change notifications;
		/// Draw(false) keeps the given axis position.
		/// </summary>
		public  void CustomDrawStartEnd(global::System.Int32 APosLabels, global::System.Int32 APosTitle, global::System.Int32 APosAxis, global::System.Boolean GridVisible, global::System.Int32 AStartPos, global::System.Int32 AEndPos)
		{
			FPosLabels = APosLabels;
			FPosTitle = APosTitle;
			FPosAxis = APosAxis;
			IStartPos = AStartPos;
			IEndPos = AEndPos;
			RecalcSizeCenter();
			global::System.Boolean tmpGridVisible = FGrid.Visible;
			global::Borland.Vcl.TNotifyEvent tmpGrid = ((global::Borland.Vcl.TGraphicsObject)FGrid).OnChange;
			((global::Borland.Vcl.TGraphicsObject)FGrid).OnChange = null;
			FGrid.Visible = GridVisible;
			Draw(false);
			FGrid.Visible = tmpGridVisible;
			((global::Borland.Vcl.TGraphicsObject)FGrid).OnChange = tmpGrid;
		}
		/// <summary>
		/// False when the parent does not show this axis. In 3D the click rectangle is projected at
		/// depth Width3D for other-side axes and 0 otherwise; edges count as inside.
		/// </summary>
		public  global::System.Boolean Clicked(global::System.Int32 x, global::System.Int32 y)
		{
			global::System.Boolean tmpResult;
			global::System.Int32 tmpCalcSiblingSize;
			global::Borland.Vcl.TRect tmpDoublePoint;
			tmpResult = ParentChart.IsAxisVisible(this);
			if (tmpResult)
			{
				if (ParentChart.View3D)
				{
					if (OtherSide)
					{
						tmpCalcSiblingSize = ParentChart.Width3D;
					}
					else
					{
						tmpCalcSiblingSize = 0;
					}
					tmpDoublePoint = ParentChart.Canvas.CalcRect3D(AxisRect(), tmpCalcSiblingSize);
				}
				else
				{
					tmpDoublePoint = AxisRect();
				}
				global::Borland.Vcl.TRect tmpInternalCalcSiblingSize = tmpDoublePoint;
				global::System.Boolean tmpChange;
				if (x < tmpInternalCalcSiblingSize.Left || y < tmpInternalCalcSiblingSize.Top || x > tmpInternalCalcSiblingSize.Right || y > tmpInternalCalcSiblingSize.Bottom)
				{
					tmpChange = false;
				}
				else
				{
					tmpChange = true;
				}
				tmpResult = tmpChange;
			}
			return tmpResult;
		}
		/// <summary>
		/// Draws title, labels, line, ticks and grids inside a canvas entity named "axis". Tick is
		/// emptied first, so all tick positions come from this call. Automatic items are rebuilt
		/// from the label style; otherwise user items are drawn. The line, ticks and grids are
		/// drawn last from the collected Tick array.
		/// </summary>
		public  void Draw(global::System.Boolean CalcPosAxis)
		{
			AxisIncrementState TmpFip = default(AxisIncrementState);
			ParentChart.Canvas.BeginEntity("axis");
			// Alternating labels start on the normal row for horizontal axes and on the shifted
			// row for vertical ones.
			TmpFip.tmpAlternate = Horizontal;
			TCustomAxisPanel TmpSelf = ParentChart;
			IAxisDateTime = IsDateTime();
			if (CalcPosAxis)
			{
				FPosAxis = ApplyPosition(GetRectangleEdge(TmpSelf.ChartRect), TmpSelf.ChartRect);
			}
			DrawAxisTitle(this);
			TmpFip.tmpNumTicks = 0;
			Tick = null;
			if (Items.Automatic)
			{
				Items.Clear();
				TmpFip.tmpLabelStyle = CalcLabelStyle();
				if (TmpFip.tmpLabelStyle != TAxisLabelStyle.talNone)
				{
					TmpSelf.Canvas.AssignFont(FItems.Format.Font);
					TmpFip.IIncrement = CalcIncrement();
					// For exact date-time axes the step search starts at the desired increment's
					// calendar step and moves up until it covers the computed increment, stopping
					// at one year.
					if (IAxisDateTime && FExactDateTime && FDesiredIncrement != 0.0)
					{
						TmpFip.tmpWhichDateTime = global::TeeProcs.Units.TeeProcs.FindDateTimeStep(FDesiredIncrement);
						if (TmpFip.tmpWhichDateTime != TDateTimeStep.dtNone)
						{
							while (TmpFip.IIncrement > global::TeeProcs.Units.TeeProcs.DateTimeStep[(global::System.Int32)TmpFip.tmpWhichDateTime] && TmpFip.tmpWhichDateTime != TDateTimeStep.dtOneYear)
							{
								TmpFip.tmpWhichDateTime++;
							}
						}
					}
					else
					{
						TmpFip.tmpWhichDateTime = TDateTimeStep.dtNone;
					}
					// Labels are drawn when the step is positive or a calendar step from half a
					// month up to a year applies, and only for a non-reversed range.
					if (TmpFip.IIncrement > 0.0 || (TmpFip.tmpWhichDateTime >= TDateTimeStep.dtHalfMonth && TmpFip.tmpWhichDateTime <= TDateTimeStep.dtOneYear))
					{
						if (IMaximum >= IMinimum)
						{
							switch (TmpFip.tmpLabelStyle)
							{
								case TAxisLabelStyle.talValue:
									{
										// A next-label handler on the chart takes over value
										// labels entirely.
										if (TmpSelf.FOnGetNextAxisLabel != null)
										{
											DrawCustomLabels(this, ref TmpFip);
										}
										else
										{
											DrawValueLabels(ref TmpFip, this);
										}
										break;
									}
								case TAxisLabelStyle.talMark:
									{
										DrawSeriesLabels(ref TmpFip, this);
										break;
									}
								case TAxisLabelStyle.talText:
									{
										if (IsDepthAxis)
										{
											DrawDepthLabels(ref TmpFip, this);
										}
										else
										{
											DrawSeriesLabels(ref TmpFip, this);
										}
										break;
									}
							}
						}
					}
				}
			}
			else
			{
				// User items skip increment search and style detection.
				DrawItemLabels(ref TmpFip, this);
			}
			DrawAxisLineAndTicks(ref TmpFip, this);
			ParentChart.Canvas.EndEntity();
		}
		/// <summary>
		/// The first active series with a value list for this axis decides; with none the axis is
		/// not a date-time axis.
		/// </summary>
		public  global::System.Boolean IsDateTime()
		{
			TChartSeries TmpFm;
			global::System.Int32 SeriesCount;
			global::System.Int32 Sample;
			TCustomAxisPanel TmpSelf = ParentChart;
			for (SeriesCount = TmpSelf.SeriesCount() - 1, Sample = 0; Sample <= SeriesCount; Sample++)
			{
				TmpFm = TmpSelf[Sample];
				if (TmpFm.Active)
				{
					TChartValueList tmpChange = TmpFm.ValueListOfAxis(this);
					if (tmpChange != null)
					{
						return tmpChange.DateTime;
					}
				}
			}
			return false;
		}
		public  global::System.Int32 LabelWidth([In]global::System.Double @Value)
		{
			global::System.Int32 tmpResult = InternalLabelSize(@Value, true);
			return tmpResult;
		}
		public  global::System.Int32 LabelHeight([In]global::System.Double @Value)
		{
			global::System.Int32 tmpResult = InternalLabelSize(@Value, false);
			return tmpResult;
		}
		/// <summary>
		/// Formats a value: date-times with DateTimeFormat, or a default chosen from IRange when it
		/// is empty, numbers with AxisValuesFormat. The chart's label handler may rewrite the text,
		/// getting a null series and index -1, and multi-line labels get spaces turned into line
		/// separators.
		/// </summary>
		public virtual global::System.String LabelValue([In]global::System.Double @Value)
		{
			global::System.String tmpResult = default(global::System.String);
			if (IAxisDateTime)
			{
				global::System.String tmpFormatStr;
				if (string.IsNullOrEmpty(FDateTimeFormat))
				{
					tmpFormatStr = global::TeeProcs.Units.TeeProcs.DateTimeDefaultFormat(IRange);
				}
				else
				{
					tmpFormatStr = FDateTimeFormat;
				}
				global::Borland.Vcl.Units.SysUtils.DateTimeToString(ref tmpResult, tmpFormatStr, (global::Borland.Delphi.TDateTime)@Value);
			}
			else
			{
				tmpResult = global::Borland.Vcl.Units.SysUtils.FormatFloat(FAxisValuesFormat, @Value);
			}
			if (ParentChart.FOnGetAxisLabel != null)
			{
				ParentChart.FOnGetAxisLabel(this, null, -1, ref tmpResult);
			}
			if (FLabelsMultiLine)
			{
				tmpResult = global::TeeProcs.Units.TeeProcs.ReplaceChar(tmpResult, ' ', TeEngine.Units.TeEngine.TeeLineSeparator);
			}
			return tmpResult;
		}
		/// <summary>
		/// Widest label for the current style, or for user items the widest item text measured in
		/// each item's own font; unknown styles give 0.
		/// </summary>
		public  global::System.Int32 MaxLabelsWidth()
		{
			global::System.Int32 SeriesCount;
			global::System.Int32 tmpInternalCalcSiblingSize;
			global::System.Int32 tmp;
			if (Items.Automatic)
			{
				switch (CalcLabelStyle())
				{
					case TAxisLabelStyle.talValue:
						{
							tmpInternalCalcSiblingSize = MaxValueLabelsWidth(this);
							break;
						}
					case TAxisLabelStyle.talMark:
						{
							tmpInternalCalcSiblingSize = ParentChart.MaxMarkWidth();
							break;
						}
					case TAxisLabelStyle.talText:
						{
							// With a label handler each text label must pass through it, so a
							// slower per-label measurement is used.
							if (ParentChart != null && ParentChart.FOnGetAxisLabel != null)
							{
								tmpInternalCalcSiblingSize = MaxTextLabelsWidth(this);
							}
							else
							{
								tmpInternalCalcSiblingSize = ParentChart.MaxTextWidth();
							}
							break;
						}
					default:
						{
							tmpInternalCalcSiblingSize = 0;
							break;
						}
				}
			}
			else
			{
				tmpInternalCalcSiblingSize = 0;
				for (SeriesCount = Items.Count - 1, tmp = 0; tmp <= SeriesCount; tmp++)
				{
					ParentChart.Canvas.AssignFont(Items[tmp].Font);
					global::System.Int32 CalcYSize;
					tmpInternalCalcSiblingSize = Borland.Vcl.Units.Math.Max(tmpInternalCalcSiblingSize, ParentChart.MultiLineTextWidth(Items[tmp].Text, out CalcYSize));
				}
			}
			return tmpInternalCalcSiblingSize;
		}
		/// <summary>
		/// Shifts both limits by Offset and turns off all automatic flags. With CheckLimits it
		/// scrolls only toward data that lies beyond the current limits: forward when the data
		/// maximum exceeds the stored maximum, backward when the data minimum is below the stored
		/// minimum. Example: limits 0..10, data up to 15, Offset 5 gives 5..15.
		/// </summary>
		public  void Scroll([In]global::System.Double Offset, global::System.Boolean CheckLimits = false)
		{
			if (!CheckLimits || (Offset > 0.0 && FMaximumValue < ParentChart.InternalMinMax(this, false, Horizontal)) || (Offset < 0.0 && FMinimumValue > ParentChart.InternalMinMax(this, true, Horizontal)))
			{
				FAutomatic = false;
				FAutomaticMaximum = false;
				FMaximumValue += Offset;
				FAutomaticMinimum = false;
				FMinimumValue += Offset;
				((global::TeeProcs.TCustomTeePanel)ParentChart).Invalidate();
			}
		}
		/// <summary>
		/// Fixes both limits, swapping them when reversed, and enforces a span of at least
		/// MinAxisRange by raising the maximum; the custom axes collection then resets scales for
		/// this axis.
		/// </summary>
		public  void SetMinMax(global::System.Double AMin, global::System.Double AMax)
		{
			FAutomatic = false;
			FAutomaticMinimum = false;
			FAutomaticMaximum = false;
			if (AMin > AMax)
			{
				global::System.Double tmp = AMin;
				AMin = AMax;
				AMax = tmp;
			}
			InternalSetMinimum(AMin);
			InternalSetMaximum(AMax);
			if (FMaximumValue - FMinimumValue < TeEngine.Units.TeEngine.MinAxisRange)
			{
				InternalSetMaximum(FMinimumValue + TeEngine.Units.TeEngine.MinAxisRange);
			}
			ParentChart.CustomAxes.ResetScales(this);
		}
		/// <summary>
		/// True for the depth axis, which uses depth mapping, depth labels and depth positions
		/// throughout.
		/// </summary>
		[Browsable(false)]
		public  global::System.Boolean IsDepthAxis
		{
			get
			{
				global::System.Boolean tmpResult = IDepthAxis;
				return tmpResult;
			}
		}
		[Browsable(false)]
		public  TAxisItems Items
		{
			get
			{
				TAxisItems tmpResult = FItems;
				return tmpResult;
			}
		}
		[Browsable(false)]
		public  TChartAxis MasterAxis
		{
			get
			{
				TChartAxis tmpResult = FMaster;
				return tmpResult;
			}
			set
			{
				FMaster = value;
			}
		}
		[Browsable(false)]
		public  global::System.Int32 PosAxis
		{
			get
			{
				global::System.Int32 tmpResult = FPosAxis;
				return tmpResult;
			}
		}
		[Browsable(false)]
		public  global::System.Int32 PosLabels
		{
			get
			{
				global::System.Int32 tmpResult = FPosLabels;
				return tmpResult;
			}
		}
		[Browsable(false)]
		public  global::System.Int32 PosTitle
		{
			get
			{
				global::System.Int32 tmpResult = FPosTitle;
				return tmpResult;
			}
		}
		/// <summary>
		/// The owning chart; every setter, measurement and drawing call goes through it.
		/// </summary>
		[Browsable(false)]
		public  TCustomAxisPanel ParentChart
		{
			get
			{
				TCustomAxisPanel tmpResult = FParentChart;
				return tmpResult;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public  global::System.Boolean Automatic
		{
			get
			{
				global::System.Boolean tmpResult = FAutomatic;
				return tmpResult;
			}
			set
			{
				SetAutomatic(value);
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean AutomaticMaximum
		{
			get
			{
				global::System.Boolean tmpResult = FAutomaticMaximum;
				return tmpResult;
			}
			set
			{
				SetAutomaticMaximum(value);
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean AutomaticMinimum
		{
			get
			{
				global::System.Boolean tmpResult = FAutomaticMinimum;
				return tmpResult;
			}
			set
			{
				SetAutomaticMinimum(value);
			}
		}
		[Browsable(true)]
		public  TChartAxisPen Axis
		{
			get
			{
				TChartAxisPen tmpResult = FAxis;
				return tmpResult;
			}
			set
			{
				SetAxis(value);
			}
		}
		public  global::System.String AxisValuesFormat
		{
			[SpecialName]
			get
			{
				global::System.String tmpResult = FAxisValuesFormat;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetValuesFormat(value);
			}
		}
		public  global::System.Boolean stored_AxisValuesFormat()
		{
			global::System.Boolean tmpResult = IsAxisValuesFormatStored();
			return tmpResult;
		}
		[Browsable(true)]
		public  global::System.String DateTimeFormat
		{
			get
			{
				global::System.String tmpResult = FDateTimeFormat;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetDateTimeFormat(value);
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean ExactDateTime
		{
			get
			{
				global::System.Boolean tmpResult = FExactDateTime;
				return tmpResult;
			}
			set
			{
				SetExactDateTime(value);
			}
		}
		[Browsable(true)]
		public  TAxisGridPen Grid
		{
			get
			{
				TAxisGridPen tmpResult = FGrid;
				return tmpResult;
			}
			set
			{
				SetGrid(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  global::System.Boolean GridCentered
		{
			get
			{
				global::System.Boolean tmpResult = GetGridCentered();
				return tmpResult;
			}
			set
			{
				SetGridCentered(value);
			}
		}
		/// <summary>
		/// Desired step between labels; 0 means computed automatically.
		/// </summary>
		[Browsable(true)]
		public  global::System.Double Increment
		{
			get
			{
				global::System.Double tmpResult = FDesiredIncrement;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetDesiredIncrement(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public  global::System.Boolean Inverted
		{
			get
			{
				global::System.Boolean tmpResult = FInverted;
				return tmpResult;
			}
			set
			{
				SetInverted(value);
			}
		}
		public  global::System.Boolean Horizontal
		{
			[SpecialName]
			get
			{
				global::System.Boolean tmpResult = FHorizontal;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetHorizontal(value);
			}
		}
		public  global::System.Boolean stored_Horizontal()
		{
			global::System.Boolean tmpResult = IsCustom();
			return tmpResult;
		}
		public  global::System.Boolean OtherSide
		{
			[SpecialName]
			get
			{
				global::System.Boolean tmpResult = FOtherSide;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetOtherSide(value);
			}
		}
		public  global::System.Boolean stored_OtherSide()
		{
			global::System.Boolean tmpResult = IsCustom();
			return tmpResult;
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean Labels
		{
			get
			{
				global::System.Boolean tmpResult = GetLabels();
				return tmpResult;
			}
			set
			{
				SetLabels(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  TAxisLabelAlign LabelsAlign
		{
			get
			{
				TAxisLabelAlign tmpResult = FLabelsAlign;
				return tmpResult;
			}
			set
			{
				SetLabelsAlign(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  global::System.Boolean LabelsAlternate
		{
			get
			{
				global::System.Boolean tmpResult = FLabelsAlternate;
				return tmpResult;
			}
			set
			{
				SetLabelsAlternate(value);
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public  global::System.Int32 LabelsAngle
		{
			get
			{
				global::System.Int32 tmpResult = FLabelsAngle;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetLabelsAngle(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public  global::System.Boolean LabelsExponent
		{
			get
			{
				global::System.Boolean tmpResult = FLabelsExponent;
				return tmpResult;
			}
			set
			{
				SetLabelsExponent(value);
			}
		}
		[Browsable(true)]
		public  global::TeCanvas.TTeeFont LabelsFont
		{
			get
			{
				global::TeCanvas.TTeeFont tmpResult = GetLabelsFont();
				return tmpResult;
			}
			set
			{
				SetLabelsFont(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  global::System.Boolean LabelsMultiLine
		{
			get
			{
				global::System.Boolean tmpResult = FLabelsMultiLine;
				return tmpResult;
			}
			set
			{
				SetLabelsMultiLine(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public  global::System.Boolean LabelsOnAxis
		{
			get
			{
				global::System.Boolean tmpResult = FLabelsOnAxis;
				return tmpResult;
			}
			set
			{
				SetLabelsOnAxis(value);
			}
		}
		[DefaultValue(10)]
		[Browsable(true)]
		public  global::System.Int32 LabelsSeparation
		{
			get
			{
				global::System.Int32 tmpResult = FLabelsSeparation;
				return tmpResult;
			}
			set
			{
				SetLabelsSeparation(value);
			}
		}
		[DefaultValue(0)]
		[Browsable(true)]
		public  global::System.Int32 LabelsSize
		{
			get
			{
				global::System.Int32 tmpResult = FLabelsSize;
				return tmpResult;
			}
			set
			{
				SetLabelsSize(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public  TAxisLabelStyle LabelStyle
		{
			get
			{
				TAxisLabelStyle tmpResult = FLabelStyle;
				return tmpResult;
			}
			set
			{
				SetLabelStyle(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public  global::System.Boolean Logarithmic
		{
			get
			{
				global::System.Boolean tmpResult = FLogarithmic;
				return tmpResult;
			}
			set
			{
				SetLogarithmic(value);
			}
		}
		public  global::System.Double LogarithmicBase
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FLogarithmicBase;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetLogarithmicBase(value);
			}
		}
		public  global::System.Boolean stored_LogarithmicBase()
		{
			global::System.Boolean tmpResult = IsLogBaseStored();
			return tmpResult;
		}
		public  global::System.Double Maximum
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FMaximumValue;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetMaximum(value);
			}
		}
		public  global::System.Boolean stored_Maximum()
		{
			global::System.Boolean tmpResult = IsMaxStored();
			return tmpResult;
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public  global::System.Int32 MaximumOffset
		{
			get
			{
				global::System.Int32 tmpResult = FMaximumOffset;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetMaximumOffset(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  global::System.Boolean MaximumRound
		{
			get
			{
				global::System.Boolean tmpResult = FMaximumRound;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetMaximumRound(value);
			}
		}
		public  global::System.Double Minimum
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FMinimumValue;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetMinimum(value);
			}
		}
		public  global::System.Boolean stored_Minimum()
		{
			global::System.Boolean tmpResult = IsMinStored();
			return tmpResult;
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public  global::System.Int32 MinimumOffset
		{
			get
			{
				global::System.Int32 tmpResult = FMinimumOffset;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetMinimumOffset(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public  global::System.Boolean MinimumRound
		{
			get
			{
				global::System.Boolean tmpResult = FMinimumRound;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetMinimumRound(value);
			}
		}
		[Browsable(true)]
		public  TChartHiddenPen MinorGrid
		{
			get
			{
				TChartHiddenPen tmpResult = FMinorGrid;
				return tmpResult;
			}
			set
			{
				SetMinorGrid(value);
			}
		}
		[DefaultValue(3)]
		[Browsable(true)]
		public  global::System.Int32 MinorTickCount
		{
			get
			{
				global::System.Int32 tmpResult = FMinorTickCount;
				return tmpResult;
			}
			set
			{
				SetMinorTickCount(value);
			}
		}
		[DefaultValue(2)]
		[Browsable(true)]
		public  global::System.Int32 MinorTickLength
		{
			get
			{
				global::System.Int32 tmpResult = FMinorTickLength;
				return tmpResult;
			}
			set
			{
				SetMinorTickLength(value);
			}
		}
		[Browsable(true)]
		public  TDarkGrayPen MinorTicks
		{
			get
			{
				TDarkGrayPen tmpResult = FMinorTicks;
				return tmpResult;
			}
			set
			{
				SetMinorTicks(value);
			}
		}
		public  global::System.Double StartPosition
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FStartPosition;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetStartPosition(value);
			}
		}
		public  global::System.Boolean stored_StartPosition()
		{
			global::System.Boolean tmpResult = IsStartStored();
			return tmpResult;
		}
		public  global::System.Double EndPosition
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FEndPosition;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetEndPosition(value);
			}
		}
		public  global::System.Boolean stored_EndPosition()
		{
			global::System.Boolean tmpResult = IsEndStored();
			return tmpResult;
		}
		public  global::System.Double PositionPercent
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FPositionPercent;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetPositionPercent(value);
			}
		}
		public  global::System.Boolean stored_PositionPercent()
		{
			global::System.Boolean tmpResult = IsPosStored();
			return tmpResult;
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public  TTeeUnits PositionUnits
		{
			get
			{
				TTeeUnits tmpResult = FPosUnits;
				return tmpResult;
			}
			[param: In]
			set
			{
				SetPosUnits(value);
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public  global::System.Boolean RoundFirstLabel
		{
			get
			{
				global::System.Boolean tmpResult = FRoundFirstLabel;
				return tmpResult;
			}
			set
			{
				SetRoundFirstLabel(value);
			}
		}
		[DefaultValue(0)]
		[Browsable(true)]
		public  global::System.Int32 TickInnerLength
		{
			get
			{
				global::System.Int32 tmpResult = FTickInnerLength;
				return tmpResult;
			}
			set
			{
				SetTickInnerLength(value);
			}
		}
		[DefaultValue(4)]
		[Browsable(true)]
		public  global::System.Int32 TickLength
		{
			get
			{
				global::System.Int32 tmpResult = FTickLength;
				return tmpResult;
			}
			set
			{
				SetTickLength(value);
			}
		}
		[Browsable(true)]
		public  TDarkGrayPen Ticks
		{
			get
			{
				TDarkGrayPen tmpResult = FTicks;
				return tmpResult;
			}
			set
			{
				SetTicks(value);
			}
		}
		[Browsable(true)]
		public  TDarkGrayPen TicksInner
		{
			get
			{
				TDarkGrayPen tmpResult = FTicksInner;
				return tmpResult;
			}
			set
			{
				SetTicksInner(value);
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean TickOnLabelsOnly
		{
			get
			{
				global::System.Boolean tmpResult = FTickOnLabelsOnly;
				return tmpResult;
			}
			set
			{
				SetTickOnLabelsOnly(value);
			}
		}
		[Browsable(true)]
		public  TChartAxisTitle Title
		{
			get
			{
				TChartAxisTitle tmpResult = FAxisTitle;
				return tmpResult;
			}
			set
			{
				SetAxisTitle(value);
			}
		}
		[DefaultValue(0)]
		[Browsable(true)]
		public  global::System.Int32 TitleSize
		{
			get
			{
				global::System.Int32 tmpResult = FTitleSize;
				return tmpResult;
			}
			set
			{
				SetTitleSize(value);
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public  global::System.Boolean Visible
		{
			get
			{
				global::System.Boolean tmpResult = FVisible;
				return tmpResult;
			}
			set
			{
				SetVisible(value);
			}
		}
		public  global::System.Double ZPosition
		{
			[SpecialName]
			get
			{
				global::System.Double tmpResult = FZPosition;
				return tmpResult;
			}
			[SpecialName]
			set
			{
				SetZPosition(value);
			}
		}
		public  global::System.Boolean stored_ZPosition()
		{
			global::System.Boolean tmpResult = IsZStored();
			return tmpResult;
		}
		/// <summary>
		/// Getter and setter of the label-draw handler are synchronized on the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public  TAxisDrawLabelEvent get_OnDrawLabel()
		{
			TAxisDrawLabelEvent tmpResult = FOnDrawLabel;
			return tmpResult;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public  void set_OnDrawLabel(TAxisDrawLabelEvent Value)
		{
			FOnDrawLabel = Value;
		}
		/// <summary>
		/// Holds a single handler: adding replaces the current one, and removing clears it only
		/// when it is the handler being removed.
		/// </summary>
		public event TAxisDrawLabelEvent OnDrawLabel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDrawLabel(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnDrawLabel == value)
				{
					set_OnDrawLabel(null);
				}
			}
		}
		/// <summary>
		/// Runs the TeEngine unit's class constructor first, so its shared values are set before
		/// any axis code reads them.
		/// </summary>
		static TChartAxis()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}
		/// <summary>
		/// Moves every series whose custom horizontal or vertical axis is this one back to the
		/// bottom or left axis.
		/// </summary>
		private static  void ResetSeriesAxes([In]TChartAxis Self)
		{
			TChartSeries Series;
			global::System.Int32 SeriesCount;
			global::System.Int32 tmp;
			TCustomAxisPanel tmpParentDestroying = Self.FParentChart;
			for (SeriesCount = tmpParentDestroying.SeriesCount() - 1, tmp = 0; tmp <= SeriesCount; tmp++)
			{
				Series = tmpParentDestroying[tmp];
				if (object.Equals(Series.CustomHorizAxis, Self))
				{
					Series.CustomHorizAxis = null;
					Series.HorizAxis = THorizAxis.aBottomAxis;
				}
				if (object.Equals(Series.CustomVertAxis, Self))
				{
					Series.CustomVertAxis = null;
					Series.VertAxis = TVertAxis.aLeftAxis;
				}
			};
		}
		/// <summary>
		/// Chooses which limit lies at a pixel end: A for inverted horizontal or normal vertical
		/// axes, B otherwise. CalcPosPoint passes maximum then minimum for the start, so a normal
		/// vertical axis has its maximum at the top.
		/// </summary>
		private static  global::System.Double LogLimitValue([In]TChartAxis Self, [In]global::System.Double A, [In]global::System.Double B)
		{
			global::System.Double tmpResult;
			if ((Self.Horizontal && Self.FInverted) || (!Self.Horizontal && !Self.FInverted))
			{
				tmpResult = A;
			}
			else
			{
				tmpResult = B;
			}
			return tmpResult;
		}
		/// <summary>
		/// Numeric step search. With no user step it starts at range divided by MaxNumLabels+1,
		/// snapped to a power of the base on log axes, and at least 1 when the range is 1.1 or more
		/// and a series has at most that many points. With separation on, it grows the step until
		/// the label count fits, the step exceeds the range or becomes infinite.
		/// </summary>
		private static  void CalcNumericIncrement([In]ref LabelCountState State, [In]TChartAxis Self)
		{
			global::System.Boolean tmpInfinite;
			global::System.Double LDivider;
			// Starts above MaxNumLabels so that a quotient too large to convert keeps the loop
			// going.
			global::System.Int32 labelsInRange = State.MaxNumLabels + 1;
			if (Self.FDesiredIncrement <= 0.0)
			{
				if (Self.IRange == 0.0)
				{
					State.Result = 1.0;
				}
				else
				{
					State.Result = global::System.Math.Abs(Self.IRange) / (State.MaxNumLabels + 1);
					if (Self.Logarithmic)
					{
						State.Result = Self.RoundLogPower(State.Result);
					}
					if (Self.IRange >= 1.1 && HasFewPoints(Self, State.MaxNumLabels))
					{
						State.Result = Borland.Vcl.Units.Math.Max(1.0, State.Result);
					}
				}
			}
			else
			{
				State.Result = Self.FDesiredIncrement;
			}
			tmpInfinite = false;
			if (Self.LabelsSeparation > 0)
			{
				do
				{
					LDivider = Self.IRange / State.Result;
					// The quotient is converted to Int32 only when it fits; otherwise the step
					// just grows.
					if (global::System.Math.Abs(LDivider) < 2147483647.0)
					{
						labelsInRange = (global::System.Int32)global::System.Math.Round(LDivider);
						if (labelsInRange > State.MaxNumLabels)
						{
							if (Self.Logarithmic)
							{
								State.Result = State.Result * Self.LogarithmicBase;
							}
							else
							{
								State.Result = TeEngine.Units.TeEngine.TeeNextStep(State.Result);
							}
						}
					}
					else if (Self.Logarithmic)
					{
						State.Result = State.Result * Self.LogarithmicBase;
					}
					else
					{
						State.Result = TeEngine.Units.TeEngine.TeeNextStep(State.Result);
					}
					tmpInfinite = Borland.Vcl.Units.Math.IsInfinite(State.Result);
				}
				while (labelsInRange > State.MaxNumLabels && (!(State.Result > Self.IRange) && !tmpInfinite));
			}
			// An infinite step falls back to the whole range; otherwise the step is kept at or
			// above MinAxisIncrement.
			if (tmpInfinite)
			{
				State.Result = Self.IRange;
			}
			else
			{
				State.Result = Borland.Vcl.Units.Math.Max(State.Result, TeEngine.Units.TeEngine.MinAxisIncrement);
			}
		}
		/// <summary>
		/// True when an active series bound to this axis, whose values run along it, has at most
		/// Num points; stops at the first such series.
		/// </summary>
		private static  global::System.Boolean HasFewPoints([In]TChartAxis Self, global::System.Int32 Num)
		{
			TChartSeries TmpFm;
			global::System.Int32 SeriesCount;
			global::System.Int32 Sample;
			global::System.Boolean tmpAssociatedToAxis = false;
			for (SeriesCount = Self.ParentChart.SeriesCount() - 1, Sample = 0; Sample <= SeriesCount; Sample++)
			{
				TmpFm = Self.ParentChart[Sample];
				if (TmpFm.Active)
				{
					if ((TmpFm.YMandatory && Self.Horizontal) || (!TmpFm.YMandatory && !Self.Horizontal))
					{
						if (TmpFm.AssociatedToAxis(Self))
						{
							tmpAssociatedToAxis = TmpFm.Count() <= Num;
							if (tmpAssociatedToAxis)
							{
								break;
							}
						}
					}
				}
			}
			return tmpAssociatedToAxis;
		}
		/// <summary>
		/// Shrinks the pixel span by the two margins and reads the values now lying at the old
		/// ends. IAxisSize is updated but IRange is not, so CalcPosPoint spreads the current range
		/// over the smaller span; the caller restores the span afterwards.
		/// </summary>
		private static  void CalcRectLimits([In]ref MinMaxRangeState State, [In]TChartAxis Self, global::System.Int32 Pos1, global::System.Int32 Pos2)
		{
			global::System.Int32 OldStart = Self.IStartPos;
			global::System.Int32 OldEnd = Self.IEndPos;
			Self.IStartPos += Pos1;
			Self.IEndPos -= Pos2;
			Self.IAxisSize = Self.IEndPos - Self.IStartPos;
			State.tmpMin = Self.CalcPosPoint(OldStart);
			State.tmpMax = Self.CalcPosPoint(OldEnd);
		}
		/// <summary>
		/// Widest value label: steps down from the top label by the increment, at most 5000 times,
		/// measuring each text. The label handler is detached meanwhile and put back at the end.
		/// One space width is added as padding. With a zero increment only the two end labels are
		/// measured.
		/// </summary>
		private static  global::System.Int32 MaxValueLabelsWidth([In]TChartAxis Self)
		{
			global::System.Double tmpIncrement;
			global::System.Double tmpMaximum;
			global::System.Double Value;
			TCustomAxisPanel TmpSelf;
			global::System.Int32 tmpResult;
			tmpIncrement = Self.CalcIncrement();
			if ((Self.IsDateTime() && Self.FExactDateTime) || Self.RoundFirstLabel)
			{
				Value = tmpIncrement * global::Borland.Delphi.Units.System.Int(Self.IMinimum / tmpIncrement);
				tmpMaximum = tmpIncrement * global::Borland.Delphi.Units.System.Int(Self.IMaximum / tmpIncrement);
			}
			else
			{
				Value = Self.IMinimum;
				tmpMaximum = Self.IMaximum;
			}
			TmpSelf = Self.ParentChart;
			TAxisOnGetLabel OldLabel = TmpSelf.FOnGetAxisLabel;
			TmpSelf.FOnGetAxisLabel = null;
			global::System.Int32 tmpPos;
			if (tmpIncrement != 0.0)
			{
				tmpResult = 0;
				global::System.Int32 Count = 5000;
				do
				{
					tmpResult = Borland.Vcl.Units.Math.Max(tmpResult, TmpSelf.MultiLineTextWidth(Self.LabelValue(tmpMaximum), out tmpPos));
					tmpMaximum -= tmpIncrement;
					Count--;
				}
				while (!(tmpMaximum < Value) && Count != 0);
			}
			else
			{
				tmpResult = Borland.Vcl.Units.Math.Max(TmpSelf.MultiLineTextWidth(Self.LabelValue(Value), out tmpPos), TmpSelf.MultiLineTextWidth(Self.LabelValue(tmpMaximum), out tmpPos));
			}
			tmpResult += TmpSelf.Canvas.TextWidth(" ");
			TmpSelf.FOnGetAxisLabel = OldLabel;
			return tmpResult;
		}
		/// <summary>
		/// Widest text label over every series in the chart, each label passed through the label
		/// handler; callers reach it only when that handler is set.
		/// </summary>
		private static  global::System.Int32 MaxTextLabelsWidth([In]TChartAxis Self)
		{
			TChartSeries Series;
			global::System.Int32 tmpResult = 0;
			global::System.Int32 SeriesCount;
			global::System.Int32 Index;
			global::System.Int32 tmpPos;
			global::System.String tmpValue;
			TCustomAxisPanel tmpParentDestroying = Self.ParentChart;
			for (SeriesCount = tmpParentDestroying.SeriesCount() - 1, Index = 0; Index <= SeriesCount; Index++)
			{
				Series = tmpParentDestroying[Index];
				for (global::System.Int32 Count = 0, EndT = Series.Count() - 1; Count <= EndT; Count++)
				{
					tmpValue = Series.Labels[Count];
					Series.ParentChart.FOnGetAxisLabel(Self, null, -1, ref tmpValue);
					tmpResult = Borland.Vcl.Units.Math.Max(tmpResult, Series.ParentChart.MultiLineTextWidth(tmpValue, out tmpPos));
				};
			}
			return tmpResult;
		}
		/// <summary>
		/// Draws a number with its exponent raised and smaller: text is split at the first "E" in
		/// any case. Example: "1.5E3" splits into "1.5" and "3". The exponent uses three quarters
		/// of the font size, e.g. 12 becomes 9, lifted by about half the font height. With
		/// alignment 0 the exponent follows the mantissa; otherwise the exponent is placed first
		/// and the mantissa ends just before it.
		/// </summary>
		private static  void DrawExponentText([In]TChartAxis Self, [In]ref TextPositionState State)
		{
			global::System.Int32 nn = global::Borland.Delphi.Units.System.Pos("E", global::Borland.Vcl.Units.SysUtils.UpperCase(State.tmpSt2));
			global::TeCanvas.TCanvas3D TmpDa;
			TmpDa = Self.ParentChart.Canvas;
			if (nn == 0)
			{
				TmpDa.TextOut3D(State.x, State.y, State.tmpZ, State.tmpSt2);
			}
			else
			{
				global::System.Int32 tmpTextWidth;
				global::System.Int32 tmpWidthOfSuper;
				global::System.Int32 tmpAlign;
				global::System.Int32 tmpFontSize;
				global::System.Int32 th;
				// Pos is one-based, so nn-1 characters precede the "E" and Substring(nn) is what
				// follows it.
				global::System.String Sup = State.tmpSt2.Substring(0, nn - 1);
				global::System.String tmpSt = State.tmpSt2.Substring(nn);
				tmpAlign = TmpDa.FontHeight - 1;
				tmpFontSize = TmpDa.Font.Size;
				if (TmpDa.TextAlign == 0)
				{
					TmpDa.TextOut3D(State.x, State.y, State.tmpZ, Sup);
					tmpTextWidth = TmpDa.TextWidth(Sup) + 1;
					TmpDa.Font.Size = TmpDa.Font.Size - TmpDa.Font.Size / 4;
					TmpDa.TextOut3D(State.x + tmpTextWidth, State.y - tmpAlign / 2 + 2, State.tmpZ, tmpSt);
				}
				else
				{
					TmpDa.Font.Size = TmpDa.Font.Size - TmpDa.Font.Size / 4;
					tmpWidthOfSuper = TmpDa.TextWidth(tmpSt) + 1;
					if (TmpDa.TextAlign == 6)
					{
						th = tmpWidthOfSuper / 2;
					}
					else
					{
						th = 0;
					}
					TmpDa.TextOut3D(State.x + th, State.y - tmpAlign / 2 + 2, State.tmpZ, tmpSt);
					TmpDa.Font.Size = tmpFontSize;
					TmpDa.TextOut3D(State.x - tmpWidthOfSuper, State.y, State.tmpZ, Sup);
				}
				TmpDa.Font.Size = tmpFontSize;
			}
		}
		/// <summary>
		/// Counts separator-delimited lines, ignoring an empty last piece. Example: two lines split
		/// by one separator give 2, a trailing separator adds nothing, and an empty string gives 0.
		/// </summary>
		private static  global::System.Int32 LineCount(global::System.String St)
		{
			global::System.Int32 tmpPos;
			global::System.Int32 tmpResult = 0;
			tmpPos = global::Borland.Delphi.Units.System.Pos(TeEngine.Units.TeEngine.TeeLineSeparator.ToString(), St);
			if (tmpPos > 0)
			{
				do
				{
					tmpResult++;
					St = St.Substring(tmpPos);
					tmpPos = global::Borland.Delphi.Units.System.Pos(TeEngine.Units.TeEngine.TeeLineSeparator.ToString(), St);
				}
				while (tmpPos > 0);
			}
			if (!string.IsNullOrEmpty(St))
			{
				tmpResult++;
			}
			return tmpResult;
		}
		/// <summary>
		/// Resets the working range to the stored limits, dropping any rounding, and recomputes the
		/// cached factors.
		/// </summary>
		private static  void ResetInternalRange([In]TChartAxis Self)
		{
			Self.IMaximum = Self.FMaximumValue;
			Self.IMinimum = Self.FMinimumValue;
			Self.InternalCalcRange();
		}
		/// <summary>
		/// Example: start 50, size 400, percents 0 and 100 give IStartPos 50 and IEndPos 450.
		/// </summary>
		private static  void CalcStartEnd([In]TChartAxis Self, global::System.Int32 AStartPos, global::System.Int32 ASize)
		{
			Self.IStartPos = (global::System.Int32)(AStartPos + (global::System.Double)global::System.Math.Round(0.01 * ASize * Self.FStartPosition));
			Self.IEndPos = (global::System.Int32)(AStartPos + (global::System.Double)global::System.Math.Round(0.01 * ASize * Self.FEndPosition));
		}
		/// <summary>
		/// Draws a horizontal axis line as a line, or as a cylinder or cube extending one pen width
		/// on each side of Y and of the depth.
		/// </summary>
		private static  void DrawHorizLine([In]TChartAxis Self, global::System.Int32 Left, global::System.Int32 Right, global::System.Int32 Y)
		{
			global::System.Int32 tmpWidth = Self.FAxis.Width;
			switch (Self.FAxis.LineMode)
			{
				case TPenLineMode.lmLine:
					{
						Self.ParentChart.Canvas.HorizLine3D(Left, Right, Y, Self.IZPos);
						break;
					}
				case TPenLineMode.lmCylinder:
					{
						Self.ParentChart.Canvas.Cylinder(false, Left, Y - tmpWidth, Right, Y + tmpWidth, Self.IZPos - tmpWidth, Self.IZPos + tmpWidth, true);
						break;
					}
				default:
					{
						Self.ParentChart.Canvas.Cube(Left, Right, Y - tmpWidth, Y + tmpWidth, Self.IZPos - tmpWidth, Self.IZPos + tmpWidth, true);
						break;
					}
			}
		}
		/// <summary>
		/// Drawing order: axis line, or OnDrawAxis instead of it, then outer ticks, grid, inner
		/// ticks, minor ticks and minor grid, finishing with opaque background mode. The wall size
		/// is computed first because DrawLineSegment and DrawTick offset by it.
		/// </summary>
		private static  void DrawAxisLineAndTicks([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			global::TeCanvas.TCanvas3D Da = Self.ParentChart.Canvas;
			Da.Brush.Style = global::Borland.Vcl.TBrushStyle.bsClear;
			Da.BackMode = global::TeCanvas.TCanvasBackMode.cbmTransparent;
			Self.IWallSize = Self.ParentChart.CalcWallSize(Self);
			if (Self.FAxis.Visible)
			{
				global::Borland.Vcl.TPen tmpValue;
				Da.AssignVisiblePenColor(tmpValue = Self.FAxis, tmpValue.Color);
				// Non-line modes draw filled shapes, so the pen is cleared and the brush set to
				// the axis color.
				if (Self.FAxis.LineMode != 0)
				{
					Self.ParentChart.Canvas.Pen.Style = global::Borland.Vcl.TPenStyle.psClear;
					Self.ParentChart.Canvas.Brush.Style = global::Borland.Vcl.TBrushStyle.bsSolid;
					Self.ParentChart.Canvas.Brush.Color = Self.FAxis.Color;
				}
				if (Self.OnDrawAxis != null)
				{
					Self.OnDrawAxis(Self);
				}
				else
				{
					Self.DrawLineSegment(Self.IStartPos, Self.IEndPos);
				}
			}
			DrawTicks(ref State, Self, Self.FTicks, 1, Self.FTickLength);
			Self.DrawGrids(State.tmpNumTicks);
			// Negative offset and length make inner ticks point into the plot area.
			DrawTicks(ref State, Self, Self.FTicksInner, -1, -Self.FTickInnerLength);
			DrawMinor(Self, ref State, Self.FMinorTicks, false);
			DrawMinor(Self, ref State, Self.FMinorGrid, true);
			Self.ParentChart.Canvas.BackMode = global::TeCanvas.TCanvasBackMode.cbmOpaque;
		}
		/// <summary>
		/// Draws one tick at position tmp, starting Delta pixels off the axis and extending
		/// tmpTickLength outward; a negative length points inward. Every axis except the top and
		/// depth ones adds its wall size, and flat charts on the bottom and left axes use the
		/// canvas' 2D line calls.
		/// </summary>
		private static  void DrawTick([In]TChartAxis Self, global::System.Int32 tmp, global::System.Int32 Delta, global::System.Int32 tmpTickLength)
		{
			TCustomAxisPanel MyChart = Self.ParentChart;
			TCanvas3D Da = MyChart.Canvas;
			if (Self.IsDepthAxis)
			{
				if (Self.OtherSide)
				{
					Da.HorizLine3D(Self.PosAxis + Delta, Self.PosAxis + Delta + tmpTickLength, Self.DepthAxisPos(), tmp);
				}
				else
				{
					Da.HorizLine3D(Self.PosAxis - Delta, Self.PosAxis - Delta - tmpTickLength, Self.DepthAxisPos(), tmp);
				}
			}
			else if (Self.OtherSide)
			{
				if (Self.Horizontal)
				{
					Da.VertLine3D(tmp, Self.PosAxis - Delta, Self.PosAxis - Delta - tmpTickLength, Self.IZPos);
				}
				else
				{
					Delta += Self.IWallSize;
					Da.HorizLine3D(Self.PosAxis + Delta, Self.PosAxis + Delta + tmpTickLength, tmp, Self.IZPos);
				}
			}
			else
			{
				Delta += Self.IWallSize;
				if (Self.Horizontal)
				{
					if (MyChart.View3D)
					{
						Da.VertLine3D(tmp, Self.PosAxis + Delta, Self.PosAxis + Delta + tmpTickLength, Self.IZPos);
					}
					else
					{
						Da.DoVertLine(tmp, Self.PosAxis + Delta, Self.PosAxis + Delta + tmpTickLength);
					}
				}
				else if (MyChart.View3D)
				{
					Da.HorizLine3D(Self.PosAxis - Delta, Self.PosAxis - Delta - tmpTickLength, tmp, Self.IZPos);
				}
				else
				{
					Da.DoHorizLine(Self.PosAxis - Delta, Self.PosAxis - Delta - tmpTickLength, tmp);
				}
			}
		}
		/// <summary>
		/// Linear axes split each gap between major ticks into MinorTickCount+1 parts, plus the
		/// same marks beyond the first and last ticks using the first gap. Example: ticks 100 and
		/// 140 with count 3 give 130, 120 and 110. Log axes use DrawLogMinorTicks with a list of
		/// already drawn start values.
		/// </summary>
		private static  void DrawMinorTicksOrGrid([In]ref AxisIncrementState State, [In]TChartAxis Self, global::System.Boolean IsGrid)
		{
			GridTicksState TmpFip = default(GridTicksState);
			TmpFip.IsGrid = IsGrid;
			TmpFip.tmpInvCount = 1.0 / (Self.FMinorTickCount + 1);
			global::System.Int32 i;
			global::System.Int32 Index;
			global::System.Int32 n;
			global::System.Int32 EndT;
			global::System.Double tmpIncrement;
			// Extra marks outside the end ticks need at least two ticks to know the gap;
			// DrawMinorTick drops those that leave the axis.
			if (State.tmpNumTicks > 1 && !Self.FLogarithmic)
			{
				tmpIncrement = 1.0 * (Self.Tick[1] - Self.Tick[0]) * TmpFip.tmpInvCount;
				for (i = 1, n = Self.FMinorTickCount; i <= n; i++)
				{
					DrawMinorTick(ref TmpFip, Self, (global::System.Int32)(Self.Tick[0] - (global::System.Double)global::System.Math.Round(i * tmpIncrement)));
					DrawMinorTick(ref TmpFip, Self, (global::System.Int32)(Self.Tick[State.tmpNumTicks - 1] + (global::System.Double)global::System.Math.Round(i * tmpIncrement)));
				};
			}
			if (Self.FLogarithmic)
			{
				global::System.Double tmpValue;
				TmpFip.tmpTicks = null;
				try
				{
					if (State.tmpNumTicks > 0)
					{
						// Log minor marks cover the step below the last tick's value, the steps
						// starting at the ticks from index 0 through tmpNumTicks-3, and the step
						// starting at the last tick.
						tmpValue = Self.CalcPosPoint(Self.Tick[State.tmpNumTicks - 1]) / Self.LogarithmicBase;
						DrawLogMinorTicks(Self, ref TmpFip, tmpValue);
						for (i = 0, n = State.tmpNumTicks - 3; i <= n; i++)
						{
							DrawLogMinorTicks(Self, ref TmpFip, Self.CalcPosPoint(Self.Tick[i]));
						};
						DrawLogMinorTicks(Self, ref TmpFip, Self.CalcPosPoint(Self.Tick[State.tmpNumTicks - 1]));
					}
				}
				finally
				{
					TmpFip.tmpTicks = null;
				}
			}
			else
			{
				for (i = 1, n = State.tmpNumTicks - 1; i <= n; i++)
				{
					tmpIncrement = 1.0 * (Self.Tick[i] - Self.Tick[i - 1]) * TmpFip.tmpInvCount;
					for (Index = 1, EndT = Self.FMinorTickCount; Index <= EndT; Index++)
					{
						DrawMinorTick(ref TmpFip, Self, (global::System.Int32)(Self.Tick[i] - (global::System.Double)global::System.Math.Round(Index * tmpIncrement)));
					};
				};
			}
		}
		/// <summary>
		/// Marks strictly between IStartPos and IEndPos are drawn, as a grid line or a minor tick
		/// one pixel off the axis.
		/// </summary>
		private static  void DrawMinorTick([In]ref GridTicksState State, [In]TChartAxis Self, global::System.Int32 APos)
		{
			if (APos > Self.IStartPos && APos < Self.IEndPos)
			{
				if (State.IsGrid)
				{
					Self.DrawGridLine(APos);
				}
				else
				{
					DrawTick(Self, APos, 1, Self.FMinorTickLength);
				}
			}
		}
		/// <summary>
		/// Draws minor marks between a value and the same value times the base, once per start
		/// value: tmpTicks records values already handled. Example: base 10, start 10, count 3
		/// gives step 22.5, so marks at 32.5, 55 and 77.5 that lie inside the range.
		/// </summary>
		private static  void DrawLogMinorTicks([In]TChartAxis Self, [In]ref GridTicksState State, global::System.Double tmpValue)
		{
			global::System.Int32 Index;
			global::System.Int32 n;
			global::System.Double tmpIncrement;
			global::System.Int32 tmpDoubleHelper;
			global::System.Int32 tmpAux1 = (State.tmpTicks == null ? 0 : State.tmpTicks.Length);
			for (Index = 0, n = tmpAux1 - 1; Index <= n; Index++)
			{
				if (State.tmpTicks[Index] == tmpValue)
				{
					return;
				}
			};
			global::System.Double[] tmpOldTicks = State.tmpTicks;
			// The list grows by one element and keeps earlier values, so later calls can skip
			// duplicates.
			State.tmpTicks = new global::System.Double[tmpAux1 + 1];
			if (tmpOldTicks != null)
			{
				global::System.Array.Copy(tmpOldTicks, State.tmpTicks, tmpAux1);
			}
			State.tmpTicks[tmpAux1] = tmpValue;
			tmpIncrement = (tmpValue * Self.FLogarithmicBase - tmpValue) * State.tmpInvCount;
			for (Index = 1, tmpDoubleHelper = Self.FMinorTickCount; Index <= tmpDoubleHelper; Index++)
			{
				tmpValue += tmpIncrement;
				if (tmpValue <= Self.IMaximum && tmpValue >= Self.IMinimum)
				{
					DrawMinorTick(ref State, Self, Self.CalcPosValue(tmpValue));
				}
			}
		}
		/// <summary>
		/// Draws one tick per entry of Tick with the pen's color, if the pen is visible.
		/// </summary>
		private static  void DrawTicks([In]ref AxisIncrementState State, [In]TChartAxis Self, TChartPen APen, global::System.Int32 AOffset, global::System.Int32 ALength)
		{
			if (APen.Visible)
			{
				global::System.Int32 n;
				global::System.Int32 Count;
				TCanvas3D TmpA = Self.ParentChart.Canvas;
				TmpA.AssignVisiblePenColor(APen, APen.Color);
				for (Count = 0, n = State.tmpNumTicks - 1; Count <= n; Count++)
				{
					DrawTick(Self, Self.Tick[Count], AOffset, ALength);
				};
			}
		}
		/// <summary>
		/// Minor marks need at least one major tick and a visible pen.
		/// </summary>
		private static  void DrawMinor([In]TChartAxis Self, [In]ref AxisIncrementState State, TChartPen APen, global::System.Boolean IsGrid)
		{
			if (State.tmpNumTicks > 0 && APen.Visible)
			{
				TCanvas3D TmpA = Self.ParentChart.Canvas;
				TmpA.BackMode = global::TeCanvas.TCanvasBackMode.cbmTransparent;
				TmpA.Brush.Style = global::Borland.Vcl.TBrushStyle.bsClear;
				TmpA.AssignVisiblePenColor(APen, APen.Color);
				DrawMinorTicksOrGrid(ref State, Self, IsGrid);
			}
		}
		/// <summary>
		/// Appends a pixel position; it relies on Tick's length matching tmpNumTicks, which Draw
		/// sets up by emptying Tick and zeroing the count together.
		/// </summary>
		private static  void AddTick([In]ref AxisIncrementState State, [In]TChartAxis Self, [In]global::System.Int32 APos)
		{
			global::System.Int32[] tmpOldTick = Self.Tick;
			global::System.Int32 tmpCount = (tmpOldTick == null ? 0 : tmpOldTick.Length);
			Self.Tick = new global::System.Int32[tmpCount + 1];
			if (tmpOldTick != null)
			{
				global::System.Array.Copy(tmpOldTick, Self.Tick, tmpCount);
			}
			Self.Tick[State.tmpNumTicks] = APos;
			State.tmpNumTicks = State.tmpNumTicks + 1;
		}
		/// <summary>
		/// Draws one label and, with TickOnLabelsOnly, adds its tick here, so ticks appear only
		/// where labels are drawn. A given format supplies the font. In automatic-items mode an
		/// item recording value and text is added, restoring the auto flag afterwards. Depth labels
		/// sit at the label edge with a depth position; alternating labels shift every other row
		/// outward.
		/// </summary>
		private static  void DrawThisLabel([In]ref AxisIncrementState State, [In]TChartAxis Self, [In]global::System.Double @Value, global::System.Int32 LabelPos, [In]global::System.String tmpSt, global::TeeProcs.TTeeCustomShape Format = null)
		{
			if (Self.TickOnLabelsOnly)
			{
				AddTick(ref State, Self, LabelPos);
			}
			global::TeCanvas.TCanvas3D Da;
			global::System.Int32 tmpAngle;
			global::System.Int32 tmpPos;
			TCustomAxisPanel TmpSelf1 = Self.ParentChart;
			Da = TmpSelf1.Canvas;
			if (Format != null)
			{
				Da.AssignFont(Format.Font);
			}
			else if (Self.FItems.FAuto)
			{
				// The finally keeps the items collection in automatic mode even if Add fails.
				try
				{
					Format = Self.FItems.Add(@Value, tmpSt);
				}
				finally
				{
					Self.FItems.FAuto = true;
				}
			}
			else
			{
				Da.AssignFont(Self.Items.Format.Font);
			}
			Da.Brush.Style = global::Borland.Vcl.TBrushStyle.bsSolid;
			Da.Brush.Style = global::Borland.Vcl.TBrushStyle.bsClear;
			Da.BackMode = global::TeCanvas.TCanvasBackMode.cbmTransparent;
			if (Self.IsDepthAxis)
			{
				Da.TextAlign = Self.DepthAxisAlign();
				// Straight-on or orthogonal views shift the depth position by half a font height.
				if (Da.View3DOptions.Rotation == 360 || Da.View3DOptions.Orthogonal)
				{
					tmpAngle = LabelPos + Da.FontHeight / 2;
				}
				else
				{
					tmpAngle = LabelPos;
				}
				if (Self.OtherSide)
				{
					LabelPos = Self.PosLabels;
				}
				else
				{
					LabelPos = Self.PosLabels - 2 - Da.TextWidth("W") / 2;
				}
				Self.DrawAxisLabel(LabelPos, Self.DepthAxisPos(), Self.FLabelsAngle, tmpSt, Format, tmpAngle);
			}
			else
			{
				// Every other label moves one font height (horizontal axes) or the widest label
				// width (vertical axes) farther from the axis.
				if (Self.LabelsAlternate)
				{
					if (State.tmpAlternate)
					{
						tmpPos = Self.PosLabels;
					}
					else if (Self.Horizontal)
					{
						if (Self.OtherSide)
						{
							tmpPos = Self.PosLabels - Da.FontHeight;
						}
						else
						{
							tmpPos = Self.PosLabels + Da.FontHeight;
						}
					}
					else if (Self.OtherSide)
					{
						tmpPos = Self.PosLabels + Self.MaxLabelsWidth();
					}
					else
					{
						tmpPos = Self.PosLabels - Self.MaxLabelsWidth();
					}
					State.tmpAlternate = !State.tmpAlternate;
				}
				else
				{
					tmpPos = Self.PosLabels;
				}
				if (Self.Horizontal)
				{
					Self.DrawAxisLabel(LabelPos, tmpPos, Self.FLabelsAngle, tmpSt, Format, 0);
				}
				else
				{
					Self.DrawAxisLabel(tmpPos, LabelPos, Self.FLabelsAngle, tmpSt, Format, 0);
				}
			}
		}
		/// <summary>
		/// Searches the bound series for the first one whose visible points include AIndex and
		/// which gives a non-empty label (mark text or point label, possibly rewritten by the label
		/// handler). The value comes from X for horizontal axes and Y otherwise; false when none
		/// matches.
		/// </summary>
		private static  global::System.Boolean GetLabelAtIndex([In]ref AxisIncrementState State, [In]TChartAxis Self, global::System.Int32 AIndex, ref global::System.Double AValue, ref global::System.String ALabel)
		{
			TChartSeries Series;
			global::System.Int32 n;
			global::System.Int32 Count;
			global::System.Boolean tmpResult = false;
			for (n = Self.ISeriesList.Count - 1, Count = 0; Count <= n; Count++)
			{
				Series = Self.ISeriesList[Count];
				if (AIndex >= Series.FFirstVisibleIndex && AIndex <= Series.FLastVisibleIndex)
				{
					switch (State.tmpLabelStyle)
					{
						case TAxisLabelStyle.talMark:
							{
								ALabel = Series.get_ValueMarkText(AIndex);
								break;
							}
						case TAxisLabelStyle.talText:
							{
								ALabel = Series.Labels[AIndex];
								break;
							}
					}
					if (Series.ParentChart.FOnGetAxisLabel != null)
					{
						Series.ParentChart.FOnGetAxisLabel(Self, Self.ISeriesList[Count], AIndex, ref ALabel);
					}
					if (!string.IsNullOrEmpty(ALabel))
					{
						if (Self.Horizontal)
						{
							AValue = Series.XValues.Value[AIndex];
						}
						else
						{
							AValue = Series.YValues.Value[AIndex];
						}
						tmpResult = true;
						break;
					}
				}
			};
			return tmpResult;
		}
		/// <summary>
		/// Draws labels taken from series points across the visible index span. Each label inside
		/// the range gets a tick. Labels are dropped when they would overlap the last drawn one:
		/// the size along the axis is padded by 2 percent per separation unit and halved, then
		/// checked against the previous position plus its half size. Example: size 40, separation
		/// 10 gives 48, so 24.
		/// </summary>
		private static  void DrawSeriesLabels([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			global::System.Int32 n;
			global::System.Int32 Series;
			global::System.Boolean IsVert;
			global::System.Int32 tmpPos;
			global::System.Int32 sepPos;
			Self.ISeriesList.Clear();
			FillSeriesList(Self);
			CalcFirstLastIndex(Self, out tmpPos, out sepPos);
			global::System.String tmp = default(global::System.String);
			global::System.Double AuxSize = default(global::System.Double);
			// An int.MaxValue first index means no bound series has visible points.
			if (tmpPos != int.MaxValue)
			{
				global::System.Int32 SepVal = -1;
				global::System.Int32 AuxSep = 0;
				IsVert = Self.Horizontal;
				// Text rotated 90 or 270 degrees swaps which measurement lies along the axis.
				if (Self.FLabelsAngle == 90 || Self.FLabelsAngle == 270)
				{
					IsVert = !IsVert;
				}
				for (n = sepPos, Series = tmpPos; Series <= n; Series++)
				{
					if (GetLabelAtIndex(ref State, Self, Series, ref AuxSize, ref tmp) && AuxSize >= Self.IMinimum && AuxSize <= Self.IMaximum)
					{
						global::System.Int32 ValuePos = Self.CalcPosValue(AuxSize);
						if (!Self.TickOnLabelsOnly)
						{
							AddTick(ref State, Self, ValuePos);
						}
						if (Self.FItems.Format.Visible && !string.IsNullOrEmpty(tmp))
						{
							TCanvas3D TmpDa = Self.ParentChart.Canvas;
							global::System.Int32 tmpSize;
							global::System.Int32 CountLbl;
							tmpSize = Self.ParentChart.MultiLineTextWidth(tmp, out CountLbl);
							if (!IsVert)
							{
								tmpSize = TmpDa.FontHeight * CountLbl;
							}
							// The first drawn label, or separation 0, skips the overlap test.
							if (Self.FLabelsSeparation != 0 && SepVal != -1)
							{
								tmpSize += (global::System.Int32)global::System.Math.Truncate(0.02 * tmpSize * Self.FLabelsSeparation);
								tmpSize /= 2;
								// Labels may arrive in either pixel direction, so the test checks
								// the side of the previous label the new one falls on.
								if (ValuePos >= SepVal)
								{
									if (ValuePos - tmpSize >= SepVal + AuxSep)
									{
										DrawThisLabel(ref State, Self, AuxSize, ValuePos, tmp, null);
										SepVal = ValuePos;
										AuxSep = tmpSize;
									}
								}
								else if (ValuePos + tmpSize <= SepVal - AuxSep)
								{
									DrawThisLabel(ref State, Self, AuxSize, ValuePos, tmp, null);
									SepVal = ValuePos;
									AuxSep = tmpSize;
								}
							}
							else
							{
								DrawThisLabel(ref State, Self, AuxSize, ValuePos, tmp, null);
								SepVal = ValuePos;
								AuxSep = tmpSize / 2;
							}
						}
					}
				};
			}
			Self.ISeriesList.Clear();
		}
		/// <summary>
		/// Refreshes each bound series' visible range and takes the smallest first index, ignoring
		/// -1, and the largest last index.
		/// </summary>
		private static  void CalcFirstLastIndex([In]TChartAxis Self, out global::System.Int32 tmpFirst, out global::System.Int32 tmpLast)
		{
			tmpFirst = int.MaxValue;
			tmpLast = -1;
			TChartSeries tmpSeries;
			global::System.Int32 tmpSeriesCount = Self.ISeriesList.Count - 1;
			for (global::System.Int32 A1 = 0; A1 <= tmpSeriesCount; A1++)
			{
				tmpSeries = Self.ISeriesList[A1];
				tmpSeries.CalcFirstLastVisibleIndex();
				if (tmpSeries.FFirstVisibleIndex < tmpFirst && tmpSeries.FFirstVisibleIndex != -1)
				{
					tmpFirst = tmpSeries.FFirstVisibleIndex;
				}
				if (tmpSeries.FLastVisibleIndex > tmpLast)
				{
					tmpLast = tmpSeries.FLastVisibleIndex;
				}
			};
		}
		/// <summary>
		/// Collects the active series bound to this axis.
		/// </summary>
		private static  void FillSeriesList([In]TChartAxis Self)
		{
			Self.ISeriesList.Clear();
			TChartSeries Series;
			global::System.Int32 n;
			global::System.Int32 Sample;
			TCustomAxisPanel tmpParentDestroying = Self.ParentChart;
			for (n = tmpParentDestroying.SeriesCount() - 1, Sample = 0; Sample <= n; Sample++)
			{
				Series = tmpParentDestroying[Sample];
				if (Series.Active && Series.AssociatedToAxis(Self))
				{
					Self.ISeriesList.Add(tmpParentDestroying[Sample]);
				}
			};
		}
		/// <summary>
		/// Draws one value label when it lies strictly inside the axis, or anywhere when
		/// LabelsOnAxis is set. With DecValue it then steps Value down by the increment,
		/// calendar-aware when enabled, which drives DrawNumericLabels' loop.
		/// </summary>
		private static  void DrawValueLabel([In]ref AxisIncrementState State, [In]TChartAxis Self, ref global::System.Double @Value, global::System.Boolean DecValue)
		{
			global::System.Int32 tmpChange = Self.CalcPosValue(@Value);
			if (Self.FLabelsOnAxis || tmpChange > Self.IStartPos && tmpChange < Self.IEndPos)
			{
				if (!Self.TickOnLabelsOnly)
				{
					AddTick(ref State, Self, tmpChange);
				}
				if (Self.FItems.Format.Visible)
				{
					DrawThisLabel(ref State, Self, @Value, tmpChange, Self.LabelValue(@Value), null);
				}
			}
			if (DecValue)
			{
				Self.IncDecDateTime(false, ref @Value, State.IIncrement, State.tmpWhichDateTime);
			}
		}
		/// <summary>
		/// Log labels at powers of the base. A zero minimum becomes 0.1 and a negative one the
		/// power nearest MinAxisRange; otherwise labels start at the power nearest the minimum.
		/// With the minor grid visible extra ticks are added just below the minimum and above the
		/// maximum so minor lines fill the end steps.
		/// </summary>
		private static  void DrawLogLabels([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			if (Self.IMinimum != Self.IMaximum)
			{
				if (Self.IMinimum <= 0.0)
				{
					if (Self.IMinimum == 0.0)
					{
						Self.IMinimum = 0.1;
					}
					else
					{
						Self.IMinimum = Self.RoundLogPower(TeEngine.Units.TeEngine.MinAxisRange);
					}
					State.tmpValue = Self.IMinimum;
				}
				else
				{
					State.tmpValue = Self.RoundLogPower(Self.IMinimum);
				}
				if (Self.MinorGrid.Visible)
				{
					global::System.Double tmpMinorValue = State.tmpValue;
					if (tmpMinorValue >= Self.IMinimum)
					{
						tmpMinorValue = Borland.Vcl.Units.Math.Power(Self.FLogarithmicBase, Borland.Vcl.Units.Math.LogN(Self.FLogarithmicBase, Self.IMinimum) - 1);
					}
					if (tmpMinorValue < Self.IMinimum)
					{
						AddTick(ref State, Self, Self.CalcPosValue(tmpMinorValue));
					}
				}
				// Multiplying by the base comes first; when no power falls in the range, the range
				// lies inside one step and labels are added in steps of one power lower instead.
				if (DrawLogLabelsLoop(ref State, Self, State.tmpValue, true, 0, Self.FLogarithmicBase) == 0)
				{
					DrawLogLabelsLoop(ref State, Self, State.tmpValue, false, 1, Self.FLogarithmicBase);
				}
				if (Self.MinorGrid.Visible)
				{
					if (State.tmpValue > Self.IMaximum)
					{
						AddTick(ref State, Self, Self.CalcPosValue(State.tmpValue));
					}
				}
			}
		}
		/// <summary>
		/// Returns how many labels were drawn. LogDec 0 gives a step equal to Value, 1 a step one
		/// power lower; e.g. Value 10, base 10, LogDec 1 gives 10, 11, 12 and so on. A base of 1 or
		/// less draws nothing, so the loop cannot run without bound.
		/// </summary>
		private static  global::System.Int32 DrawLogLabelsLoop([In]ref AxisIncrementState State, [In]TChartAxis Self, global::System.Double Value, global::System.Boolean Multiply, global::System.Int32 LogDec, [In]global::System.Double Base)
		{
			global::System.Int32 tmpResult = 0;
			global::System.Double tmpIncrement = Borland.Vcl.Units.Math.Power(Self.FLogarithmicBase, Borland.Vcl.Units.Math.LogN(Self.FLogarithmicBase, Value) - LogDec);
			if (Base > 1.0)
			{
				while (Value <= Self.IMaximum)
				{
					if (Value >= Self.IMinimum)
					{
						DrawValueLabel(ref State, Self, ref Value, false);
						tmpResult++;
					}
					if (Multiply)
					{
						Value *= Base;
					}
					else
					{
						Value += tmpIncrement;
					}
				}
			}
			return tmpResult;
		}
		/// <summary>
		/// Emits labels from the top down: the first value is the maximum aligned down to a
		/// multiple of the step, a rounded date for exact date-time steps of a day or more, or the
		/// maximum itself when rounding is off or both limits print the same. More than 10000
		/// labels in the range draws nothing. Example: maximum 97, step 10, minimum 0 gives 90, 80,
		/// down to 0.
		/// </summary>
		private static  void DrawNumericLabels([In]TChartAxis Self, [In]ref AxisIncrementState State)
		{
			State.tmpValue = Self.IMaximum / State.IIncrement;
			if (global::System.Math.Abs(Self.IRange / State.IIncrement) < 10000)
			{
				if (Self.IAxisDateTime && Self.FExactDateTime && State.tmpWhichDateTime != TDateTimeStep.dtNone && State.tmpWhichDateTime >= TDateTimeStep.dtOneDay)
				{
					State.tmpValue = (global::System.Double)global::TeeProcs.Units.TeeProcs.TeeRoundDate((global::Borland.Delphi.TDateTime)Self.IMaximum, State.tmpWhichDateTime);
				}
				else if ((string.CompareOrdinal(global::Borland.Vcl.Units.SysUtils.FloatToStr(Self.IMinimum), global::Borland.Vcl.Units.SysUtils.FloatToStr(Self.IMaximum)) == 0) || !Self.RoundFirstLabel)
				{
					State.tmpValue = Self.IMaximum;
				}
				else
				{
					State.tmpValue = State.IIncrement * global::System.Math.Truncate(State.tmpValue);
				}
				// Rounding may leave the start above the maximum, so it is stepped down until it
				// fits.
				while (State.tmpValue > Self.IMaximum)
				{
					Self.IncDecDateTime(false, ref State.tmpValue, State.IIncrement, State.tmpWhichDateTime);
				}
				if (Self.IRangeZero)
				{
					DrawValueLabel(ref State, Self, ref State.tmpValue, false);
				}
				else
				{
					// The hook is called twice with index -1, and the start value is shifted by
					// what it returns.
					if (Self.OnCalcMaxLabel != null)
					{
						global::System.Double tmpOnCalcMaxLabel = State.tmpValue;
						global::System.Boolean tmpVar = false;
						Self.OnCalcMaxLabel(Self, -1, ref tmpOnCalcMaxLabel, ref tmpVar);
						tmpOnCalcMaxLabel = State.tmpValue + tmpOnCalcMaxLabel;
						Self.OnCalcMaxLabel(Self, -1, ref tmpOnCalcMaxLabel, ref tmpVar);
						State.tmpValue = State.tmpValue + tmpOnCalcMaxLabel;
					}
					// A tiny range, or a step too small to change the printed value, gets one
					// label, since stepping would repeat the same text.
					if (global::System.Math.Abs(Self.IMaximum - Self.IMinimum) < 1E-10 || (string.CompareOrdinal(global::Borland.Vcl.Units.SysUtils.FloatToStr(State.tmpValue), global::Borland.Vcl.Units.SysUtils.FloatToStr(State.tmpValue - State.IIncrement)) == 0))
					{
						DrawValueLabel(ref State, Self, ref State.tmpValue, false);
					}
					else
					{
						global::System.Double AuxMin;
						// For non-negative minima the bound is moved slightly below the minimum so
						// a label at the minimum survives floating-point drift.
						if (Self.IMinimum >= 0)
						{
							AuxMin = (Self.IMinimum - TeEngine.Units.TeEngine.MinAxisIncrement) / (1 + TeEngine.Units.TeEngine.MinAxisIncrement);
						}
						else
						{
							AuxMin = Self.IMinimum;
						}
						while (State.tmpValue >= AuxMin)
						{
							DrawValueLabel(ref State, Self, ref State.tmpValue, true);
						}
					}
				}
			}
		}
		/// <summary>
		/// Log axes use power-of-base labels only when no step is set; a set step uses the numeric
		/// loop.
		/// </summary>
		private static  void DrawValueLabels([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			if (Self.Logarithmic && Self.FDesiredIncrement == 0.0)
			{
				DrawLogLabels(ref State, Self);
			}
			else
			{
				DrawNumericLabels(Self, ref State);
			}
		}
		/// <summary>
		/// Asks the chart's next-label handler for values one index at a time, starting from
		/// IMinimum. The stop flag starts true, so a handler that leaves it set on the first call
		/// gets the default value labels. Otherwise values inside the range with a 1e-7 tolerance
		/// are drawn until one falls outside, the handler stops, or more than 2000 are produced.
		/// </summary>
		private static  void DrawCustomLabels([In]TChartAxis Self, [In]ref AxisIncrementState State)
		{
			State.tmpValue = Self.IMinimum;
			global::System.Int32 XValue;
			global::System.Boolean Stop;
			global::System.Boolean tmpChange = true;
			XValue = 0;
			Stop = false;
			do
			{
				Self.ParentChart.FOnGetNextAxisLabel(Self, XValue, ref State.tmpValue, ref tmpChange);
				if (tmpChange)
				{
					if (XValue == 0)
					{
						DrawValueLabels(ref State, Self);
					}
					break;
				}
				Stop = State.tmpValue >= Self.IMinimum - 1e-007 && State.tmpValue <= Self.IMaximum + 1e-007;
				if (Stop)
				{
					DrawValueLabel(ref State, Self, ref State.tmpValue, false);
				}
				XValue++;
			}
			while (Stop && XValue <= 2000 && !tmpChange);
		}
		/// <summary>
		/// Draws a visible non-empty title centred along the axis at the title position, or at the
		/// depth position on depth axes.
		/// </summary>
		private static  void DrawAxisTitle([In]TChartAxis Self)
		{
			if (Self.FAxisTitle.Visible && !string.IsNullOrEmpty(Self.FAxisTitle.FCaption))
			{
				if (Self.IsDepthAxis)
				{
					Self.DrawTitle(Self.PosTitle, Self.DepthAxisPos());
				}
				else if (Self.Horizontal)
				{
					Self.DrawTitle(Self.ICenterPos, Self.PosTitle);
				}
				else
				{
					Self.DrawTitle(Self.PosTitle, Self.ICenterPos);
				}
			}
		}
		/// <summary>
		/// One label per series index from the truncated minimum to the truncated maximum, placed
		/// at the middle of its slot. Example: maximum 3 places index 0 at 2.5 and index 1 at 1.5.
		/// Text is the series' legend title, which the label handler may rewrite.
		/// </summary>
		private static  void DrawDepthLabels([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			if (Self.ParentChart.CountActiveSeries() > 0)
			{
				global::System.Int32 tmpValue = (global::System.Int32)global::System.Math.Truncate(Self.IMinimum);
				global::System.Int32 LSeriesIndex;
				for (LSeriesIndex = tmpValue, tmpValue = (global::System.Int32)global::System.Math.Truncate(Self.IMaximum); LSeriesIndex <= tmpValue; LSeriesIndex++)
				{
					State.tmpValue = Self.IMaximum - LSeriesIndex - 0.5;
					global::System.Int32 tmpCalcYPosValue = Self.CalcYPosValue(State.tmpValue);
					if (!Self.TickOnLabelsOnly)
					{
						AddTick(ref State, Self, tmpCalcYPosValue);
					}
					if (Self.FItems.Format.Visible)
					{
						TCustomAxisPanel tmpSource = Self.ParentChart;
						global::System.String St = tmpSource.SeriesTitleLegend(LSeriesIndex, true);
						if (tmpSource.FOnGetAxisLabel != null)
						{
							tmpSource.FOnGetAxisLabel(Self, null, LSeriesIndex, ref St);
						}
						DrawThisLabel(ref State, Self, State.tmpValue, tmpCalcYPosValue, St, null);
					}
				}
			}
		}
		/// <summary>
		/// Draws user items whose values lie within the stored Minimum and Maximum; hidden items
		/// still get a tick, and an empty text is replaced by the formatted value.
		/// </summary>
		private static  void DrawItemLabels([In]ref AxisIncrementState State, [In]TChartAxis Self)
		{
			global::System.Int32 n;
			global::System.Int32 Count;
			for (n = Self.Items.Count - 1, Count = 0; Count <= n; Count++)
			{
				TAxisItem Item = Self.Items[Count];
				if (Item.Value >= Self.Minimum && Item.Value <= Self.Maximum)
				{
					global::System.Int32 tmpPos = Self.CalcPosValue(Item.Value);
					if (!Self.TickOnLabelsOnly)
					{
						AddTick(ref State, Self, tmpPos);
					}
					if (Item.Visible)
					{
						global::System.String tmp = Item.FText;
						if (string.IsNullOrEmpty(tmp))
						{
							tmp = Self.LabelValue(Item.Value);
						}
						DrawThisLabel(ref State, Self, Item.Value, tmpPos, tmp, Item);
					}
				}
			}
		}
		/// <summary>
		/// Reserves tmpSize on this axis' side of R and returns the new edge, where the next outer
		/// element starts.
		/// </summary>
		private static  global::System.Int32 InflateAndGetEdge([In]ref global::Borland.Vcl.TRect R, [In]TChartAxis Self, global::System.Int32 tmpSize)
		{
			Self.InflateAxisRect(ref R, tmpSize);
			global::System.Int32 tmpResult = Self.GetRectangleEdge(R);
			return tmpResult;
		}
	}
}
