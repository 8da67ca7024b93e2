/*
 * Defines three chart series types: two error series that re-expose inherited error settings as
 * browsable properties, and a high-low series that fills and outlines bands between consecutive
 * points of its high and low values. Each series has a nested descriptor class. The descriptor's
 * static constructor stores an instance in a static field and then forces the series' static
 * constructor to run. That constructor in turn forces the class constructor of
 * ErrorBar.Units.ErrorBar. THighLowSeries keeps OldX, OldY0 and OldY1 from one DrawValue call to
 * the next, so each band joins the previously drawn point to the current one; Clicked rebuilds the
 * same quadrilaterals for hit testing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

using TeCanvas;
using TeEngine;

namespace ErrorBar
{
	/// <summary>
	/// Every property here only forwards to the base member of the same name; the attributes are
	/// what make the inherited settings browsable and give their defaults.
	/// </summary>
	[TUnitName("ErrorBar")]
    public class TErrorBarSeries : TCustomErrorSeries
	{

		[Browsable(true)]
		public TChartPen ErrorPen {
			get {
				TChartPen result = base.ErrorPen;
				return result;
			}
			set {
				base.ErrorPen = value;
			}
		}
		[Browsable(true)]
		public TChartValueList ErrorValues {
			get {
				TChartValueList result = base.ErrorValues;
				return result;
			}
			set {
				base.ErrorValues = value;
			}
		}
		[DefaultValue(100),Browsable(true)]
		public int ErrorWidth {
			get {
				int result = base.ErrorWidth;
				return result;
			}
			set {
				base.ErrorWidth = value;
			}
		}
		[DefaultValue((short)0),Browsable(true)]
		public TErrorWidthUnits ErrorWidthUnits {
			get {
				TErrorWidthUnits result = base.ErrorWidthUnits;
				return result;
			}
			set {
				base.ErrorWidthUnits = value;
			}
		}
		/// <summary>
		/// The error pen width is set before the base preparation runs, so the base step sees the
		/// 2-pixel pen.
		/// </summary>
		protected internal override void  PrepareForGallery(bool IsEnabled)
		{
			ErrorPen.Width = 2;
			base.PrepareForGallery(IsEnabled);

		}
		/// <summary>
		/// Forcing the unit's class constructor guarantees its static initialization has run before
		/// this series type is used.
		/// </summary>
		static TErrorBarSeries()
		{
            RuntimeHelpers.RunClassConstructor(typeof(ErrorBar.Units.ErrorBar).TypeHandle);
		}

		public TErrorBarSeries(Component AOwner) : base(AOwner)
		{
            // Unlike TErrorSeries, whose constructor leaves base defaults alone, this series turns
            // on the bar-drawing flag and starts with the essTop error style.
            IDrawBar = true;
			FErrorStyle = TErrorSeriesStyle.essTop;
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ErrorBarSeriesClass : TCustomErrorSeries.xm
		{
			public ErrorBarSeriesClass()
			{
				// The descriptor records which runtime type it describes and links to the
				// descriptor of the base error series.
				FInstanceTypeHandle = typeof(TErrorBarSeries).TypeHandle;
				FClassParent = TCustomErrorSeries.xm.ckx;
			}
			static ErrorBarSeriesClass()
			{
				// The descriptor instance is stored before the series' static constructor is
				// forced.
				ckt = new ErrorBarSeriesClass();
                RuntimeHelpers.RunClassConstructor(typeof(TErrorBarSeries).TypeHandle);
			}
   
   			public override object CreateInstance(Component AOwner)
			{
   				object result = new TErrorBarSeries(AOwner);
   				return result;
   			}   
   		}

	}


	[TUnitName("ErrorBar")]
    public class TErrorSeries : TCustomErrorSeries
	{

		/// <summary>
		/// Unlike TErrorBarSeries, this series also exposes ErrorStyle.
		/// </summary>
		[DefaultValue((short)5),Browsable(true)]
		public TErrorSeriesStyle ErrorStyle {
			get {
				TErrorSeriesStyle result = base.ErrorStyle;
				return result;
			}
			set {
				base.ErrorStyle = value;
			}
		}
		[Browsable(true)]
		public TChartPen ErrorPen {
			get {
				TChartPen result = base.ErrorPen;
				return result;
			}
			set {
				base.ErrorPen = value;
			}
		}
		[Browsable(true)]
		public TChartValueList ErrorValues {
			get {
				TChartValueList result = base.ErrorValues;
				return result;
			}
			set {
				base.ErrorValues = value;
			}
		}
		[DefaultValue(100),Browsable(true)]
		public int ErrorWidth {
			get {
				int result = base.ErrorWidth;
				return result;
			}
			set {
				base.ErrorWidth = value;
			}
		}
		[DefaultValue((short)0),Browsable(true)]
		public TErrorWidthUnits ErrorWidthUnits {
			get {
				TErrorWidthUnits result = base.ErrorWidthUnits;
				return result;
			}
			set {
				base.ErrorWidthUnits = value;
			}
		}
		static TErrorSeries()
		{
            RuntimeHelpers.RunClassConstructor(typeof(ErrorBar.Units.ErrorBar).TypeHandle);
		}
		
		public TErrorSeries(Component AOwner) : base(AOwner)
		{
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
        public class ErrorSeriesClass : TCustomErrorSeries.xm
		{
			public ErrorSeriesClass()
			{
				FInstanceTypeHandle = typeof(TErrorSeries).TypeHandle;
				FClassParent = TCustomErrorSeries.xm.ckx;
			}
			static ErrorSeriesClass()
			{
				cku = new ErrorSeriesClass();
                RuntimeHelpers.RunClassConstructor(typeof(TErrorSeries).TypeHandle);
            }
   
   			public override object CreateInstance(Component AOwner)
			{
   				object result = new TErrorSeries(AOwner);
   				return result;
   			}   
  		}
	}


	[TUnitName("ErrorBar")]
	public class THighLowSeries : TBaseHighLowSeries
	{
		/// <summary>
		/// The high and low pens and the low brush are owned objects created in the constructor and
		/// freed in Dispose; the high brush has no field of its own.
		/// </summary>
		private TChartPen FHighPen;
		private TChartPen FLowPen;
		private TChartBrush FLowBrush;
		TTeeTransparency FTransparency;

		[Browsable(true)]
		public TChartBrush HighBrush {
			get {
				TChartBrush result = GetHighBrush();
				return result;
			}
			set {
				SetHighBrush(value);
			}
		}
		[Browsable(true)]
		public TChartPen HighPen {
			get {
				TChartPen result = FHighPen;
				return result;
			}
			set {
				SetHighPen(value);
			}
		}
		[Browsable(true)]
		public TChartBrush LowBrush {
			get {
				TChartBrush result = FLowBrush;
				return result;
			}
			set {
				SetLowBrush(value);
			}
		}
		[Browsable(true)]
		public TChartPen LowPen {
			get {
				TChartPen result = FLowPen;
				return result;
			}
			set {
				SetLowPen(value);
			}
		}
		[DefaultValue((short)0),Browsable(true)]
		public TTeeTransparency Transparency {
			get {
				TTeeTransparency result = FTransparency;
				return result;
			}
			set {
				SetTransparency(value);
			}
		}
		/// <summary>
		/// The high brush is the inherited Brush, so setting HighBrush or Brush changes the same
		/// object.
		/// </summary>
		internal TChartBrush GetHighBrush()
		{
            TChartBrush result = base.Brush;
			return result;
		}

		internal void SetHighBrush([In] TChartBrush Value)
		{
            base.Brush = Value;
		}

		/// <summary>
		/// These setters copy the incoming settings with Assign instead of keeping the caller's
		/// object, so the owned instances stay in place for Dispose to free.
		/// </summary>
		internal void SetHighPen([In] TChartPen Value)
		{
			FHighPen.Assign(Value);
		}

		internal void SetLowBrush([In] TChartBrush Value)
		{
			FLowBrush.Assign(Value);
		}

		internal void SetLowPen([In] TChartPen Value)
		{
			FLowPen.Assign(Value);
		}

		/// <summary>
		/// Repaints only when the value actually changes.
		/// </summary>
		internal void SetTransparency([In] TTeeTransparency Value)
		{
			if (FTransparency != Value) {
				FTransparency = Value;
				Repaint();
			}
		}

		/// <summary>
		/// Joins the previous point (OldX, high OldY0, low OldY1) to the current one. DY0 is the
		/// series' own Y position, drawn with HighPen, and DY1 comes from the low list. Old values
		/// are overwritten at the end of every call.
		/// </summary>
		protected internal override void DrawValue(int ValueIndex)
		{
			TChartBrush tmpTriangle2;
			TTeeBlend t;
			ErrorBarPosition Position = new ErrorBarPosition();
			Position.X = CalcXPos(ValueIndex);
			int tmp2DD = CalcYPos(ValueIndex);
			int DY0 = tmp2DD;
			double tmp38 = FLow.Value[ValueIndex];
			int temp = GetVertAxis.CalcYPosValue(tmp38);
			int DY1 = temp;
			// The first displayed index draws nothing; it only seeds the Old values.
			if (ValueIndex != this.FirstDisplayedIndex()) {
				TColor AColor = this.get_ValueColor(ValueIndex - 1);
				Position.View3D = this.ParentChart.View3D;
				// A band and its edge lines need both the current and the previous point to be
				// non-null.
				if (!IsNull(ValueIndex) && !this.IsNull(ValueIndex - 1)) {
					// The fill brush depends on the current point only: low 3 and high 5 use
					// HighBrush, while low 5 and high 3, or equal values, use LowBrush.
					if (LowValues.Value[ValueIndex] < HighValues.Value[ValueIndex])
						tmpTriangle2 = HighBrush;
					else
						tmpTriangle2 = LowBrush;
					// A clear brush skips only the fill; the high and low lines below are still
					// drawn.
					if (tmpTriangle2.Style != TBrushStyle.bsClear) {
						// The vertices are ordered previous high, previous low, current low,
						// current high, which walks around the band without crossing itself.
						TPoint[] Triangle = new TPoint[4];
						Triangle[0].X = OldX;
						Triangle[0].Y = OldY0;
						Triangle[1].X = OldX;
						Triangle[1].Y = OldY1;
						Triangle[2].X = Position.X;
						Triangle[2].Y = DY1;
						Triangle[3].X = Position.X;
						Triangle[3].Y = DY0;
						TCanvas3D ch = ParentChart.Canvas;
						// For blending, the four corners are projected at MiddleZ to get a
						// bounding rectangle. EndBlending is called under the same Transparency
						// test, so it is paired with BeginBlending.
						if ((byte)Transparency > 0) {
							TPoint[] poly = new TPoint[4];
							poly[0] = ch.Calculate3DPosition(Triangle[0], MiddleZ);
							poly[1] = ch.Calculate3DPosition(Triangle[1], MiddleZ);
							poly[2] = ch.Calculate3DPosition(Triangle[2], MiddleZ);
							poly[3] = ch.Calculate3DPosition(Triangle[3], MiddleZ);
							t = ch.BeginBlending(TeCanvas.Units.
								TeCanvas.RectFromPolygon(poly, 4), Transparency);
						}
						else
							t = null;
						// The band takes the previous point's color.
						ch.AssignBrush(tmpTriangle2, AColor, tmpTriangle2.Color);
						// The polygon outline is suppressed; the edges come from DrawPenLine and
						// DrawVertLine.
						ch.Pen.Style = TPenStyle.psClear;
						if (Position.View3D)
							ch.PlaneWithZ(Triangle, MiddleZ);
						else
							ch.Polygon(Triangle);
						if ((byte)Transparency > 0)
							ch.EndBlending(t);
					}
					DrawPenLine(ref Position, this, HighPen, OldY0, DY0);
					DrawPenLine(ref Position, this, LowPen, OldY1, DY1);
				}
				// Draws the vertical line at the previous X, because the Old values still hold the
				// previous point here. At the last index in the drawing direction, the Old values
				// are moved to the current point and a second line is drawn there. For example,
				// drawing forward over 0..3, the call for index 3 draws lines at the X of points 2
				// and 3.
				if (Pen.Visible && !IsNull(ValueIndex - 1)) {
					DrawVertLine(ref Position, this, AColor);
					if (this.DrawValuesForward())
						temp = LastValueIndex;
					else
						temp = FirstValueIndex;
					if (ValueIndex == temp) {
						OldX = Position.X;
						OldY0 = DY0;
						OldY1 = DY1;
						DrawVertLine(ref Position, this, this.get_ValueColor(ValueIndex));
					}
				}
			}
			OldX = Position.X;
			OldY0 = DY0;
			OldY1 = DY1;
		}

		public THighLowSeries(Component AOwner) : base(AOwner)
		{
			// With Pen.Color set to clTeeColor, DrawVertLine uses each point's own color. Both
			// brushes start clear, so no bands are filled by default.
			CalcVisiblePoints = false;
			Pen.Color = TeCanvas.Units.TeCanvas.clTeeColor;
			FHighPen = CreateChartPen();
			FLowPen = CreateChartPen();
			FLowBrush = new TChartBrush(new TNotifyEvent(CanvasChanged));
			LowBrush.Style = TBrushStyle.bsClear;
			HighBrush.Style = TBrushStyle.bsClear;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls free the owned pens and brush only once.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_) {
				FHighPen.Free();
				FLowPen.Free();
				FLowBrush.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Pens and the low brush are copied through their setters. Transparency is written to the
		/// field, so no repaint is triggered. base.Assign runs for every source.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is THighLowSeries) {
				THighLowSeries St = Source as THighLowSeries;
				HighPen = St.HighPen;
				LowPen = St.LowPen;
				LowBrush = St.LowBrush;
				FTransparency = St.FTransparency;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Rebuilds each band as in DrawValue: [2] and [3] are the current low and high, and [0]
		/// and [1] are shifted in from the previous step. The first index is skipped because [0]
		/// and [1] are not yet filled. Returns the right-hand index of the first band containing
		/// the point, or -1. For example, with first 2 and last 4, a click in the band between 2
		/// and 3 returns 3.
		/// </summary>
		public override int Clicked(int x, int y)
		{
			int result;
			int tmpI;
			TCanvas3D ch;
            int i, tmpN;
            int sx;
			TPoint P;
			result = -1;
			if (FirstValueIndex != -1 && LastValueIndex != -1) {
				TPoint tmptmpNamelessTPoint3;
				tmptmpNamelessTPoint3.X = x;
				tmptmpNamelessTPoint3.Y = y;
				P = tmptmpNamelessTPoint3;
				TPoint[] RPoly = new TPoint[4];
				tmpI = this.FirstValueIndex;
				tmpN = LastValueIndex;
				i = tmpI;
				if (tmpN >= i) {
					// Incrementing tmpN makes the loop include LastValueIndex.
					tmpN++;
					do {
						sx = CalcXPos(i);
						ch = this.ParentChart.Canvas;
						double tmp31 = FLow.Value[i];
						RPoly[2] = ch.Calculate3DPosition(sx, GetVertAxis.CalcYPosValue(
							tmp31), MiddleZ);
						RPoly[3] = this.ParentChart.Canvas.Calculate3DPosition(sx, CalcYPos(
							i), MiddleZ);
						if (i != this.FirstValueIndex && TeeProcs.Units.TeeProcs.PointInPolygon(P, RPoly)) {
							result = i;
							break;
						}
						RPoly[0] = RPoly[3];
						RPoly[1] = RPoly[2];
						i++;
					} while (i != tmpN);
				}
			}
			return result;
		}

		static THighLowSeries()
		{
            RuntimeHelpers.RunClassConstructor(typeof(ErrorBar.Units.ErrorBar).TypeHandle);
		}

		/// <summary>
		/// Draws from OldX to the current X between the given heights; an invisible pen draws
		/// nothing.
		/// </summary>
		private static void DrawPenLine(ref ErrorBarPosition Position, THighLowSeries Self, TChartPen APen, int BeginY, int EndY)
		{
			if (APen.Visible) {
				TCanvas3D tmp6 = Self.ParentChart.Canvas;
				tmp6.AssignVisiblePenColor(APen, APen.Color);
				if (Position.View3D)
					tmp6.LineWithZ(Self.OldX, BeginY, Position.X, EndY, Self.MiddleZ);
				else
					tmp6.Line(Self.OldX, BeginY, Position.X, EndY);
			}
		}


		/// <summary>
		/// A series Pen color other than clTeeColor overrides the per-point color passed in.
		/// </summary>
		private static void DrawVertLine(ref ErrorBarPosition Position, THighLowSeries Self, TColor AColor)
		{
			if (Self.Pen.Color != TeCanvas.Units.TeCanvas.clTeeColor)
				AColor = Self.Pen.Color;
			TCanvas3D ch = Self.ParentChart.Canvas;
			ch.AssignVisiblePenColor(Self.Pen, AColor);
			if (Position.View3D)
				ch.VertLine3D(Self.OldX, Self.OldY0, Self.OldY1, Self.MiddleZ);
			else
				ch.DoVertLine(Self.OldX, Self.OldY0, Self.OldY1);
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class HighLowSeriesClass : TBaseHighLowSeries.BaseHighLowSeriesClass
		{
			public HighLowSeriesClass()
			{
				FInstanceTypeHandle = typeof(THighLowSeries).TypeHandle;
				FClassParent = TBaseHighLowSeries.BaseHighLowSeriesClass.ckw;
			}
			static HighLowSeriesClass()
			{
				ckv = new HighLowSeriesClass();
                RuntimeHelpers.RunClassConstructor(typeof(THighLowSeries).TypeHandle);
			}
			/// <summary>
			/// The four entries added here after the base entries are handled by SetSubGallery.
			/// </summary>
			protected internal override void CreateSubGallery(TChartSubGalleryProc AddSubChart)
			{
				base.CreateSubGallery(AddSubChart);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_Filled);
				AddSubChart(TeeConst.Units.TeeConst.TeeMsg_NoLines);
				AddSubChart(TeeProCo.Units.TeeProCo.TeeMsg_NoHigh);
				AddSubChart(TeeProCo.Units.TeeProCo.TeeMsg_NoLow);
			}

			protected internal override string GetEditorClass()
			{
				string result = "THighLowEditor";
				return result;
			}

			/// <summary>
			/// Index 1 fills bands with a solid Brush, which is the high brush. Indexes 2 to 4 hide
			/// the vertical Pen, HighPen and LowPen. Any other index goes to the base class.
			/// </summary>
			protected internal override void SetSubGallery(TChartSeries ASeries, int Index)
			{
				THighLowSeries _Res = ASeries as THighLowSeries;
				switch (Index) {
					case 1:
						_Res.Brush.Style = TBrushStyle.bsSolid;
						break;
					case 2:
						_Res.Pen.Hide();
						break;
					case 3:
						_Res.HighPen.Hide();
						break;
					case 4:
						_Res.LowPen.Hide();
						break;
					default:
						base.SetSubGallery(ASeries, Index);
						break;
				}
			}
   			public override object CreateInstance(Component AOwner)
			{
   				object result = new THighLowSeries(AOwner);
   				return result;
   			}   
		}

	}

}
