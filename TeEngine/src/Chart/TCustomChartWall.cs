/*
 * Holds the state and drawing helpers shared by chart walls: auto-hide, 3D darkening, size, and
 * start and end percentages. The setters for these five route each field through the parent
 * chart's SetBooleanProperty or SetIntegerProperty. While drawing, TryDrawWall uses CalcPositions'
 * top to begin blending and paint a gradient, and DoEndBlending must then receive the returned
 * blend to finish. Assign copies the wall fields directly before the base copy.
 */
namespace Chart
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using TeeProcs;
    using TeEngine;
    using TeCanvas;

    [TUnitName("Chart")]
    public partial class TCustomChartWall : TeeProcs.TTeeCustomShape
    {
        /// <summary>
        /// True only for a filled brush with no bitmap and Dark3D on; a clear or bitmap brush never
        /// qualifies, whatever Dark3D is.
        /// </summary>
        internal bool ApplyDark3D()
        {
            return this.Brush.Style != TBrushStyle.bsClear && this.Brush.Bitmap == null && this.Dark3D;
        }
        
        /// <summary>
        /// ABottom starts at the chart bottom plus the bottom axis wall size and is pulled up by
        /// (100 - EndPosition) percent of its distance from the top. ATop is pushed down by
        /// StartPosition percent of the plain Top-to-Bottom height. Example: with Top 20, Bottom
        /// 220, wall size 10, EndPosition 80 and StartPosition 10, ABottom is 230 - round(210 * 20
        /// * 0.01) = 188 and ATop is 20 + round(200 * 10 * 0.01) = 40.
        /// </summary>
        internal void CalcPositions(out int ATop, out int ABottom)
        {
            TCustomChart chart;
            // ParentChart must be a TCustomChart; otherwise the as cast yields null and the next
            // line throws.
            chart = this.ParentChart as TCustomChart;
            ABottom = chart.ChartRect.Bottom + chart.CalcWallSize(chart.BottomAxis);
            if (this.EndPosition != 100)
            {
                ABottom -= (int) Math.Round((double)((ABottom - this.ParentChart.ChartRect.Top) * (100 - this.EndPosition)) * 0.01);
            }
            ATop = this.ParentChart.ChartRect.Top;
            if (this.StartPosition != 0)
            {
                // Uses ChartRect.Bottom without the wall size, unlike the end calculation above.
                ATop += (int) Math.Round((double)((this.ParentChart.ChartRect.Bottom - ATop) * this.StartPosition) * 0.01);
            }
        }
        
        internal TChartPen GetPen()
        {
            return this.Frame;
        }
        
        internal bool HasGradient()
        {
            return this.FGradient != null && this.FGradient.Visible;
        }
        
        internal void InitColor([In] TColor AColor)
        {
            this.Color = AColor;
            this.DefaultColor = AColor;
        }
        
        internal bool IsColorStored()
        {
            return !(this.Color == this.DefaultColor);
        }
        
        internal void SetAutoHide([In] bool Value)
        {
            // Passes the field by reference so the parent chart's helper can write it; the other
            // Set methods below do the same for their fields.
            this.ParentChart.SetBooleanProperty(ref this.FAutoHide, Value);
        }
        
        internal void SetDark3D([In] bool Value)
        {
            this.ParentChart.SetBooleanProperty(ref this.FDark3D, Value);
        }
        
        internal void SetEnd([In] int Value)
        {
            this.ParentChart.SetIntegerProperty(ref this.FEnd, Value);
        }
        
        internal void SetPen([In] TChartPen Value)
        {
            this.Frame = Value;
        }
        
        internal void SetSize([In] int Value)
        {
            this.ParentChart.SetIntegerProperty(ref this.FSize, Value);
        }
        
        internal void SetStart([In] int Value)
        {
            this.ParentChart.SetIntegerProperty(ref this.FStart, Value);
        }
        
        /// <summary>
        /// Builds a quad in the plane x = APos1, running vertically from the CalcPositions top to
        /// APos2 and in depth from 0 to Width3D. Returns null unless the wall is not Transparent
        /// and Transparency is above zero. Any non-null result must be passed to DoEndBlending
        /// afterwards.
        /// </summary>
        internal TTeeBlend TryDrawWall([In] int APos1, [In] int APos2)
        {
            int top;
            int bottom;
            TCanvas3D canvas;
            TTeeBlend blend;
            TPoint[] points;
            blend = null;
            points = new TPoint [4];
            if (!this.Transparent)
            {
                // An opaque wall with zero Transparency and no visible gradient skips the quad
                // entirely and returns null.
                if (((byte) this.Transparency) > 0 || this.HasGradient())
                {
                    top = 0;
                    bottom = 0;
                    this.CalcPositions(out top, out bottom);
                    canvas = this.ParentChart.Canvas;
                    points[0] = canvas.Calculate3DPosition(APos1, top, 0);
                    points[1] = canvas.Calculate3DPosition(APos1, top, this.ParentChart.Width3D);
                    points[2] = canvas.Calculate3DPosition(APos1, APos2, this.ParentChart.Width3D);
                    points[3] = canvas.Calculate3DPosition(APos1, APos2, 0);
                    if (((byte) this.Transparency) > 0)
                    {
                        // Blending begins before the gradient is drawn. Its bounds are the
                        // rectangle around the four projected points.
                        blend = this.ParentChart.Canvas.BeginBlending(TeCanvas.Units.TeCanvas.RectFromPolygon(points, 4), this.Transparency);
                    }
                    if (this.HasGradient())
                    {
                        this.Gradient.Draw((TTeeCanvas) this.ParentChart.Canvas, ref points);
                        // Leaves the canvas brush clear after the gradient fill, so a later fill
                        // with this brush does not paint over it.
                        this.ParentChart.Canvas.Brush.Style = TBrushStyle.bsClear;
                    }
                }
            }
            return blend;
        }
        
        /// <summary>
        /// A null blend, which TryDrawWall returns when no transparency applies, is ignored.
        /// Picture filters are applied to the blend bitmap before blending ends, and only when
        /// there are filters and no picture graphic.
        /// </summary>
        protected internal void DoEndBlending(TTeeBlend Blend)
        {
            if (Blend != null)
            {
                if (this.Picture.Filters.Count > 0 && this.Picture.Graphic == null)
                {
                    this.Picture.Filters.ApplyTo(Blend.Bitmap);
                }
                this.ParentChart.Canvas.EndBlending(Blend);
            }
        }
        
        /// <summary>
        /// Needs ParentChart to be a TCustomChart, since the direct cast throws otherwise. Returns
        /// true only with 3D walls on, Visible true and AutoHide false.
        /// </summary>
        protected internal bool ShouldDraw()
        {
            return ((Chart.TCustomChart) this.ParentChart).View3DWalls && this.Visible && !this.AutoHide;
        }
        
        public TCustomChartWall(TCustomTeePanel AOwner) : base(AOwner)
        {
            this.FDark3D = true;
            this.FEnd = 100;
            // Color and DefaultColor start equal, so IsColorStored is false. FEnd 100 and the
            // untouched FStart 0 let CalcPositions skip both percentage adjustments.
            this.Color = (TColor) 536870912;
            this.DefaultColor = (TColor) 536870912;
        }
        
        /// <summary>
        /// Writes the five fields directly rather than through the setters, so no parent chart
        /// helper is called for them. A source that is not a wall gets only base.Assign.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            TCustomChartWall wall;
            if (Source is TCustomChartWall)
            {
                wall = (Source as TCustomChartWall);
                this.FAutoHide = wall.AutoHide;
                this.FDark3D = wall.Dark3D;
                this.FEnd = wall.EndPosition;
                this.FSize = wall.Size;
                this.FStart = wall.StartPosition;
            }
            base.Assign(Source);
        }
        
        [Browsable(false)]
        public bool AutoHide
        {
            get { return this.FAutoHide; }
            [param:In]
            set { this.SetAutoHide(value); }
        }
        
        [SpecialName]
        public new TColor get_Color()
        {
            return base.Color;
        }
        
        [SpecialName]
        public new void set_Color(TColor Value) { base.Color = Value; }
        public bool stored_Color()
        {
            return this.IsColorStored() ;
        }
        
        [Browsable(false)]
        public bool Dark3D
        {
            get { return this.FDark3D; }
            [param:In]
            set { this.SetDark3D(value); }
        }
        
        [Browsable(false)]
        public int EndPosition
        {
            get { return this.FEnd; }
            [param:In]
            set { this.SetEnd(value); }
        }
        
        [Browsable(false)]
        public TChartPen Pen
        {
            get { return this.GetPen(); }
            [param:In]
            set { this.SetPen(value); }
        }
        
        [Browsable(false)]
        public int Size
        {
            get { return this.FSize; }
            [param:In]
            set { this.SetSize(value); }
        }
        
        [Browsable(false)]
        public int StartPosition
        {
            get { return this.FStart; }
            [param:In]
            set { this.SetStart(value); }
        }
        
        [Browsable(false)]
        public new TTeeTransparency Transparency
        {
            get { return base.Transparency; }
            set { base.Transparency = value; }
        }
        
        [ComVisible(false), CLSCompliant(false)]
        public partial class CustomChartWallFactory : TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory
        {
            public CustomChartWallFactory()
            {
                this.FInstanceTypeHandle = typeof(Chart.TCustomChartWall).TypeHandle;
                this.FClassParent = TTeeCustomShape.TTeeCustomShapeFactory.cbj;
            }
            static CustomChartWallFactory()
            {
                Chart.TCustomChartWall.CustomChartWallFactory.cdr = new Chart.TCustomChartWall.CustomChartWallFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomChartWall).TypeHandle);
            }
            
            public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
            {
                return new Chart.TCustomChartWall(AOwner);
            }
            
            public virtual object CreateInstance()
            {
                return new Chart.TCustomChartWall();
            }
        }
        
        static TCustomChartWall()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
        }
        
        /// <summary>
        /// Sets none of the owner constructor's defaults, and the derived parameterless
        /// constructors shown end here.
        /// </summary>
        public TCustomChartWall()
        {
        }
    }
}
