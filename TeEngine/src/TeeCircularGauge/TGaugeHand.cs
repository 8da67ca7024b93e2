/*
 * Defines the needle of a circular gauge as a pointer subclass. The constructor gives it a
 * gradient fill, a hidden outline and a shadow. The Distance and Offset setters repaint the parent
 * chart when a value changes. Draw caches the sine and cosine of the angle in a GaugeDrawState,
 * and InternalXYPos and Rotate read that state to place five polygon vertices around a center. A
 * nested factory creates hands for an owning series.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeCircularGauge
{
	[Borland.Delphi.TUnitName("TeeCircularGauge")]
	public partial class TGaugeHand : TeeLinearGauge.TGaugeSeriesPointer
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TGaugeHandFactory : TeeLinearGauge.TGaugeSeriesPointer.GaugeSeriesPointerFactory
		{
			public TGaugeHandFactory()
			{
				FInstanceTypeHandle = typeof(TGaugeHand).TypeHandle;
				FClassParent = TeeLinearGauge.TGaugeSeriesPointer.GaugeSeriesPointerFactory.cuq;
			}	// of constructor
			
			static TGaugeHandFactory()
			{
				// Builds the shared factory instance and then forces TGaugeHand's static
				// constructor, so the unit is set up before any hand is made.
				cuz = new TGaugeHand.TGaugeHandFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TGaugeHand).TypeHandle);
			}	// of static constructor
			
			public virtual object CreatePointer(TeEngine.TChartSeries AOwner)
			{
				object Result;
				Result = new TGaugeHand(AOwner);
				return Result;
			}	// of function CreatePointer
		}	// of class TGaugeHandFactory
		
		internal void SetDistance([In] int Value)
		{
			// The chart is repainted only on a real change, and only when the hand is attached to
			// a chart.
			if (FDistance != Value)
			{
				FDistance = Value;
				if (! (ParentChart == null))
				{
					ParentChart.Invalidate();
				}
			}
		}
		
		internal void SetOffset([In] int Value)
		{
			if (FOffset != Value)
			{
				FOffset = Value;
				if (! (ParentChart == null))
				{
					ParentChart.Invalidate();
				}
			}
		}
		
		public TGaugeHand(TeEngine.TChartSeries AOwner) : base(AOwner)
		{
			// VertSize is copied from Distance here, so the hand starts 30 long and extends
			// HorizSize 5 either side of its axis. Palette entries 12 to 15 of the owning gauge
			// supply the outline and gradient colors.
			FDistance = 30;
			FOffset = 80;
			GaugeStyle = TeeLinearGauge.TGaugePointerStyles.gpHand;
			HorizSize = 5;
			VertSize = FDistance;
			Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
			Brush.Color = Borland.Vcl.TColor.clBlack;
			Pen.Color = (AOwner as TeeNumericGauge.TCustomGauge).GetPaletteColor(12);
			Pen.Visible = false;
			Pen.Width = 1;
			Gradient.Visible = true;
			Gradient.EndColor = (AOwner as TeeNumericGauge.TCustomGauge).GetPaletteColor(13);
			Gradient.MidColor = (AOwner as TeeNumericGauge.TCustomGauge).GetPaletteColor(14);
			Gradient.StartColor = (AOwner as TeeNumericGauge.TCustomGauge).GetPaletteColor(15);
			Gradient.Direction = TeCanvas.TGradientDirection.gdLeftRight;
			Shadow.Color = Borland.Vcl.TColor.clBlack;
			Shadow.Size = 5;
			Shadow.Visible = true;
		}	// of constructor
		
		private static Borland.Vcl.TPoint Rotate([In] ref GaugeDrawState a, [In] int AX, [In] int AY)
		{
			Borland.Vcl.TPoint Result;
			// Rotates the local point (AX, AY) about Center using the cached sine and cosine, with
			// X subtracted. At angle 0, (5, -80) maps to (Center.X - 5, Center.Y - 80).
			Result.X = (int) (a.Center.X - (long) System.Math.Round(AX * a.tmpCos + AY * a.tmpSin));
			Result.Y = (int) (a.Center.Y + (long) System.Math.Round(- AX * a.tmpSin + AY * a.tmpCos));
			return Result;
		}	// of function Rotate
		
		private static void InternalXYPos([In] TGaugeHand Self, [In] ref GaugeDrawState a, int xOff, int yOff)
		{
			// Vertices run base-left, base-right, right shoulder, tip, left shoulder. With the
			// defaults and zero offsets they are (-5,-80), (5,-80), (3,28), (0,30), (-3,28) before
			// rotation: the base is pulled back by Off and the shoulders are inset by 2.
			a.tmpP[0] = Rotate(ref a, xOff - Self.HorizSize, yOff - a.Off);
			a.tmpP[1] = Rotate(ref a, xOff + Self.HorizSize, yOff - a.Off);
			a.tmpP[2] = Rotate(ref a, xOff + Self.HorizSize - 2, yOff + Self.VertSize - 2);
			a.tmpP[3] = Rotate(ref a, xOff, yOff + Self.VertSize);
			a.tmpP[4] = Rotate(ref a, xOff - Self.HorizSize + 2, yOff + Self.VertSize - 2);
		}	// of function InternalXYPos
		
		public void Draw([In] double Angle, Borland.Vcl.TPoint Center, int Off)
		{
			GaugeDrawState a = default(GaugeDrawState);
			a.Off = Off;
			a.Center = Center;
			// Angle is scaled by TeePiStep before SinCos, and the results are stored once and
			// reused for all five vertices.
			Borland.Vcl.Units.Math.SinCos(Angle * TeCanvas.Units.TeCanvas.TeePiStep, ref a.tmpSin, ref a.tmpCos);
			a.tmpP = new Borland.Vcl.TPoint[5];
			// The shadow is drawn first, from the outline shifted by the shadow offsets, so the
			// hand painted next covers it.
			if (Shadow.Visible)
			{
				InternalXYPos(this, ref a, Shadow.HorizSize, Shadow.VertSize);
				Shadow.Draw(ParentChart.Canvas, a.tmpP);
			}	// if
			PrepareCanvas(ParentChart.Canvas, Color);
			InternalXYPos(this, ref a, 0, 0);
			if (Gradient.Visible)
			{
				Gradient.Draw(ParentChart.Canvas, ref a.tmpP, 0, false);
				// After the gradient fill the brush is cleared, so Polygon only strokes the
				// outline and does not paint over the gradient.
				ParentChart.Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
			}	// if
			ParentChart.Canvas.Polygon(a.tmpP);
		}	// of function Draw
		
		[DefaultValue(30)]
		[Browsable(true)]
		public int Distance
		{
			get
			{
				int Result = FDistance;
				return Result;
			}
			
			[param: In]
			set
			{
				SetDistance(value);
			}
		}	// of property Distance
		
		[Browsable(true)]
		[DefaultValue(80)]
		public int Offset
		{
			get
			{
				int Result = FOffset;
				return Result;
			}
			
			[param: In]
			set
			{
				SetOffset(value);
			}
		}	// of property Offset
		
		static TGaugeHand()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeCircularGauge.Units.TeeCircularGauge).TypeHandle);
		}	// of static constructor
	}	// of class TGaugeHand
}	// of namespace TeeCircularGauge
