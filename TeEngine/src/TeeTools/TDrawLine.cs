/*
 * Holds one drawn shape owned by a TDrawLineTool, with start and end points kept in axis units.
 * Coordinate setters go through the parent's SetDoubleProperty, and style and pen changes repaint
 * the parent. Clicked, DrawHandles and the handle rectangles all convert points to pixels with
 * Parent.AxisPoint. Each handle is a 7x7-pixel square centred on its point.
 */
namespace TeeTools
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;


	[Borland.Delphi.TUnitName("TeeTools")]
	public class TDrawLine : TCollectionItem
	{
		internal TeCanvas.TChartPen FPen;
		internal TDrawLineStyle FStyle;
		public TeCanvas.TFloatPoint EndPos;
		public TeCanvas.TFloatPoint StartPos;

		internal TDrawLineTool GetParent()
		{
			TDrawLineTool result = null;

			// Yields null when the collection owner is not a TDrawLineTool, and every member that
			// uses Parent then fails.
			result = Collection.Owner() as TDrawLineTool;

			return result;
		}

		internal TeCanvas.TChartPen GetPen()
		{
			TeCanvas.TChartPen result = null;

			if (FPen == null)
			{
				// The pen is created on first read as a copy of the parent's pen, and its changes
				// notify the parent's CanvasChanged.
				FPen = new TeCanvas.TChartPen(Parent.CanvasChanged);
				FPen.Assign(Parent.Pen);
			}
			result = FPen;

			return result;
		}

		internal double GetX0()
		{
			double result = 0.0;

			result = StartPos.X;

			return result;
		}

		internal double GetX1()
		{
			double result = 0.0;

			result = EndPos.X;

			return result;
		}

		internal double GetY0()
		{
			double result = 0.0;

			result = StartPos.Y;

			return result;
		}

		internal double GetY1()
		{
			double result = 0.0;

			result = EndPos.Y;

			return result;
		}

		internal bool IsPenStored()
		{
			bool result = false;

			// Persists the pen only when this item has its own pen.
			result = FPen != null;

			return result;
		}

		internal void SetPen([In] TeCanvas.TChartPen Value)
		{
			// A non-null value is copied into this item's pen, creating it first if needed. Null
			// frees the pen and repaints, and the next read makes a fresh copy of the parent's
			// pen.
			if (Value  != null)
				Pen.Assign(Value);
			else
			{
				object tmp0 = FPen;
				SysUtils.FreeAndNil(ref tmp0);
				FPen = tmp0 as TeCanvas.TChartPen;
				Parent.Repaint();
			}
		}

		internal void SetStyle(TDrawLineStyle Value)
		{
			// Repaints only when the style actually changes.
			if (FStyle != Value)
			{
				FStyle = Value;
				Parent.Repaint();
			}
		}

		internal void SetX0([In]double Value)
		{
			Parent.SetDoubleProperty(ref StartPos.X, Value);
		}

		internal void SetX1([In]double Value)
		{
			Parent.SetDoubleProperty(ref EndPos.X, Value);
		}

		internal void SetY0([In]double Value)
		{
			Parent.SetDoubleProperty(ref StartPos.Y, Value);
		}

		internal void SetY1([In]double Value)
		{
			Parent.SetDoubleProperty(ref EndPos.Y, Value);
		}

		public TDrawLine(TCollection Collection) : base(Collection)
		{
		}

		[Browsable(false)]
		public TDrawLineTool Parent 
		{
			get
			{ 
				return GetParent();
			}

		}

		public TeCanvas.TChartPen Pen
		{
			get
			{
				return GetPen();
			}

			[param: In]
			set
			{
				SetPen(value);
			}

		}

		public bool stored_Pen()
		{
			return IsPenStored();
		}

		[DefaultValue((short)0)][Browsable(true)]
		public TDrawLineStyle Style 
		{
			get
			{ 
				return FStyle;
			}

			set
			{ 
				SetStyle(value);
			}

		}

		[Browsable(true)]
		public double X0 
		{
			get
			{ 
				return GetX0();
			}

			[param: In]
			set
			{ 
				SetX0(value);
			}

		}

		[Browsable(true)]
		public double Y0 
		{
			get
			{ 
				return GetY0();
			}

			[param: In]
			set
			{ 
				SetY0(value);
			}

		}

		[Browsable(true)]
		public double X1 
		{
			get
			{ 
				return GetX1();
			}

			[param: In]
			set
			{ 
				SetX1(value);
			}

		}

		[Browsable(true)]
		public double Y1 
		{
			get
			{ 
				return GetY1();
			}

			[param: In]
			set
			{ 
				SetY1(value);
			}

		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Clears the parent's selection when it points at this item, so the tool doesn't
				// keep a reference to a destroyed item.
				if (this.Equals(Parent.ISelected))
					Parent.ISelected = null;
				FPen.Free();
				base.Destroy();

				Disposed_ = true;
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TDrawLine)
			{
				TDrawLine tmp3 = Source as TDrawLine;
				StartPos = tmp3.StartPos;
				EndPos = tmp3.EndPos;
				FStyle = tmp3.FStyle;
				// If the source has no pen of its own, this item's pen is freed too. Unlike
				// SetPen, this path doesn't repaint.
				if (tmp3.FPen != null)
					SetPen(tmp3.FPen);
				else
					if (FPen != null)
				{
					object tmp4 = FPen;
					SysUtils.FreeAndNil(ref tmp4);
					FPen = tmp4 as TeCanvas.TChartPen;
				}
			}
			else
				base.Assign(Source);
		}

		public bool Clicked(int X, int Y, TDrawLineHandle AHandle, [DefaultParameterValue(0)]int PixelsTolerance)
		{
			bool result;
			TPoint P = new TPoint();
			P.X = X;
			P.Y = Y;
			// Both points are converted to pixels once, before the switch.
			TPoint P0 = Parent.AxisPoint(StartPos);
			TPoint P1 = Parent.AxisPoint(EndPos);
			TRect R;
			switch (AHandle)
			{
				case TDrawLineHandle.chStart:
					R = StartHandle();
					// The comparisons are inclusive. For example, a point at pixel (100,50) gives
					// the box 97..103 by 47..53, so a click at (103,53) hits and one at (104,50)
					// misses.
					result = !(P.X < R.Left || P.Y < R.Top || P.X > R.Right || P.Y > R.Bottom);
					break;
				case TDrawLineHandle.chEnd:
					R = EndHandle();
					result = !(P.X < R.Left || P.Y < R.Top || P.X > R.Right || P.Y > R.Bottom);
					break;
				default:
					switch (Style)
					{
						case TDrawLineStyle.dlLine:
							result = TeeProcs.Units.TeeProcs.PointInLine(P, P0, P1, PixelsTolerance);
							break;
						case TDrawLineStyle.dlHorizParallel:
							// Tests two horizontal segments spanning the start and end X values,
							// one at the start Y and one at the end Y.
							result = TeeProcs.Units.TeeProcs.PointInLine(P, P0.X, P0.Y, P1.X, P0.Y, PixelsTolerance);
							if (!result)
								result = TeeProcs.Units.TeeProcs.PointInLine(P, P0.X, P1.Y, P1.X, P1.Y, PixelsTolerance);
							break;
						case TDrawLineStyle.dlRectangle:
						case TDrawLineStyle.dlEllipse:
							// Rectangle and ellipse hit anywhere inside the box, whichever corner
							// the start point is on screen.
							result = !(P.X < System.Math.Min(P0.X, P1.X) || P.Y < System.Math.Min(P0.Y, P1.Y) || P.X > System.Math.Max(P0.X, P1.X) || P.Y > System.Math.Max(P0.Y, P1.Y));
							break;
						default:
							// Any other style is tested on two vertical segments at the start and
							// end X values, each running from the start Y to the end Y.
							result = TeeProcs.Units.TeeProcs.PointInLine(P, P0.X, P0.Y, P0.X, P1.Y, PixelsTolerance);
							if (!result)
								result = TeeProcs.Units.TeeProcs.PointInLine(P, P1.X, P0.Y, P1.X, P1.Y, PixelsTolerance);
							break;
					}
					break;
			}

			return result;
		}

		public void DrawHandles()
		{
			TeCanvas.TCanvas3D ACanvas = Parent.ParentChart.Canvas;
			ACanvas.Brush.Style = TBrushStyle.bsSolid;
			// Silver handles on a black chart and black ones otherwise, so the handles stay
			// visible.
			if (Parent.ParentChart.Color == TColor.clBlack)
				ACanvas.Brush.Color = TColor.clSilver;
			else
				ACanvas.Brush.Color = TColor.clBlack;
			// Clearing the pen leaves only filled squares with no outline.
			ACanvas.Pen.Style = TPenStyle.psClear;
			ACanvas.RectangleWithZ(StartHandle(), 0);
			ACanvas.RectangleWithZ(EndHandle(), 0);
		}

		public TRect EndHandle()
		{
			TRect result = new TRect();
			TPoint P = Parent.AxisPoint(EndPos);
			result.Left = P.X - 3;
			result.Top = P.Y - 3;
			result.Bottom = P.Y + 3;
			result.Right = P.X + 3;

			return result;
		}

		public TRect StartHandle()
		{
			TRect result = new TRect();
			TPoint P = Parent.AxisPoint(StartPos);
			result.Left = P.X - 3;
			result.Top = P.Y - 3;
			result.Bottom = P.Y + 3;
			result.Right = P.X + 3;

			return result;
		}
	}
}
