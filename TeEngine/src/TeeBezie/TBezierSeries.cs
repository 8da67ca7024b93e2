/*
 * Draws a chart series as Bezier curves through its data points, using each point as a control
 * point rather than as a point the curve must pass through. DrawAllValues converts every value to
 * screen coordinates in a BezierPointsState buffer and moves the pen to the first point. It then
 * calls DrawBezierSegment for each segment of the chosen style, or hands the whole buffer to the
 * Win32 PolyBezierTo call in the 2D Windows style. BezierStyle and NumBezierPoints choose the
 * segment layout and smoothness. Most other members republish base-class properties and events
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using TeEngine;
using TeCanvas;
using Series;
namespace TeeBezie
{
	[Borland.Delphi.TUnitName("TeeBezie")]
	public partial class TBezierSeries : Series.TCustomSeries
	{
		
		/// <summary>
		/// Fewer than two steps per segment raises ChartException and leaves FNumBezierPoints
		/// unchanged; any larger value is stored through the base SetIntegerProperty helper.
		/// </summary>
		internal void SetBezierPoints(int Value)
		{
			
			if (Value < 2)
			{
				throw new TeEngine.ChartException(TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints);
			}
			SetIntegerProperty(ref FNumBezierPoints, Value);
		}
		
		internal void SetBezierStyle(TBezierStyle Value)
		{
			// Repaints only when the style actually changes, so setting the same style again is
			// free.
			if (FBezierStyle != Value)
			{
				FBezierStyle = Value;
				Repaint();
			}
		}
		
		/// <summary>
		/// Draws one quadratic (NumPoints 3) or cubic (NumPoints 4) segment whose last control
		/// point is tmpPoints[First], using the 3 or 4 points ending there. It uses straight lines
		/// from the pen's current position, which must already sit at the segment's first control
		/// point. That point is either where DrawAllValues moved the pen, or where the previous
		/// segment ended.
		/// </summary>
		private static void DrawBezierSegment(ref BezierPointsState state, TBezierSeries Self, int NumPoints, int First)
		{
			double t, t2, tInv, tInv2;
			TChartSeries t3;
			TCustomAxisPanel c;
			double aux, aux1, aux2;
			Borland.Vcl.TPoint p1, p2, p3, p4 = new Borland.Vcl.TPoint();
			Borland.Vcl.TPoint pt = new Borland.Vcl.TPoint();
			int I;
			
			t3 = Self;
			// If First is past the last value, nothing is drawn, so callers may ask for a segment
			// the data is too short to fill.
			if (t3.XValues.Count > First)
			{
				// Each segment takes the color of the value at its end point.
				if (Self.ColorEachLine)
				{
					Self.ParentChart.Canvas.AssignVisiblePenColor(Self.LinePen, Self.get_ValueColor(First));
				}
				if (NumPoints == 4)
				{
					p1 = state.tmpPoints[First - 3];
					p2 = state.tmpPoints[First - 2];
					p3 = state.tmpPoints[First - 1];
					p4 = state.tmpPoints[First - 0];
				}
				else
				{
					p1 = state.tmpPoints[First - 2];
					p2 = state.tmpPoints[First - 1];
					p3 = state.tmpPoints[First - 0];
				}
				// Steps start at 1, not 0, because t = 0 is the segment's first control point,
				// where the pen already is; I = FNumBezierPoints gives t = 1, the end point
				// exactly.
				for (I = 1; I <= Self.FNumBezierPoints; I++)
				{
					t = (double) ((double) I / (double) Self.FNumBezierPoints);
					t2 = t * t;
					tInv = 1.0 - t;
					// Quadratic form (1-t)²·p1 + 2(1-t)t·p2 + t²·p3. With 32 steps, I = 16 gives t
					// = 0.5 and weights 0.25, 0.5, 0.25, so X values 0, 100, 200 give pt.X = 100.
					if (NumPoints == 3)
					{
						aux = tInv * tInv;
						pt.X = (int) System.Math.Round((double) ((double) (p1.X) * Convert.ToDouble(aux)) + (double) (2 * p2.X) * tInv * t + (double) (p3.X) * t2);
						pt.Y = (int) System.Math.Round((double) ((double) (p1.Y) * Convert.ToDouble(aux)) + (double) (2 * p2.Y) * tInv * t + (double) (p3.Y) * t2);
					}
					else
					{
						// Cubic form (1-t)³·p1 + 3(1-t)²t·p2 + 3t²(1-t)·p3 + t³·p4. At t = 0.5 the
						// weights are 0.125, 0.375, 0.375, 0.125.
						tInv2 = tInv * tInv;
						aux1 = tInv * tInv2;
						aux2 = t * t2;
						pt.X = (int) System.Math.Round((double) ((double) (p1.X) * Convert.ToDouble(aux1)) + (double) (3 * p2.X) * tInv2 * t + (3 * t2) * tInv * p3.X + (double) (p4.X) * aux2);
						pt.Y = (int) System.Math.Round((double) ((double) (p1.Y) * Convert.ToDouble(aux1)) + (double) (3 * p2.Y) * tInv2 * t + (3 * t2) * tInv * p3.Y + (double) (p4.Y) * aux2);
					}
					c = Self.ParentChart;
					if (c.View3D)
					{
						c.Canvas.LineTo3D(pt.X, pt.Y, Self.StartZ);
					}
					else
					{
						c.Canvas.LineTo(pt);
					}
				}
			}
		}
		
		/// <summary>
		/// The point buffer lives in a local state value that is passed by ref to
		/// DrawBezierSegment, so the screen positions are computed once per paint and shared by all
		/// segments.
		/// </summary>
		protected internal override void DrawAllValues()
		{
			BezierPointsState e = default(BezierPointsState);
			int I;
			TeCanvas.TCanvas3D t;
			int d = this.XValues.Count;
			TCustomAxisPanel ca;
			int EndI;
			Borland.Vcl.TPen pe;
			Borland.Vcl.TPoint[] OldPoints = e.tmpPoints;
			e.tmpPoints = default(Borland.Vcl.TPoint[]);
			int NewLength = d;
			if (d < 0) NewLength = 0;
			e.tmpPoints = new Borland.Vcl.TPoint[NewLength];
			if (d > 0 && OldPoints != null)
			{
				int dd;
				dd = OldPoints.Length;
				if (dd > d)
					dd = d;
				if (dd > 0)
					System.Array.Copy(OldPoints, e.tmpPoints, dd);
			}
			
			// Screen positions come from the series' own CalcXPos/CalcYPos, so axis scaling and
			// zoom are already applied to every control point.
			for (I = 0; I < d; I++)
			{
				e.tmpPoints[I].X = this.CalcXPos(I);
				e.tmpPoints[I].Y = this.CalcYPos(I);
			}
			ca = ParentChart;
			t = ca.Canvas;
			pe = this.LinePen;
			t.AssignVisiblePenColor(pe, pe.Color);
			// A clear brush and transparent background mode mean only the pen strokes are painted.
			t.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
			t.BackMode = TeCanvas.TCanvasBackMode.cbmTransparent;
			// This sets the pen's starting position at point 0, which the first segment and
			// PolyBezierTo both draw from.
			if (ca.View3D)
			{
				t.MoveTo3D(e.tmpPoints[0].X, e.tmpPoints[0].Y, StartZ);
			}
			else
			{
				t.MoveTo(e.tmpPoints[0]);
			}
			switch (FBezierStyle)
			{
				// In 3D a quadratic segment covers points 0–2, then cubic segments end at points
				// 5, 8, 11 and so on, each sharing its first control point with the previous
				// segment's end.
				case TBezierStyle.bsWindows: 
					if (ca.View3D)
					{
						DrawBezierSegment(ref e, this, 3, 2);
						I = 5;
						while (I <= this.Count() - 1)
						{
							DrawBezierSegment(ref e, this, 4, I);
							I += 3;
						}
					}
					else
					{
						// PolyBezierTo needs three points per cubic segment, so the count is
						// rounded down to a multiple of 3. For example, 7 values pass 6 points,
						// which make two segments; the leftover point is not curved.
						Borland.Vcl.Units.Windows.PolyBezierTo(t.Handle, e.tmpPoints, (uint) (3 * (d / 3)));
					}
					break;
				// Quadratic segments end at points 2, 4, 6 and so on, each starting where the last
				// ended. With 7 values every point is used; with 6, point 5 is left out of the
				// curve.
				case TBezierStyle.bsBezier3: 
					DrawBezierSegment(ref e, this, 3, 2);
					I = 4;
					while (I <= this.Count() - 1)
					{
						DrawBezierSegment(ref e, this, 3, I);
						I += 2;
					}
					break;
				// Cubic segments end at points 3, 6, 9 and so on, so only values up to the last
				// multiple of 3 shape the curve.
				case TBezierStyle.bsBezier4: 
					DrawBezierSegment(ref e, this, 4, 3);
					I = 6;
					while (I <= this.Count() - 1)
					{
						DrawBezierSegment(ref e, this, 4, I);
						I += 3;
					}
					break;
				default: 
					break;
			
			}
			// Markers are drawn after the curve so they are painted on top of it, one for every
			// value, including those no segment used.
			if (Pointer.Visible)
			{
				EndI = d - 1;
				for (I = 0; I <= EndI; I++)
				{
					DrawPointer(e.tmpPoints[I].X, e.tmpPoints[I].Y, get_ValueColor(I), I);
				}
			}
			e.tmpPoints = default(Borland.Vcl.TPoint[]);
		}
		
		/// <summary>
		/// Three sample values are exactly one quadratic segment in the bsBezier3 style set below,
		/// so the gallery preview shows one full curve.
		/// </summary>
		protected internal override void PrepareForGallery(bool IsEnabled)
		{
			base.PrepareForGallery(IsEnabled);
			FillSampleValues(3);
			ColorEachPoint = IsEnabled;
			Pointer.Draw3D = false;
			BezierStyle = TBezierStyle.bsBezier3;
		}
		
		/// <summary>
		/// Keeps the curve's pen in step with the series color; without this, changing the series
		/// color would not recolor the line.
		/// </summary>
		protected internal override void SetSeriesColor(Borland.Vcl.TColor AColor)
		{
			base.SetSeriesColor(AColor);
			LinePen.Color = AColor;
		}
		
		/// <summary>
		/// New series default to the Windows style with 32 interpolation steps per segment.
		/// </summary>
		public TBezierSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FBezierStyle = TBezierStyle.bsWindows;
			this.FNumBezierPoints = 32;
		}

		[ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		public partial class BezierSeriesClassInfo : Series.TCustomSeries.SeriesFactory
		{
			/// <summary>
			/// Factory metadata that lets the chart framework create TBezierSeries by class, linked
			/// to the shared parent class record.
			/// </summary>
			public BezierSeriesClassInfo()
			{
				FInstanceTypeHandle = typeof(TBezierSeries).TypeHandle;
				FClassParent = Series.TCustomSeries.SeriesFactory.cev;
			}
			
			/// <summary>
			/// Builds the single class-info instance and forces TBezierSeries' static constructor
			/// to run, so its unit is initialized before any instance is created.
			/// </summary>
			static BezierSeriesClassInfo()
			{
				ClassInstance = new TBezierSeries.BezierSeriesClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBezierSeries).TypeHandle);
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = new TBezierSeries(AOwner);
				return result;
			}
		}
		
		/// <summary>
		/// Copies the two Bezier fields directly, bypassing SetBezierPoints and SetBezierStyle, so
		/// no range check or repaint happens here. Any other source only gets the base-class copy.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TBezierSeries)
			{
				TBezierSeries tmp = Source as TBezierSeries;
				FBezierStyle = tmp.FBezierStyle;
				this.FNumBezierPoints = tmp.FNumBezierPoints;
			}
			base.Assign(Source);
		}
		
		/// <summary>
		/// This and the following 'new' members redeclare base-class members with Browsable(true)
		/// and default-value attributes so they show in the property browser. They forward every
		/// get, set, add and remove to the base unchanged.
		/// </summary>
		[
		DefaultValue(-1),
		Browsable(true)
		]
		new public bool Active
		{
			get
			{
				return base.Active;
			}
			set
			{
				base.Active = value;
			}
		}
		
		[
		DefaultValue(0),
		Browsable(true)
		]
		new public bool ColorEachPoint
		{
			get
			{
				return base.ColorEachPoint;
			}
			set
			{
				base.ColorEachPoint = value;
			}
		}
		
		[Browsable(true)]
		new public string ColorSource
		{
			get
			{
				return base.ColorSource;
			}
			set
			{
				base.ColorSource = value;
			}
		}
		
		[
		DefaultValue(0),
		Browsable(true)
		]
		new public Borland.Vcl.TCursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
			}
		}
		
		[
		DefaultValue(1),
		Browsable(true)
		]
		new public THorizAxis HorizAxis
		{
			get
			{
				return base.HorizAxis;
			}
			set
			{
				base.HorizAxis = value;
			}
		}
		
		[Browsable(true)]
		new public TSeriesMarks Marks
		{
			get
			{
				return base.Marks;
			}
			set
			{
				base.Marks = value;
			}
		}

		
		public TCustomAxisPanel get_ParentChart()
		{
			TCustomAxisPanel result;
			
			result = base.ParentChart;
			return result;
		}
		
		public void set_ParentChart(TCustomAxisPanel Value)
		{
			base.ParentChart = Value;
		}
		
		public bool stored_ParentChart()
		{
			bool result;
			
			result = base.stored_ParentChart();
			return result;
		}
		
		[Browsable(true)]
		public System.ComponentModel.Component DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
			}
		}

		
		public string get_PercentFormat()
		{
			string result;
			
			result = base.PercentFormat;
			return result;
		}
		
		public void set_PercentFormat(string Value)
		{
			base.PercentFormat = Value;
		}
		
		public bool stored_PercentFormat()
		{
			bool result;
			
			result = base.stored_PercentFormat();
			return result;
		}

		
		public Borland.Vcl.TColor get_SeriesColor()
		{
			Borland.Vcl.TColor result;
			
			result = base.SeriesColor;
			return result;
		}
		
		public void set_SeriesColor(Borland.Vcl.TColor AColor)
		{
			base.SeriesColor = AColor;
		}
		
		public bool stored_SeriesColor()
		{
			bool result;
			
			result = base.stored_SeriesColor();
			return result;
		}
		
		[
		DefaultValue(-1),
		Browsable(true)
		]
		new public bool ShowInLegend
		{
			get
			{
				return base.ShowInLegend;
			}
			set
			{
				base.ShowInLegend = value;
			}
		}
		
		[Browsable(true)]
		new public string Title
		{
			get
			{
				return base.Title;
			}
			set
			{
				base.Title = value;
			}
		}

		
		public string get_ValueFormat()
		{
			string result;
			
			result = base.ValueFormat;
			return result;
		}
		
		public void set_ValueFormat(string Value)
		{
			base.ValueFormat = Value;
		}
		
		public bool stored_ValueFormat()
		{
			bool result;
			
			result = base.stored_ValueFormat();
			return result;
		}
		
		[
		DefaultValue(0),
		Browsable(true)
		]
		new public TVertAxis VertAxis
		{
			get
			{
				return base.VertAxis;
			}
			set
			{
				base.VertAxis = value;
			}
		}
		
		[Browsable(true)]
		new public string XLabelsSource
		{
			get
			{
				return base.XLabelsSource;
			}
			set
			{
				base.XLabelsSource = value;
			}
		}

		/// <summary>
		/// Synchronized accessors lock on this instance while forwarding to the base handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_AfterDrawValues()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = base.get_AfterDrawValues();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_AfterDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			
			base.set_AfterDrawValues(Value);
		}
		
		public event Borland.Vcl.TNotifyEvent AfterDrawValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.AfterDrawValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterDrawValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_BeforeDrawValues()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = base.get_BeforeDrawValues();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_BeforeDrawValues(Borland.Vcl.TNotifyEvent Value)
		{
			
			base.set_BeforeDrawValues(Value);
		}
		
		public event Borland.Vcl.TNotifyEvent BeforeDrawValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeDrawValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeDrawValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesOnAfterAdd get_OnAfterAdd()
		{
			TSeriesOnAfterAdd result;
			
			result = base.get_OnAfterAdd();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterAdd(TSeriesOnAfterAdd Value)
		{
			
			base.set_OnAfterAdd(Value);
		}
		
		public event TSeriesOnAfterAdd OnAfterAdd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnAfterAdd += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnAfterAdd -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesOnBeforeAdd get_OnBeforeAdd()
		{
			TSeriesOnBeforeAdd result;
			
			result = base.get_OnBeforeAdd();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforeAdd(TSeriesOnBeforeAdd Value)
		{
			
			base.set_OnBeforeAdd(Value);
		}
		
		public event TSeriesOnBeforeAdd OnBeforeAdd
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnBeforeAdd += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnBeforeAdd -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesOnClear get_OnClearValues()
		{
			TSeriesOnClear result;
			
			result = base.get_OnClearValues();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClearValues(TSeriesOnClear Value)
		{
			
			base.set_OnClearValues(Value);
		}
		
		public event TSeriesOnClear OnClearValues
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClearValues += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClearValues -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesClick get_OnClick()
		{
			TSeriesClick result;
			
			result = base.get_OnClick();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TSeriesClick Value)
		{
			
			base.set_OnClick(Value);
		}
		
		public event TSeriesClick OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesClick get_OnDblClick()
		{
			TSeriesClick result;
			
			result = base.get_OnDblClick();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TSeriesClick Value)
		{
			
			base.set_OnDblClick(Value);
		}
		
		public event TSeriesClick OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnDblClick += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDblClick -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSeriesOnGetMarkText get_OnGetMarkText()
		{
			TSeriesOnGetMarkText result;
			
			result = base.get_OnGetMarkText();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetMarkText(TSeriesOnGetMarkText Value)
		{
			
			base.set_OnGetMarkText(Value);
		}
		
		public event TSeriesOnGetMarkText OnGetMarkText
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetMarkText += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetMarkText -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseEnter()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = base.get_OnMouseEnter();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
		{
			
			base.set_OnMouseEnter(Value);
		}
		
		public event Borland.Vcl.TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnMouseLeave()
		{
			Borland.Vcl.TNotifyEvent result;
			
			result = base.get_OnMouseLeave();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
		{
			
			base.set_OnMouseLeave(Value);
		}
		
		public event Borland.Vcl.TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseLeave += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseLeave -= value;
			}
		}
		
		/// <summary>
		/// Reads return the stored style; writes go through SetBezierStyle so a change triggers a
		/// repaint.
		/// </summary>
		[
		DefaultValue(0),
		Browsable(true)
		]
		public TBezierStyle BezierStyle
		{
			get
			{
				TBezierStyle result;
				
				result = FBezierStyle;
				return result;
			}
			set
			{
				SetBezierStyle(value);
			}
		}
		
		[Browsable(true)]
		public TeCanvas.TChartPen LinePen
		{
			get
			{
				TeCanvas.TChartPen result;
				
				result = base.LinePen;
				return result;
			}
			set
			{
				base.LinePen = value;
			}
		}
		
		/// <summary>
		/// Writes go through SetBezierPoints, so values below 2 raise ChartException.
		/// </summary>
		[
		DefaultValue(32),
		Browsable(true)
		]
		public int NumBezierPoints
		{
			get
			{
				int result;
				
				result = FNumBezierPoints;
				return result;
			}
			set
			{
				SetBezierPoints(value);
			}
		}
		
		[Browsable(true)]
		public TeEngine.TSeriesPointer Pointer
		{
			get
			{
				TeEngine.TSeriesPointer result;
				
				result = base.Pointer;
				return result;
			}
			set
			{
				base.Pointer = value;
			}
		}
		
		[Browsable(true)]
		public TeEngine.TChartValueList XValues
		{
			get
			{
				TeEngine.TChartValueList result;
				
				result = base.XValues;
				return result;
			}
			set
			{
				base.XValues = value;
			}
		}
		
		[Browsable(true)]
		public TeEngine.TChartValueList YValues
		{
			get
			{
				TeEngine.TChartValueList result;
				
				result = base.YValues;
				return result;
			}
			set
			{
				base.YValues = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Series.TSeriesClickPointerEvent get_OnClickPointer()
		{
			Series.TSeriesClickPointerEvent result;
			
			result = base.get_OnClickPointer();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClickPointer(Series.TSeriesClickPointerEvent Value)
		{
			
			base.set_OnClickPointer(Value);
		}
		
		public event Series.TSeriesClickPointerEvent OnClickPointer
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnClickPointer += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnClickPointer -= value;
			}
		}
		
		/// <summary>
		/// Forces the TeeBezie unit's class constructor to run before this class is first used.
		/// </summary>
		static TBezierSeries()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBezie.Units.TeeBezie).TypeHandle);
		}
	}
}
