/*
 * Draws a picture frame around the whole chart after each redraw, and can add a filled inner band
 * and adjust the chart margins to make room for both. The nested registrar gives the tool list a
 * factory, an editor class name and text descriptions. The Size, Paspartou and ResizeChart
 * setters, the brush change handler and attaching to a chart all route to DoResizeChart, which
 * sets or restores the parent chart's margins. On the after-draw event DrawFrame stretches the
 * frame picture into a left strip, then transforms that same bitmap step by step for the right,
 * top and bottom strips. Each strip is clipped to a trapezoid.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using ImageBar.Units;
using TeCanvas;
using TeCanvas.Units;
using TeeFilters;
using TeeProCo.Units;

namespace TeeFrameTool
{
	[TUnitNameAttribute("TeeFrameTool")]
	public class TFrameTool : TeEngine.TTeeCustomTool
	{
	    [System.CLSCompliant(false)]
	    [System.Runtime.InteropServices.ComVisible(false)]
	    public class FrameToolRegistrar : TeEngine.TTeeCustomTool.TeeTool
	    {
	        /// <summary>
	        /// Stores a registrar instance in csq and forces TFrameTool's own static constructor to
	        /// run, so the tool type is initialised when the registrar is.
	        /// </summary>
	        static FrameToolRegistrar()
	        {
	            csq = new TFrameTool.FrameToolRegistrar();
	            RuntimeHelpers.RunClassConstructor(typeof(TFrameTool).TypeHandle);
	        }
	        
	        public FrameToolRegistrar():base()
	        {
	            // Records TFrameTool as the type this registrar creates and BaseToolClass as its
	            // parent in the tool class hierarchy.
	            FInstanceTypeHandle = typeof(TFrameTool).TypeHandle;
	            FClassParent = TeEngine.TTeeCustomTool.TeeTool.BaseToolClass;
	        }
	        
	        protected internal override string GetEditorClass()
	        {
	            string __result = default(string);
	            __result = "TFrameToolEditor";
	            return __result;
	        }
	        
	        public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
	        {
	            System.Object __result = default(System.Object);
	            // Each call builds a fresh tool owned by AOwner. No instance is shared or reused.
	            __result = new TFrameTool(AOwner);
	            return __result;
	        }
	        
	        public override string Description()
	        {
	            string __result = default(string);
	            __result = TeeProCo.Units.TeeProCo.TeeMsg_FrameTool;
	            return __result;
	        }
	        
	        public override string LongDescription()
	        {
	            string __result = default(string);
	            __result = TeeProCo.Units.TeeProCo.TeeMsg_FrameToolDesc;
	            return __result;
	        }
	    }
	    /// <summary>
	    /// Padding is Size, plus Paspartou only when the band brush is not clear. For example, Size
	    /// 16 and Paspartou 16 with a solid brush give 32 pixels on every side, and a clear brush
	    /// gives 16.
	    /// </summary>
	    internal void DoResizeChart() {
	        int pad;
	        pad = Size;
	        if (Brush.Style != TBrushStyle.bsClear) {
	            pad += Paspartou;
	        }
	        if (ParentChart != null) {
	            Chart.TCustomChart ch = (Chart.TCustomChart)ParentChart;
	            // IResized records that this tool set pixel margins. Turning ResizeChart off
	            // restores the 4/4/3/3 percent margins only once, and only if this tool had
	            // changed them.
	            if (FResize) {
	                ch.MarginUnits = TeeProcs.TTeeUnits.muPixels;
	                ch.MarginBottom = pad;
	                ch.MarginTop = pad;
	                ch.MarginRight = pad;
	                ch.MarginLeft = pad;
	                IResized = true;
	            }
	            else {
	                if (IResized) {
	                    ch.MarginUnits = TeeProcs.TTeeUnits.muPercent;
	                    ch.MarginBottom = 4;
	                    ch.MarginTop = 4;
	                    ch.MarginRight = 3;
	                    ch.MarginLeft = 3;
	                    IResized = false;
	                }
	            }
	        }
	    }
	    internal void DrawFrame() {
	        int H;
	        int W;
	        TCanvas3D B;
	        int esq;
	        int auxDim;
	        int auxP;
	        TPoint[] points;
	        TBitmap bit;
	        points = new TPoint[4];
	        W = ParentChart.Width;
	        // Shadow sizes are subtracted from H as well as W.
	        H = ParentChart.Height;
	        // The shadow is drawn outside the chart body, so the frame shrinks by the shadow
	        // size. For example, Width 400 with HorizSize 5 gives W = 395.
	        if (ParentChart.Shadow.Visible) {
	            W -= ParentChart.Shadow.HorizSize;
	            H -= ParentChart.Shadow.VertSize;
	        }
	        // The band is four brush-filled rectangles between depth Size and depth esq on each
	        // side, plus an outline drawn with the pen and a clear brush. With Size 16, Paspartou
	        // 16 and W 400, the top band runs from (16,16) to (384,32).
	        if (Brush.Style != TBrushStyle.bsClear) {
	            TCanvas3D C1;
	            C1 = ParentChart.Canvas;
	            esq = Size + Paspartou;
	            C1.AssignBrush(Brush, Brush.BackColor, Brush.Color);
	            C1.Pen.Style = TPenStyle.psClear;
	            C1.Rectangle(Size, Size, W - Size, esq);
	            C1.Rectangle(Size, H - Size, W - Size, H - esq);
	            C1.Rectangle(Size, Size, esq, H - Size);
	            C1.Rectangle(W - Size, Size, W - esq, H - Size);
	            C1.AssignVisiblePenColor(Pen, Pen.Color);
	            C1.Brush.Style = TBrushStyle.bsClear;
	            C1.Rectangle(esq - 1, esq - 1, W - esq, H - esq);
	        }
	        // bit is Size pixels wide and H tall. The filtered frame picture is stretched into it
	        // to form the left strip, and bit is freed in the finally block even if drawing
	        // throws.
	        bit = new TBitmap();
	        try {
	            TeCanvas.Units.TeCanvas.TeeSetBitmapSize(bit, Size, H);
	            TeCanvas.Units.TeCanvas.SmoothStretch(FFrame.Filtered() as TBitmap, bit);
	
	            B = ParentChart.Canvas;
	
	            // Left trapezoid (0,0), (Size,Size), (Size,H-Size), (0,H). Its diagonal ends meet
	            // the top and bottom strips at the corners.
	            points[0].X = 0;
	            points[0].Y = 0;
	            points[1].X = Size;
	            points[1].Y = Size;
	            points[2].X = Size;
	            points[2].Y = H - Size;
	            points[3].X = 0;
	            points[3].Y = H;
	            B.ClipPolygon(points, 4, false);
	            auxDim = Size;
	            TRect leftRect = new TRect(0, 0, auxDim, H);
	            B.StretchDraw(leftRect, bit);
	
	            // The clip region must be removed before the next strip, or the next draw would be
	            // confined to this trapezoid.
	            B.UnClipRectangle();
	
	
	            // The filter changes bit in place, so the right strip and every later strip build
	            // on the altered bitmap.
	            TTeeFilter.ApplyTo(TReverseFilter.ReverseFilterFactory.cae, bit);
	            // Only the X values change. The Y values 0, Size and H-Size carry over from the
	            // left trapezoid. With W 395 and Size 16, X becomes 395, 379, 379, 395.
	            points[0].X = W;
	            points[1].X = points[0].X - Size;
	            points[2].X = points[1].X;
	            points[3].X = points[0].X;
	            points[3].Y = H;
	
	            B.ClipPolygon(points, 4, false);
	            auxDim = points[1].X;
	            auxP = points[0].X;
	            TRect rightRect = new TRect(auxDim, 0, auxP, H);
	            B.StretchDraw(rightRect, bit);
	
	            B.UnClipRectangle();
	
	            // Rotating by 270 degrees turns the tall strip into a wide one, which is then
	            // stretched across W by Size for the top edge.
	            IRotate.Angle = 270;
	            IRotate.Apply(bit);
	
	            points[0].X = 0;
	            points[0].Y = 0;
	            points[1].X = W;
	            points[1].Y = 0;
	            points[2].X = W - Size;
	            points[2].Y = Size;
	            points[3].X = Size;
	            points[3].Y = Size;
	
	            B.ClipPolygon(points, 4, false);
	            auxDim = Size;
	            TRect topRect = new TRect(0, 0, W, auxDim);
	            B.StretchDraw(topRect, bit);
	
	            B.UnClipRectangle();
	
	            // A further 180-degree rotation of the same bitmap flips the top strip's picture
	            // for the bottom edge.
	            IRotate.Angle = 180;
	            IRotate.Apply(bit);
	
	            // points[0].X is still 0 from the top trapezoid, so only its Y needs resetting.
	            points[0].Y = H;
	            points[1].X = W;
	            points[1].Y = H;
	            points[2].X = W - Size;
	            points[2].Y = H - Size;
	            points[3].X = Size;
	            points[3].Y = H - Size;
	            B.ClipPolygon(points, 4, false);
	            auxDim = H - Size;
	            TRect bottomRect = new TRect(0, auxDim, W, H);
	            B.StretchDraw(bottomRect, bit);
	
	            B.UnClipRectangle();
	
	        }
	        finally {
	            bit.Free();
	        }
	        
	        
	    }
	    /// <summary>
	    /// Only Style 0 stores the picture. A nonzero style reloads its bitmap from a resource
	    /// through SetStyle, so the picture need not be saved.
	    /// </summary>
	    internal bool IsFrameStored() {
	        bool __result = default(bool);
	        __result = Style == 0;
	        
	        return __result;
	    }
	    /// <summary>
	    /// Wired to Brush.OnChange in the constructor, because switching the brush to or from clear
	    /// changes the padding.
	    /// </summary>
	    internal void PaspartouChanged(System.Object Sender) {
	        DoResizeChart();
	        Repaint();
	    }
	    /// <summary>
	    /// Passing null frees the picture and replaces it with an empty one.
	    /// </summary>
	    internal void SetFrame([In] TTeePicture Value) {
	        if (Value != null) {
	            get_Frame().Assign(Value);
	        }
	        else {
	            object TempObj0;
	            TempObj0 = FFrame;
	            SysUtils.FreeAndNil(ref TempObj0);
	            FFrame = new TTeePicture();
	        }
	        
	    }
	    internal void SetResize([In] bool Value) {
	        TeEngine.TCustomChartElement _this = this;
	        
	        // The chart repaints only on a real change, but the margins are recomputed every time.
	        if (FResize!=Value)
	        {
	        	FResize=Value;
	        	_this.Repaint();
	        }
	        DoResizeChart();
	    }
	    internal void SetSize([In] int Value) {
	        SetIntegerProperty(ref FSize, Value);
	        DoResizeChart();
	    }
	    internal void SetStyle([In] int Value) {
	        SetIntegerProperty(ref FStyle, Value);
	        // Style 0 keeps whatever picture is present. Any other value loads the resource named
	        // "TeeFrame" plus the number, such as "TeeFrame1".
	        if (Style != 0) {
	            ImageBar.Units.ImageBar.LoadBitmapFromResourceName(FFrame.Bitmap, "TeeFrame" + 
	                SysUtils.IntToStr(Style));
	        }
	    }
	    internal void SetPaspartou([In] int Value) {
	        SetIntegerProperty(ref FPaspartou, Value);
	        DoResizeChart();
	    }
	    protected internal override void ChartEvent(TeEngine.TChartToolEvent AEvent) {
	        base.ChartEvent(AEvent);
	        // The frame is painted after the chart so it sits on top of everything else.
	        if (AEvent == TeEngine.TChartToolEvent.cteAfterDraw) {
	            DrawFrame();
	        }
	        
	    }
	    protected internal override void SetParentChart([In] TeEngine.TCustomAxisPanel Value) {
	        base.SetParentChart(Value);
	        // Margins are recalculated only when the tool is attached to a chart, not when it is
	        // detached.
	        if (Value != null) {
	            DoResizeChart();
	            Repaint();
	        }
	        
	    }
	    public override void Dispose() {
	        // Disposed_ makes repeated Dispose calls harmless. The rotate filter and the picture
	        // are freed before the base class is disposed.
	        if (!Disposed_) {
	            IRotate.Free();
	            FFrame.Free();
	            base.Dispose();
	            Disposed_ = true;
	        }
	    }
	    /// <summary>
	    /// Fields are copied directly, bypassing the setters, so no margin recalculation, repaint
	    /// or resource reload happens here.
	    /// </summary>
	    public override void Assign(MarshalByRefObject Source) {
	        TFrameTool o;
	        if (Source is TFrameTool) {
	            o = Source as TFrameTool;
	
	            FFrame.Assign(o.FFrame);
	            FPaspartou = o.FPaspartou;
	            FResize = o.FResize;
	            FSize = o.FSize;
	            FStyle = o.FStyle;
	        }
	        base.Assign(Source);
	    }
	    /// <summary>
	    /// FFrame must exist before Style is set, because SetStyle loads the style-1 resource
	    /// bitmap into FFrame.Bitmap. The band brush starts clear, so the initial padding is just
	    /// Size, 16 pixels.
	    /// </summary>
	    public TFrameTool(Component AOwner) : base(AOwner) {
	        FSize = 16;
	        FResize = true;
	        FFrame = new TTeePicture();
	        IRotate = new TRotateFilter(null);
	        FPaspartou = 16;
	        Brush.BackColor = Borland.Vcl.Units.Graphics.clWhite;
	        Brush.Style = TBrushStyle.bsClear;
	        Brush.OnChange = PaspartouChanged;
	        Style = 1;
	
	    }
	
	    
	    /// <summary>
	    /// Forces the unit-level class constructor to run before the tool type is used.
	    /// </summary>
	    static TFrameTool() {
	        RuntimeHelpers.RunClassConstructor(typeof(Units.TeeFrameTool).TypeHandle);
	    }
	
	    
        [System.ComponentModel.DefaultValueAttribute((short)(-1))] [System.ComponentModel.BrowsableAttribute(true)] public bool Active {
            get {
                bool __result = default(bool);
                __result = base.Active;
                return __result;
            }
            set {base.Active = value;}
        }
        
        [System.ComponentModel.BrowsableAttribute(true)] public TeCanvas.TChartBrush Brush {
            get {
                TeCanvas.TChartBrush __result = default(TeCanvas.TChartBrush);
                __result = base.Brush;
                return __result;
            }
            set {base.Brush = value;}
        }
        
        public TTeePicture get_Frame() {
            TTeePicture __result = default(TTeePicture);
            __result = FFrame;
            return __result;
        }
        
        public void set_Frame([In] TTeePicture Value) {
            SetFrame(Value);
        }
        
        /// <summary>
        /// Returns IsFrameStored, so the picture is stored only for Style 0.
        /// </summary>
        public bool stored_Frame() {
            bool __result = default(bool);
            __result = IsFrameStored();
            return __result;
        }
        
        [System.ComponentModel.BrowsableAttribute(true)] public int Paspartou {
            get {
                int __result = default(int);
                __result = FPaspartou;
                return __result;
            }
            set {SetPaspartou(value);}
        }
        
        [System.ComponentModel.BrowsableAttribute(true)] public TeCanvas.TChartPen Pen {
            get {
                TeCanvas.TChartPen __result = default(TeCanvas.TChartPen);
                __result = base.Pen;
                return __result;
            }
            set {base.Pen = value;}
        }
        
        [System.ComponentModel.DefaultValueAttribute((short)(-1))] [System.ComponentModel.BrowsableAttribute(true)] public bool ResizeChart {
            get {
                bool __result = default(bool);
                __result = FResize;
                return __result;
            }
            set {SetResize(value);}
        }
        
        /// <summary>
        /// Size is both the thickness of each frame strip in pixels and part of the margin padding,
        /// so changing it recomputes the margins.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(16)] [System.ComponentModel.BrowsableAttribute(true)] public int Size {
            get {
                int __result = default(int);
                __result = FSize;
                return __result;
            }
            set {SetSize(value);}
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)] [System.ComponentModel.BrowsableAttribute(true)] public int Style {
            get {
                int __result = default(int);
                __result = FStyle;
                return __result;
            }
            set {SetStyle(value);}
        }
	}
}
