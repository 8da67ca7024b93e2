/*
 * Defines two gauge pointer kinds that paint onto the owning chart's canvas: a range pointer that
 * draws a filled band between two angles, and a series pointer that draws one tick or marker per
 * call. Each property setter stores its value and repaints the chart only when the value changes
 * and a parent chart exists. Callers supply the angles, the bounding rectangle and the precomputed
 * tick points, and the pointer turns them into polygons or marker shapes. Each class pairs with a
 * nested factory whose static constructor creates the shared Instance and links it to its parent
 * factory.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeLinearGauge
{
	[Borland.Delphi.TUnitNameAttribute("TeeLinearGauge")]
	public partial class TGaugePointerRange : TGaugeSeriesPointer
	{
		/// <summary>
		/// Repaints only on a real change, so assigning the same value costs nothing; with no
		/// parent chart yet the value is just stored.
		/// </summary>
		internal void SetEndValue([In]double Value)
		{
			if (FEndValue != Value)
			{
				FEndValue = Value;
				if (ParentChart != null)
				{
					ParentChart.Invalidate();
				}
			}
		}

		internal void SetStartValue([In]double Value)
		{
			if (FStartValue != Value)
			{
				FStartValue = Value;
				if (ParentChart != null)
				{
					ParentChart.Invalidate();
				}
			}
		}

		/// <summary>
		/// Appends the point at radius along the current direction (tmpCos, tmpSin) from the centre
		/// (tmpX, tmpY) and advances count; the caller must have sized circle for every call.
		/// </summary>
		private static void AddPoint([In]ref LinearGaugeState state, [In]double radius)
		{
			state.circle[state.count].X = (int)(state.tmpX + (long)System.Math.Round(radius * state.tmpCos));
			state.circle[state.count].Y = (int)(state.tmpY + (long)System.Math.Round(radius * state.tmpSin));
			state.count = state.count + 1;
		}

		/// <summary>
		/// Builds a closed band: an outer arc walked forward at half the rectangle's smaller side,
		/// then an inner edge walked backward whose radius shrinks exponentially with angle, scaled
		/// by VertSize.
		/// </summary>
		public void Draw([In]double StartAngle, [In]double EndAngle, [In]TRect Rectangle)
		{
			LinearGaugeState state = default(LinearGaugeState);
			if (Visible)
			{
				PrepareCanvas(ParentChart.Canvas, Color);
				// Worked case: StartAngle 30 and EndAngle 120 give span 90, firstAngle 120,
				// lastAngle 210 and steps 90, so circle holds 180 points.
				int span = (int)System.Math.Abs((long)System.Math.Round(EndAngle - StartAngle));
				double firstAngle = StartAngle + 90d;
				double lastAngle = firstAngle + span;
				int steps = (int)((long)System.Math.Round(lastAngle) - (long)System.Math.Round(firstAngle));
				// With fewer than two steps no band is drawn.
				if (steps >= 2)
				{
					// Each loop runs lastStep - firstStep + 1 = steps times, so the two passes
					// fill exactly 2 * steps slots.
					state.circle = new TPoint[2 * steps];
					int size = Borland.Vcl.Units.Math.Min(Rectangle.Right - Rectangle.Left, Rectangle.Bottom - Rectangle.Top);
					state.tmpX = (Rectangle.Left + Rectangle.Right) / 2;
					state.tmpY = (Rectangle.Top + Rectangle.Bottom) / 2;
					state.count = 0;
					int firstStep = (int)(long)System.Math.Round(firstAngle);
					int lastStep = (int)((long)System.Math.Round(lastAngle) - 1L);
					for (int step = firstStep; step <= lastStep; step++)
					{
						Borland.Vcl.Units.Math.SinCos(step * TeCanvas.Units.TeCanvas.TeePiStep, ref state.tmpSin, ref state.tmpCos);
						AddPoint(ref state, size * 0.5);
					}
					double radius = size * 0.5;
					double factor = -VertSize * 0.01;
					// Walking back over the same steps joins the inner edge to the end of the
					// outer arc, so the polygon closes without crossing itself.
					for (int step = lastStep; step >= firstStep; step--)
					{
						double angle = step * TeCanvas.Units.TeCanvas.TeePiStep;
						Borland.Vcl.Units.Math.SinCos(angle, ref state.tmpSin, ref state.tmpCos);
						AddPoint(ref state, radius * Borland.Delphi.Units.System.Exp(angle * factor));
					}
					if (Gradient.Visible)
					{
						// The gradient direction follows the start angle, rounded to a whole
						// number.
						Gradient.Angle = (int)(long)System.Math.Round(StartAngle - 90D);
						ParentChart.Canvas.PolygonGradient(state.circle, Gradient);
					}
					else
					{
						ParentChart.Canvas.Polygon(state.circle);
					}
					state.circle = null;
				}
			}
		}

		[Browsable(true)]
		public double EndValue
		{
			[param: In]
			set
			{
				SetEndValue(value);
			}
			get
			{
				double result = FEndValue;
				return result;
			}
		}

		[Browsable(true)]
		public double StartValue
		{
			[param: In]
			set
			{
				SetStartValue(value);
			}
			get
			{
				double result = FStartValue;
				return result;
			}
		}

		public TGaugePointerRange(TeEngine.TChartSeries AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Runs the unit's class constructor before this type is first used.
		/// </summary>
		static TGaugePointerRange()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.Units.TeeLinearGauge).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GaugePointerRangeFactory : TeeLinearGauge.TGaugeSeriesPointer.GaugeSeriesPointerFactory
		{
			public GaugePointerRangeFactory()
			{
				FInstanceTypeHandle = typeof(TGaugePointerRange).TypeHandle;
				FClassParent = TeeLinearGauge.TGaugeSeriesPointer.GaugeSeriesPointerFactory.Instance;
			}

			public virtual object CreatePointer(TeEngine.TChartSeries AOwner)
			{
				object result = new TGaugePointerRange(AOwner);
				return result;
			}

			/// <summary>
			/// Creates the shared factory Instance, whose constructor links it to the series
			/// pointer factory as its parent.
			/// </summary>
			static GaugePointerRangeFactory()
			{
				Instance = new TeeLinearGauge.TGaugePointerRange.GaugePointerRangeFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.TGaugePointerRange).TypeHandle);
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeeLinearGauge")]
	public partial class TGaugeSeriesPointer : TeEngine.TSeriesPointer
	{
		internal void SetGaugeStyle([In]TGaugePointerStyles Value)
		{
			if (FGaugeStyle != Value)
			{
				FGaugeStyle = Value;
				if (ParentChart != null)
				{
					ParentChart.Invalidate();
				}
			}
		}

		protected internal void SetValues(int x, int y, int horiz, int vert)
		{
			// The shadow's vertical and horizontal sizes give an angle via ArcTan2; the factor
			// converts radians to degrees, then 90 is added.
			IStartAngle = 90D + Borland.Vcl.Units.Math.ArcTan2((double)Shadow.VertSize, (double)Shadow.HorizSize) * 57.29577951308232;
			// Worked case: x 100, y 50, horiz 3, vert 10 give X bounds 97..103 and Y bounds
			// 40..60; the Small box is inset by 2 across and by 2 * horiz up and down, giving
			// 99..101 and 46..54.
			PXMinus = x - horiz;
			PXPlus = x + horiz;
			PYMinus = y - vert;
			PYPlus = y + vert;
			PXMinusSmall = PXMinus + 2;
			PXPlusSmall = PXPlus - 2;
			PYMinusSmall = PYMinus + (horiz << 1);
			PYPlusSmall = PYPlus - (horiz << 1);
		}

		/// <summary>
		/// gpTick fills a quadrilateral through the four plus/minus corner points; gpMinorTick
		/// draws a circle at Outer; every other style draws the pointer's own Style at Outer.
		/// </summary>
		public void Draw([In]TPoint Inner, [In]TPoint InnerPlus, [In]TPoint InnerMinus, [In]TPoint Outer, [In]TPoint OuterPlus, [In]TPoint OuterMinus)
		{
			if (Visible)
			{
				if (GaugeStyle == TGaugePointerStyles.gpTick)
				{
					PrepareCanvas(ParentChart.Canvas, Color);
					ParentChart.Canvas.Polygon(new TPoint[] { OuterPlus, OuterMinus, InnerMinus, InnerPlus });
				}
				else
				{
					PrepareCanvas(ParentChart.Canvas, Color);
					if (GaugeStyle == TGaugePointerStyles.gpMinorTick)
					{
						Draw(Outer.X, Outer.Y, Color, TeEngine.TSeriesPointerStyle.psCircle);
					}
					else
					{
						Draw(Outer.X, Outer.Y, Color, Style);
					}
				}
			}
		}

		[Browsable(true)]
		public TGaugePointerStyles GaugeStyle
		{
			[param: In]
			set
			{
				SetGaugeStyle(value);
			}
			get
			{
				TGaugePointerStyles result = FGaugeStyle;
				return result;
			}
		}

		public TGaugeSeriesPointer(TeEngine.TChartSeries AOwner) : base(AOwner)
		{
		}

		static TGaugeSeriesPointer()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.Units.TeeLinearGauge).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class GaugeSeriesPointerFactory : TeEngine.TSeriesPointer.SeriesPointerFactory
		{
			public GaugeSeriesPointerFactory()
			{
				FInstanceTypeHandle = typeof(TeeLinearGauge.TGaugeSeriesPointer).TypeHandle;
				FClassParent = TeEngine.TSeriesPointer.SeriesPointerFactory.Instance2;
			}

			public virtual object CreatePointer(TeEngine.TChartSeries AOwner)
			{
				object result = new TGaugeSeriesPointer(AOwner);
				return result;
			}

			/// <summary>
			/// Stores the shared factory Instance, then makes sure the pointer class's own static
			/// setup has run.
			/// </summary>
			static GaugeSeriesPointerFactory()
			{
				TGaugeSeriesPointer.GaugeSeriesPointerFactory.Instance = new TGaugeSeriesPointer.GaugeSeriesPointerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.TGaugeSeriesPointer).TypeHandle);
			}
		}
	}
}
