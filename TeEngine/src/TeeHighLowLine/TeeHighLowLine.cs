/*
 * Draws each non-null point of a high/low series as a vertical line from its high value down to
 * its low value, with an optional pointer symbol at each end. The series creates and owns both
 * pointers, passes its parent chart on to them, lets them widen the chart margins when visible,
 * and frees them on disposal. DrawValue and Clicked work out the same x, high y and low y for a
 * point, so a click is tested against what was drawn: it counts if it falls inside either visible
 * pointer or on the vertical line. A nested class object names the editor class and creates new
 * instances of the series.
 */
namespace TeeHighLowLine
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Delphi.Classes;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeEngine;
	using TeeFunci;
	using TeCanvas;
	using ErrorBar;
	using TeeProcs;
	// ------------- Unit TeeHighLowLine -------------
	namespace Units
	{
		[Borland.Delphi.TUnitName("TeeHighLowLine")]
		partial class TeeHighLowLine
		{
		}
	}

	[TUnitName("TeeHighLowLine")]
	public class THighLowLineSeries : TBaseHighLowSeries
	{
		
		internal void SetHighPointer([In] TSeriesPointer Value)
		{
			// Copies the settings of Value into the existing pointer instead of replacing the
			// field, so the series keeps its own pointer object.
			FHighPointer.Assign((MarshalByRefObject)(Value));
		}
		
		internal void SetLowPointer([In] TSeriesPointer Value)
		{
			FLowPointer.Assign((MarshalByRefObject)(Value));
		}
		
		protected internal override void CalcHorizMargins(ref int LeftMargin, ref int RightMargin)
		{
			base.CalcHorizMargins(ref LeftMargin, ref RightMargin);
			// The horizontal margin starts at the pen width when the line is visible, otherwise 0;
			// e.g. pen width 1 and a visible, margin-inflating high pointer with HorizSize 4 give
			// 4 on both sides.
			int tmp0_ = 0;
			int tmp1_;
			if (Pen.Visible != false)
				tmp1_ = Pen.Width;
			else
				tmp1_ = tmp0_;
			int tmpHoriz = tmp1_;
			if (HighPointer.Visible != false)
				if (HighPointer.InflateMargins != false)
					tmpHoriz = Borland.Vcl.Units.Math.Max(tmpHoriz, HighPointer.HorizSize);
			if (LowPointer.Visible != false)
				if (LowPointer.InflateMargins != false)
					tmpHoriz = Borland.Vcl.Units.Math.Max(tmpHoriz, LowPointer.HorizSize);
			// Margins only grow here, because the larger value already set by the base call is
			// kept.
			LeftMargin = Borland.Vcl.Units.Math.Max(LeftMargin, tmpHoriz);
			RightMargin = Borland.Vcl.Units.Math.Max(RightMargin, tmpHoriz);
		}
		
		protected internal override void CalcVerticalMargins(ref int TopMargin, ref int BottomMargin)
		{
			base.CalcVerticalMargins(ref TopMargin, ref BottomMargin);
			// The high pointer sits at the top of the line, so it affects only the top margin; the
			// low pointer affects only the bottom margin.
			if (HighPointer.Visible != false)
				if (HighPointer.InflateMargins != false)
					TopMargin = Borland.Vcl.Units.Math.Max(TopMargin, HighPointer.VertSize);
			if (LowPointer.Visible != false)
				if (LowPointer.InflateMargins != false)
					BottomMargin = Borland.Vcl.Units.Math.Max(BottomMargin, LowPointer.VertSize);
		}
		
		protected internal override void DrawValue(int ValueIndex)
		{
			if (!IsNull(ValueIndex))
			{
				int x = CalcXPos(ValueIndex);
				// CalcYPos gives the screen y of the main value, used as the high end; the low end
				// is mapped from LowValues through the vertical axis.
				int yHigh = CalcYPos(ValueIndex);
				int yLow;
				double tmpVal = LowValues.Value[ValueIndex];
				int tmpY = GetVertAxis.CalcYPosValue(tmpVal);
				yLow = tmpY;
				TeCanvas.TCanvas3D tmp0_ = ParentChart.Canvas;
				// The pen takes the colour of this point before the line is drawn.
				tmp0_.AssignVisiblePenColor(Pen, get_ValueColor(ValueIndex));
				// In 3D the line is drawn at the series' StartZ depth.
				if (ParentChart.View3D != false)
					tmp0_.VertLine3D(x, yHigh, yLow, StartZ);
				else
					tmp0_.DoVertLine(x, yHigh, yLow);
				if (HighPointer.Visible != false)
				{
					// Both pointers use the series Color, not the colour of each point.
					HighPointer.PrepareCanvas(ParentChart.Canvas, Color);
					HighPointer.Draw(x, yHigh);
				}
				if (LowPointer.Visible != false)
				{
					LowPointer.PrepareCanvas(ParentChart.Canvas, Color);
					LowPointer.Draw(x, yLow);
				}
			}
		}
		
		protected internal override void PrepareForGallery(bool IsEnabled)
		{
			base.PrepareForGallery(IsEnabled);
			// Gallery previews show both pointers at size 2.
			HighPointer.Size = 2;
			LowPointer.Size = 2;
		}
		
		protected internal override void SetParentChart([In] TCustomAxisPanel Value)
		{
			base.SetParentChart(Value);
			// Pointers that do not exist yet are skipped. Existing pointers get the same chart as
			// the series.
			if (FHighPointer != null)
				FHighPointer.ParentChart = Value;
			if (FLowPointer != null)
				FLowPointer.ParentChart = Value;
		}
		
		public THighLowLineSeries(Component AOwner) : base(AOwner)
		{
			// Both pointers belong to this series and are freed in Dispose.
			FHighPointer = (TSeriesPointer)(new TSeriesPointer(this));
			FLowPointer = (TSeriesPointer)(new TSeriesPointer(this));
		}

		public override void Dispose()
		{
			// The Disposed_ flag makes later Dispose calls do nothing. The low pointer is freed
			// first, then the high pointer, then the base.
			if (!Disposed_)
			{
				object tmp0_ = FLowPointer;
				SysUtils.FreeAndNil(ref tmp0_);
				FLowPointer = tmp0_ as TSeriesPointer;
				object tmp1_ = FHighPointer;
				SysUtils.FreeAndNil(ref tmp1_);
				FHighPointer = tmp1_ as TSeriesPointer;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override void Assign(MarshalByRefObject Source)
		{
			// For a source of the same type, the pointer settings are copied through the setters
			// before the base copies the rest; other sources go straight to the base.
			if (Source is THighLowLineSeries)
			{
				THighLowLineSeries tmpS = Source as THighLowLineSeries;
				HighPointer = tmpS.FHighPointer;
				LowPointer = tmpS.FLowPointer;
			}
			base.Assign(Source);
		}
		
		public override int Clicked(int x, int y)
		{
			PointXY tmpPoint = new PointXY();
			tmpPoint.y = y;
			tmpPoint.x = x;
			TPoint P = new TPoint();

			// The loop runs only when the base hit test returns -1 and both visible indexes are
			// set. It then scans from FirstValueIndex to LastValueIndex inclusive.
			int result = base.Clicked(tmpPoint.x, tmpPoint.y);
			if (result == -1 && FirstValueIndex > -1 && LastValueIndex > -1)
			{
				int iFor;
				int stop;
				int tmp0_ = FirstValueIndex;
				stop = LastValueIndex;
				iFor = tmp0_;
				if (stop >= iFor)
				{
					// stop is raised by one so that the do-while also tests LastValueIndex; the
					// loop ends early once the index reaches XValues.Count.
					stop++;
					do 
					{
						if (iFor >= XValues.Count)
							break;
						if (!IsNull(iFor))
						{
							int tmpX = CalcXPos(iFor);
							int yHigh = CalcYPos(iFor);
							int yLow;
							double tmpVal = LowValues.Value[iFor];
							int tmpY = GetVertAxis.CalcYPosValue(tmpVal);
							yLow = tmpY;
							// The line test runs only when neither pointer is hit, and the first
							// index that matches is returned.
							bool tmp1_ = PointerClicked(ref tmpPoint, HighPointer, tmpX, yHigh) || PointerClicked(ref tmpPoint, LowPointer, tmpX, yLow);
							if (tmp1_ == false)
							{
								P.X = tmpPoint.x;
								P.Y = tmpPoint.y;
								tmp1_ = TeeProcs.Units.TeeProcs.PointInLine(P, tmpX, yHigh, tmpX, yLow);
							}
							if (tmp1_)
							{
								result = iFor;
								break;
							}
						}
						iFor = iFor + 1;
					}while (iFor != stop);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Defines the pointer for the High values.
		/// </summary>
		/// <remarks>
		/// The symbol will be drawn at the top of the vertical line, at each High value.
		/// </remarks>
		[Browsable(true)]
		public TSeriesPointer HighPointer
		{
			get
			{
				TSeriesPointer result = FHighPointer;
				return result;
			}
			[param: In]
			set
			{
				SetHighPointer(value);
			}
		}
		
		/// <summary>
		/// Defines the pointer for the Low values.
		/// </summary>
		/// <remarks>
		/// The symbol will be drawn at the bottom of the vertical line, at each Low value.
		/// </remarks>
		[Browsable(true)]
		public TSeriesPointer LowPointer
		{
			get
			{
				TSeriesPointer result = FLowPointer;
				return result;
			}
			[param: In]
			set
			{
				SetLowPointer(value);
			}
		}

		static THighLowLineSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeHighLowLine.Units.TeeHighLowLine).TypeHandle);
		}

		private static bool PointerClicked([In] ref PointXY point, TSeriesPointer pointer, int tmpX, int tmpY)
		{
			// A hit needs a visible pointer whose style draws something, and a click strictly
			// within HorizSize and VertSize of the centre; e.g. HorizSize 4 at x=100 accepts x
			// from 97 to 103.
			return ( pointer.Visible && pointer.Style != TSeriesPointerStyle.psNothing && System.Math.Abs(tmpX - point.x) < pointer.HorizSize && System.Math.Abs(tmpY - point.y) < pointer.VertSize );
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HighLowLineSeriesClass : TBaseHighLowSeries.BaseHighLowSeriesClass
		{
			
			public HighLowLineSeriesClass()
			{
				FClassParent = TBaseHighLowSeries.BaseHighLowSeriesClass.ckw;
				FInstanceTypeHandle = typeof(THighLowLineSeries).TypeHandle;
			}
			
			static HighLowLineSeriesClass()
			{
				// Builds the shared class object, then makes sure the static constructor of the
				// series type has run.
				SharedClassInstance = new HighLowLineSeriesClass();
				RuntimeHelpers.RunClassConstructor(typeof(THighLowLineSeries).TypeHandle);
			}
			
			protected internal override string GetEditorClass()
			{
				string result = "THighLowLineEditor";
				return result;
			}
			
			public override object CreateInstance(Component AOwner)
			{
				object result = (object)(new THighLowLineSeries(AOwner));
				return result;
			}
		}
	}
}
