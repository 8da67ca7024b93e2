/*
 * Draws a point series that also joins each point to both axes. A horizontal line runs from the
 * vertical axis to the point, and a vertical line runs from the point down to the horizontal axis.
 * LinesPen draws the lines. The series owns this pen, copies values into it on assignment, and
 * frees it on dispose. The marker is drawn after the lines, so it stays on top. The class object
 * names the editor used for this series.
 */
namespace MyPoint {
    using Borland.Vcl;
    
    
    [Borland.Delphi.TUnitNameAttribute("MyPoint")]
    public partial class TMyPointSeries : Series.TPointSeries {
        
        internal void SetLinesPen(TeCanvas.TChartPen Value) {
            this.FLinesPen.Assign(Value);
        }
        
        protected internal override void DrawValue(int ValueIndex) {
            TeCanvas.TCanvas3D Canvas;
            int P2x = this.CalcXPos(ValueIndex);
            int Y = this.CalcYPos(ValueIndex);
            Borland.Vcl.TPen LPen;
            TeEngine.TCustomAxisPanel PChart = this.ParentChart;
            Canvas = PChart.Canvas;
            // A clear brush and transparent background mode keep the lines from filling anything
            // behind them.
            Canvas.Brush.Style = TBrushStyle.bsClear;
            Canvas.BackMode = TeCanvas.TCanvasBackMode.cbmTransparent;
            LPen = this.LinesPen;
            Canvas.AssignVisiblePenColor(LPen, LPen.Color);
            // The three calls draw an L shape at the series' depth. The line starts at the
            // vertical axis on the point's Y, goes to the point, then drops to the horizontal
            // axis.
            Canvas.MoveTo3D(this.GetVertAxis.PosAxis, Y, this.StartZ);
            Canvas.LineTo3D(P2x, Y, this.StartZ);
            Canvas.LineTo3D(P2x, this.GetHorizAxis.PosAxis, this.StartZ);
            // The base marker is drawn last, so it covers the line corner at the point.
            base.DrawValue(ValueIndex);
        }
        
        public TMyPointSeries(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            this.Pointer.Draw3D = false;
            this.Pointer.Style = TeEngine.TSeriesPointerStyle.psDiamond;
            // The pen is created here and freed in Dispose. LinesPen's setter copies into it and
            // never replaces it.
            this.FLinesPen = this.CreateChartPen();
            this.FLinesPen.Color = ((Borland.Vcl.TColor)(255));
        }
        
        public override void Dispose() {
            if ((this.Disposed_ == false)) {
                this.FLinesPen.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        public override void Assign(System.MarshalByRefObject Source) {
            // The pen is copied only from another TMyPointSeries. For any source, the base Assign
            // then copies the rest.
            if ((Source is TMyPointSeries)) {
                this.LinesPen = (Source as TMyPointSeries).LinesPen;
            }
            base.Assign(Source);
        }
        
        [System.ComponentModel.Browsable(true)]
        public TeCanvas.TChartPen LinesPen {
            get {
                TeCanvas.TChartPen result = this.FLinesPen;
                return result;
            }
            set {
                this.SetLinesPen(value);
            }
        }
        
        static TMyPointSeries() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MyPoint.Units.MyPoint).TypeHandle);
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MyPointSeriesClass : Series.TPointSeries.PointSeriesGallery {
            
            public MyPointSeriesClass() : 
                    base() {
                this.FInstanceTypeHandle = typeof(TMyPointSeries).TypeHandle;
                this.FClassParent = Series.TPointSeries.PointSeriesGallery.Instance;
            }
            
            static MyPointSeriesClass() {
                MyPoint.TMyPointSeries.MyPointSeriesClass.Instance = new MyPoint.TMyPointSeries.MyPointSeriesClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMyPointSeries).TypeHandle);
            }
            
            protected internal override string GetEditorClass() {
                // Gives this series the line-point editor by its class name.
                string result = "TLinePointEditor";
                return result;
            }
            
            public override object CreateInstance(System.ComponentModel.Component AOwner) {
                object result = new TMyPointSeries(AOwner);
                return result;
            }
        }
    }
}
