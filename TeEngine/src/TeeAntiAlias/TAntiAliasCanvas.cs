/*
 * Draws chart shapes with smoothed edges on a buffered bitmap when the antialias mode is Solid,
 * buffering is on and the canvas is not metafiling; otherwise every drawing override hands the
 * call to the base 3D canvas unchanged. CheckBufferLines turns those three conditions into the
 * IAlias flag and runs again whenever the bitmap, the buffering or the window changes. Filled
 * shapes are drawn in two passes: the base call fills with the pen cleared, then the outline is
 * redrawn through the antialiased Arc, LineTo or ellipse routines. These routines share state
 * through fields: the pen colour and its channels, the pen position in FCurrent, and the
 * dist/oneDist weights set before each BlendColor1/BlendColor2 pair.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
namespace TeeAntiAlias
{
    [Borland.Delphi.TUnitName("TeeAntiAlias")]
    public partial class TAntiAliasCanvas : TeCanvas.TTeeCanvas3D
    {
        /// <summary>
        /// Backing field for AntiAlias. It changes only through SetAntiAlias, which repaints when
        /// the value differs.
        /// </summary>
        internal TAntiAlias FAlias;
        /// <summary>
        /// This canvas keeps its own pen position. MoveTo and LineTo keep it in step, and LineTo
        /// may swap it with the far endpoint while it walks a line.
        /// </summary>
        internal Borland.Vcl.TPoint FCurrent;
        /// <summary>
        /// Set by CheckBufferLines and read at the top of every drawing override to choose the
        /// antialiased path. LineTo's wide-pen branch and GradientFill change it for a while and
        /// then set it back.
        /// </summary>
        internal bool IAlias;
        /// <summary>
        /// Red, green and blue bytes of IPenColor. They are split out again each time a shape
        /// starts antialiased drawing.
        /// </summary>
        internal byte RedComponent;
        internal byte GreenComponent;
        internal byte BlueComponent;
        /// <summary>
        /// Fraction by which the ideal curve lies past the integer pixel row or column chosen for
        /// it; oneDist holds 1 - dist. Both are assigned just before each BlendColor1/BlendColor2
        /// pair.
        /// </summary>
        internal float dist;
        internal float oneDist;
        /// <summary>
        /// Created on first need when antialiasing is active and a bitmap exists, and freed and set
        /// to null when either is missing.
        /// </summary>
        internal TeCanvas.TTeeFilter IFilter;
        /// <summary>
        /// Handle captured when InitWindow runs.
        /// </summary>
        internal IntPtr IDC;
        /// <summary>
        /// Colour used for pixels drawn here. Ellipse, Pie, Polygon and RoundRect overwrite it for
        /// their outline pass and set it back afterwards.
        /// </summary>
        internal Borland.Vcl.TColor IPenColor;
        /// <summary>
        /// Cached from AssignVisiblePenColor. When true, GetPenDots uses the Small pattern whatever
        /// the pen style is.
        /// </summary>
        internal bool IPenSmallDot;
        internal Borland.Vcl.TPenStyle IPenStyle;
        /// <summary>
        /// Cached pen width. Any value above 1 sends LineTo into the branch that draws several
        /// one-pixel lines.
        /// </summary>
        internal int IPenWidth;
        /// <summary>
        /// Turns the two boundary points of a VCL-style arc into angles in degrees around the
        /// centre of the bounding box. The y difference is flipped (CY - Y) so that angles run
        /// counterclockwise on screen. Atan2 returns values in (-π, π], and negative results get 2π
        /// added so the final angle lies in [0, 360). Example: for box 0,0,100,100 the centre is
        /// 50,50; point (50,0) gives atan2(50,0) = π/2, which is 90 degrees, and point (50,100)
        /// gives -π/2, shifted to 3π/2, which is 270 degrees.
        /// </summary>
        internal void CalcArcAngles(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, out double StartAngle, out double EndAngle)
        {
            // Integer division, so for odd extents the centre is rounded toward zero.
            int CX = (X2 + X1) / 2;
            int CY = (Y2 + Y1) / 2;
            StartAngle = System.Math.Atan2(CY - Y3, X3 - CX);
            if (StartAngle < (float)(0))
                StartAngle = StartAngle + 6.283185307179586;
            // 57.29577951308232 is 180/π, which converts radians to degrees.
            StartAngle = StartAngle * 57.29577951308232;
            EndAngle = System.Math.Atan2(CY - Y4, X4 - CX);
            if (EndAngle < (float)(0))
                EndAngle = EndAngle + 6.283185307179586;
            EndAngle = EndAngle * 57.29577951308232;
        }

        /// <summary>
        /// IAlias is true only when AntiAlias is Solid, UseBuffer is on and Metafiling is off. When
        /// that holds and a bitmap exists, the filter is created once and applied to the bitmap
        /// with TeeZeroRect.
        /// </summary>
        internal void CheckBufferLines()
        {
            IAlias = (AntiAlias == TAntiAlias.Solid && UseBuffer && !Metafiling);
            if (IAlias && Bitmap != null)
            {
                if (IFilter == null)
                    IFilter = new TeCanvas.TTeeFilter(null);
                IFilter.Apply(Bitmap, TeCanvas.Units.TeCanvas.TeeZeroRect);
            }
            else
            {
                // FreeAndNil takes a ref object, so the typed field goes through an object local
                // and is then read back, which leaves IFilter null.
                object TempObject = IFilter;
                SysUtils.FreeAndNil(ref TempObject);
                IFilter = TempObject as TeCanvas.TTeeFilter;
            }

        }

        /// <summary>
        /// Fills an 8-entry on/off mask from the pen. A small-dot pen always gets the Small
        /// pattern. Otherwise the choice goes by Pen.Style: psSolid sets Solid and leaves the mask
        /// all false. Any style not listed, such as psClear, also leaves the mask all false and
        /// Solid false. LineTo reads the mask by coordinate modulo 8.
        /// </summary>
        internal void GetPenDots(out bool[] Dots, out bool Solid)
        {
            Dots = new bool[8];
            Solid = false;
            if (IPenSmallDot)
                Array.Copy(TeeAntiAlias.Units.TeeAntiAlias.Small, Dots, 8);
            else
                switch (Pen.Style)
            {
                    case Borland.Vcl.TPenStyle.psSolid:
                        Solid = true;
                        break;
                    case Borland.Vcl.TPenStyle.psDash:
                        Array.Copy(TeeAntiAlias.Units.TeeAntiAlias.Dash, Dots, 8);
                        break;
                    case Borland.Vcl.TPenStyle.psDot:
                        Array.Copy(TeeAntiAlias.Units.TeeAntiAlias.Dot, Dots, 8);
                        break;
                    case Borland.Vcl.TPenStyle.psDashDot:
                        Array.Copy(TeeAntiAlias.Units.TeeAntiAlias.DashDot, Dots, 8);
                        break;
                    case Borland.Vcl.TPenStyle.psDashDotDot:
                        Array.Copy(TeeAntiAlias.Units.TeeAntiAlias.DashDotDot, Dots, 8);
                        break;
            }

        }

        /// <summary>
        /// Repaints only when the value really changes, and only if View3DOptions is assigned.
        /// </summary>
        internal void SetAntiAlias(TAntiAlias Value)
        {
            if (FAlias != Value)
            {
                FAlias = Value;
                if (View3DOptions != null)
                    View3DOptions.Repaint();
            }

        }

        /// <summary>
        /// Sends the four corner points in IPoints through Polygon, so quadrilaterals get the
        /// antialiased outline whenever IAlias is set.
        /// </summary>
        protected internal override void PolygonFour()
        {
            Polygon(IPoints);
        }

        /// <summary>
        /// The bitmap is one of the inputs to CheckBufferLines, so IAlias and the filter are
        /// recomputed after the base stores the new bitmap.
        /// </summary>
        protected internal override void SetBitmap(TBitmap ABitmap)
        {
            base.SetBitmap(ABitmap);
            CheckBufferLines();
        }

        /// <summary>
        /// Buffering decides IAlias, so CheckBufferLines runs again after the base updates the
        /// flag.
        /// </summary>
        protected internal override void SetUseBuffer(bool Value)
        {
            base.SetUseBuffer(Value);
            CheckBufferLines();
        }

        /// <summary>
        /// Disposed_ guards against running twice. If ITool still points back at this canvas, that
        /// link is cleared before the base disposes the canvas.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                if (ITool != null && Equals(ITool.FCanvas, this))
                    ITool.FCanvas = null;

                IFilter.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Point-based arc. On the antialiased path the boundary points become degree angles
        /// through CalcArcAngles, and the angle overload draws the arc.
        /// </summary>
        public override void Arc([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int StartX, [In] int StartY, [In] int EndX, [In] int EndY)
        {
            if (!IAlias)
                base.Arc(Left, Top, Right, Bottom, StartX, StartY, EndX, EndY);
            else
            {
                double StartAngle;
                double EndAngle;
                CalcArcAngles(Left, Top, Right, Bottom, StartX, StartY, EndX, EndY, out StartAngle, out EndAngle);
                Arc(Left, Top, Right, Bottom, StartAngle, EndAngle);
            }

        }

        /// <summary>
        /// Splits the range from StartAngle to EndAngle (in degrees) into pieces that each lie
        /// within one 90-degree quadrant of the ellipse with semi-axes A and B. For each piece it
        /// walks once along x, solving y = B·sqrt(1 - x²/A²), and once along y, solving x =
        /// A·sqrt(1 - y²/B²). At each step it blends the two pixels on either side of the exact
        /// value. Together the two walks cover both the flat and the steep parts of the curve.
        /// </summary>
        public override void Arc([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, double StartAngle, double EndAngle)
        {
            int X;
            int Y;
            int A;
            int B;
            int Z;
            int R;
            int CX;
            int CY;
            double _Deg;
            double _Cat2;
            double _XFloat;
            int _XRaster;
            int _XRaster2;
            int XDir;
            double _Cat1;
            int _XRaster3;
            int _YRaster;
            int _YRaster2;
            int YDir;
            double _Rad;
            int _YRaster3;
            bool[] Dots = new bool[8];
            bool IsSolidPen;
            if (!IAlias)
                base.Arc(Left, Top, Right, Bottom, StartAngle, EndAngle);
            else
            {
                // Z and R keep their signs; A and B are half their absolute values, so a reversed
                // box still gives positive semi-axes.
                CX = (Left + Right) / 2;
                CY = (Top + Bottom) / 2;
                Z = Right - Left;
                R = Bottom - Top;
                A = System.Math.Abs(Z) / 2;
                B = System.Math.Abs(R) / 2;
                IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                RedComponent = Windows.GetRValue((uint)(IPenColor));
                GreenComponent = Windows.GetGValue((uint)(IPenColor));
                BlueComponent = Windows.GetBValue((uint)(IPenColor));
                // Dots and IsSolidPen are filled here, but the walks below do not test them.
                GetPenDots(out Dots, out IsSolidPen);
                _Deg = (float)(0);
                // Skips whole quadrants that end before StartAngle. Example: StartAngle 200 moves
                // _Deg through 90 and 180, then stops because 270 is not below 200.
                while (_Deg + (float)(90) < StartAngle)
                    _Deg = _Deg + (float)(90);
                while (_Deg < EndAngle)
                {
                    // On the first pass this holds because of the skip loop above. On later passes
                    // StartAngle has been reset to _Deg, so every remaining quadrant is drawn.
                    if (StartAngle >= _Deg)
                    {
                        // _Cat2 is the end of this piece: EndAngle if it falls inside the
                        // quadrant, otherwise the quadrant's end.
                        if (EndAngle <= _Deg + (float)(90))
                            _Cat2 = EndAngle;
                        else
                            _Cat2 = _Deg + (float)(90);
                        _Rad = StartAngle * TeCanvas.Units.TeCanvas.TeePiStep;
                        _XFloat = A * System.Math.Cos(_Rad);
                        if (_XFloat > (float)(0))
                            _XFloat = _XFloat + 0.5;
                        else
                            _XFloat = _XFloat - 0.5;
                        _XRaster = (int)(System.Math.Truncate(_XFloat));
                        _Rad = _Cat2 * TeCanvas.Units.TeCanvas.TeePiStep;
                        _XRaster2 = (int)(System.Math.Truncate(A * System.Math.Cos(_Rad)));
                        // XDir is the sign of the horizontal travel: -1, 0 or +1. Example:
                        // _XRaster 50 and _XRaster2 0 give -50 / 50 = -1.
                        if (_XRaster2 - _XRaster != 0)
                            XDir = (int)(System.Math.Truncate((float)(_XRaster2 - _XRaster) / (double)(System.Math.Abs(_XRaster2 - _XRaster))));
                        else
                            XDir = 0;
                        _Rad = StartAngle * TeCanvas.Units.TeCanvas.TeePiStep;
                        _Cat1 = B * System.Math.Sin(_Rad);
                        if (_Cat1 > (float)(0))
                            _Cat1 = _Cat1 + 0.5;
                        else
                            _Cat1 = _Cat1 - 0.5;
                        _YRaster = (int)(System.Math.Truncate(_Cat1));
                        _Rad = _Cat2 * TeCanvas.Units.TeCanvas.TeePiStep;
                        _YRaster2 = (int)(System.Math.Truncate(B * System.Math.Sin(_Rad)));
                        // YDir is the sign of the vertical travel, worked out the same way.
                        if (_YRaster2 - _YRaster != 0)
                            YDir = (int)(System.Math.Truncate((float)(_YRaster2 - _YRaster) / (double)(System.Math.Abs(_YRaster2 - _YRaster))));
                        else
                            YDir = 0;
                        // The x walk steps from _XRaster toward _XRaster2, leaving out the end
                        // value.
                        if (XDir != 0)
                        {
                            _YRaster3 = _YRaster;
                            X = _XRaster;
                            if (X != _XRaster2)
                                do
                                {
                                    // Example: A = 50, B = 30, X = 30 gives 30·sqrt(1 - 900/2500)
                                    // = 24, so Y = 24 and dist = 0.
                                    _Cat2 = B * System.Math.Sqrt(1d - (double)(X * X) / (double)(A * A));
                                    Y = (int)(System.Math.Floor(_Cat2));
                                    // Blends only where the curve moved less than two rows since
                                    // the last column. Steeper stretches are left to the y walk,
                                    // so they are not drawn twice with gaps.
                                    if (System.Math.Abs(_YRaster3 - Y) < 2)
                                    {
                                        dist = (float)(_Cat2 - (float)(Y));
                                        oneDist = (float)((float)(1) - dist);
                                        // The sign of XDir picks the half: for XDir < 0 the main
                                        // pixel is at CY + Y and the second one row lower;
                                        // otherwise it is at CY - Y and the second one row higher.
                                        if (XDir < 0)
                                            BlendColor1(CX + X, CY + Y);
                                        else
                                            BlendColor1(CX + X, CY - Y);
                                        if (XDir < 0)
                                            BlendColor2(CX + X, CY + Y + 1);
                                        else
                                            BlendColor2(CX + X, CY - Y - 1);
                                    }

                                    _YRaster3 = Y;
                                    X = X + XDir;
                                }
                                while (X != _XRaster2);
                        }

                        // The y walk mirrors the x walk, stepping rows from _YRaster toward
                        // _YRaster2 and solving for x.
                        if (YDir != 0)
                        {
                            _XRaster3 = _XRaster;
                            Y = _YRaster;
                            if (Y != _YRaster2)
                                do
                                {
                                    _Cat2 = A * System.Math.Sqrt(1d - (double)(Y * Y) / (double)(B * B));
                                    X = (int)(System.Math.Floor(_Cat2));
                                    // Skips rows where x jumped by two or more columns; the x walk
                                    // draws those.
                                    if (System.Math.Abs(_XRaster3 - X) < 2)
                                    {
                                        dist = (float)(_Cat2 - (float)(X));
                                        oneDist = (float)((float)(1) - dist);
                                        // The signs of XDir and YDir together choose whether the
                                        // pixel sits right (CX + X) or left (CX - X) of the
                                        // centre. The second pixel always lies one column further
                                        // out on that side.
                                        if (XDir < 0)
                                        {
                                            if (YDir > 0)
                                                BlendColor1(CX + X, CY + Y);
                                            else
                                                BlendColor1(CX - X, CY + Y);
                                        }
                                        else
                                            if (YDir < 0)
                                                BlendColor1(CX - X, CY + Y);
                                            else
                                                BlendColor1(CX + X, CY + Y);
                                        if (XDir < 0)
                                        {
                                            if (YDir > 0)
                                                BlendColor2(CX + X + 1, CY + Y);
                                            else
                                                BlendColor2(CX - X - 1, CY + Y);
                                        }
                                        else
                                            if (YDir < 0)
                                                BlendColor2(CX - X - 1, CY + Y);
                                            else
                                                BlendColor2(CX + X + 1, CY + Y);
                                    }

                                    _XRaster3 = X;
                                    Y = Y + YDir;
                                }
                                while (Y != _YRaster2);
                        }

                    }

                    // Moves to the next quadrant and makes its piece start at the quadrant's
                    // beginning.
                    _Deg = _Deg + (float)(90);
                    StartAngle = _Deg;
                }

            }

        }

        /// <summary>
        /// Besides the base behaviour, caches the colour, style and width, and sets the small-dot
        /// flag only when the pen is a TChartPen with SmallDots set. LineTo's width test and the
        /// style restored by the shape methods read these cached values, not the live Pen.
        /// </summary>
        public override void AssignVisiblePenColor(TPen APen, Borland.Vcl.TColor AColor)
        {
            base.AssignVisiblePenColor(APen, AColor);
            IPenColor = AColor;
            IPenSmallDot = APen is TeCanvas.TChartPen && System.Convert.ToBoolean((APen as TeCanvas.TChartPen).SmallDots);
            IPenStyle = APen.Style;
            IPenWidth = APen.Width;
        }

        /// <summary>
        /// The base draws the filled ring first. When IAlias is set, the outer and inner edges are
        /// then traced with the angle-based Arc, with the brush cleared during the tracing and
        /// restored afterwards. Angles come in as radians and become degrees through 180/π.
        /// </summary>
        public override void Donut(int XCenter, int YCenter, int XRadius, int YRadius, [In] double StartAngle, [In] double EndAngle, [In] double HolePercent)
        {
            base.Donut(XCenter, YCenter, XRadius, YRadius, StartAngle, EndAngle, HolePercent);
            if (IAlias)
            {
                int R;
                int r2;
                TBrushStyle OldStyle = Brush.Style;
                Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
                Arc(XCenter - XRadius, YCenter - YRadius, XCenter + XRadius, YCenter + YRadius, (float)(180) * StartAngle / System.Math.PI, (float)(180) * EndAngle / System.Math.PI);
                // The inner radii are HolePercent percent of the outer ones. Example: HolePercent
                // 50 and XRadius 80 give R = 40.
                R = (int)(System.Math.Round(HolePercent * XRadius * 0.01));
                r2 = (int)(System.Math.Round(HolePercent * YRadius * 0.01));
                Arc(XCenter - R, YCenter - r2, XCenter + R, YCenter + r2, (float)(180) * EndAngle / System.Math.PI, (float)(180) * StartAngle / System.Math.PI);
                Brush.Style = OldStyle;
            }

        }
        /// <summary>
        /// Traces the ellipse in two regions with integer error terms (a2 and b2 are twice the
        /// squared radii). The first region starts at (XRadius, 0) and steps y while the curve is
        /// steep. The second starts at (0, YRadius) and steps x. Each point is mirrored into four
        /// quadrants. Flag.Enabled records whether the last step also moved the other coordinate.
        /// Example: both radii 2 plot (2,0), then (2,1); the next step moves x to 1 with Enabled
        /// true, and StopX 8 &lt; tx 16 ends the first region.
        /// </summary>
        private static void DrawAntiAliasedEllipse([In] ref AntiAliasFlag Flag, [In] TAntiAliasCanvas Self, int CX, int CY, int XRadius, int YRadius, int DecX, int DecY)
        {
            // Bresenham's ellipse algorithm
            SmoothStepState State;
            State.DecY = DecY;
            State.DecX = DecX;
            State.CY = CY;
            State.CX = CX;
            int Err;
            int StopX;
            int d1;
            int d2;
            int x;
            int y;
            int a2;
            a2 = 2 * XRadius * XRadius;
            int b2;
            b2 = 2 * YRadius * YRadius;
            x = XRadius;
            y = 0;
            d2 = YRadius * YRadius * (1 - 2 * XRadius);
            d1 = XRadius * XRadius;
            Err = 0;
            StopX = b2 * XRadius;
            int tx;
            tx = 0;
            if (StopX >= tx)
                do
                {
                    PlotQuadrantPixels(ref State, Self, ref Flag, x, y);
                    y = y + 1;
                    tx = tx + a2;
                    Err = Err + d1;
                    d1 = d1 + a2;
                    if (2 * Err + d2 > 0)
                    {
                        x = x - 1;
                        StopX = StopX - b2;
                        Err = Err + d2;
                        d2 = d2 + b2;
                        Flag.Enabled = true;
                    }
                    else
                        Flag.Enabled = false;
                }
                while (StopX >= tx);
            // The second region restarts from the top point with fresh error terms, swapping the
            // roles of the two radii.
            x = 0;
            y = YRadius;
            d2 = YRadius * YRadius;
            d1 = XRadius * XRadius * (1 - 2 * YRadius);
            Err = 0;
            StopX = 0;
            tx = a2 * YRadius;
            if (StopX <= tx)
                do
                {
                    PlotQuadrantPixels(ref State, Self, ref Flag, x, y);
                    x = x + 1;
                    StopX = StopX + b2;
                    Err = Err + d2;
                    d2 = d2 + b2;
                    if (2 * Err + d1 > 0)
                    {
                        y = y - 1;
                        tx = tx - a2;
                        Err = Err + d1;
                        d1 = d1 + a2;
                        Flag.Enabled = true;
                    }
                    else
                        Flag.Enabled = false;
                }
                while (StopX <= tx);
        }

        /// <summary>
        /// Sets the core pixel in IPenColor, then blends two outward neighbours with a fixed
        /// weight, dist 0.4 and oneDist 0.6. After a straight step (Enabled false), BlendColor1
        /// goes to the vertical neighbour and BlendColor2 to the horizontal one. After a diagonal
        /// step the two swap. OffX and OffY are ±1 and point away from the centre in each quadrant.
        /// </summary>
        private static void PlotAntiAliasedPixel([In] ref AntiAliasFlag Flag, [In] TAntiAliasCanvas Self, int x, int y, int OffX, int OffY)
        {
            Self.SetPixel(x, y, Self.IPenColor);
            Self.dist = (float)(0.4);
            Self.oneDist = (float)((float)(1) - Self.dist);
            if (!Flag.Enabled)
            {
                Self.BlendColor1(x, y + OffY);
                Self.BlendColor2(x + OffX, y);
            }
            else
            {
                Self.BlendColor1(x + OffX, y);
                Self.BlendColor2(x, y + OffY);
            }

        }

        /// <summary>
        /// Mirrors one point into the four quadrants. DecX is subtracted only on the right half and
        /// DecY only on the lower half. Example: Ellipse(0, 0, 10, 10) gives centre 5, radius 5 and
        /// DecX 2, so the right-hand point for X = 5 lands at column 8.
        /// </summary>
        private static void PlotQuadrantPixels([In] ref SmoothStepState State, [In] TAntiAliasCanvas Self, [In] ref AntiAliasFlag Flag, int X, int Y)
        {
            PlotAntiAliasedPixel(ref Flag, Self, State.CX + X - State.DecX, State.CY + Y - State.DecY, 1, 1);
            PlotAntiAliasedPixel(ref Flag, Self, State.CX - X, State.CY + Y - State.DecY, -1, 1);
            PlotAntiAliasedPixel(ref Flag, Self, State.CX - X, State.CY - Y, -1, -1);
            PlotAntiAliasedPixel(ref Flag, Self, State.CX + X - State.DecX, State.CY - Y, 1, -1);
        }

        /// <summary>
        /// If the pen is solid, the base fill runs with the pen cleared and the pen colour is used
        /// for the outline. Otherwise the pen is left alone, and the outline is drawn in the brush
        /// colour only when the brush is not clear. Afterwards IPenColor is restored and Pen.Style
        /// is set back to the cached IPenStyle.
        /// </summary>
        public override void Ellipse(int X1, int Y1, int X2, int Y2)
        {
            AntiAliasFlag Flag = default(AntiAliasFlag);
            bool DoFill;
            bool[] Dots = new bool[8];
            Borland.Vcl.TColor OldPenColor;
            Borland.Vcl.TPenStyle OldPenStyle;
            bool Solid;
            if (!IAlias)
                base.Ellipse(X1, Y1, X2, Y2);
            else
            {
                IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                OldPenColor = IPenColor;
                OldPenStyle = IPenStyle;
                DoFill = Pen.Style == Borland.Vcl.TPenStyle.psSolid;
                if (DoFill)
                    Pen.Style = Borland.Vcl.TPenStyle.psClear;
                else
                {
                    OldPenColor = Brush.Color;
                    DoFill = Brush.Style != Borland.Vcl.TBrushStyle.bsClear;
                }

                base.Ellipse(X1, Y1, X2, Y2);
                if (DoFill)
                {
                    Pen.Style = Borland.Vcl.TPenStyle.psSolid;
                    IPenColor = OldPenColor;
                    RedComponent = Windows.GetRValue((uint)(IPenColor));
                    GreenComponent = Windows.GetGValue((uint)(IPenColor));
                    BlueComponent = Windows.GetBValue((uint)(IPenColor));
                    Solid = false;
                    GetPenDots(out Dots, out Solid);
                    int _S1;
                    // An even extent gives 0, which becomes 2; an odd one gives 1 (or -1 for a
                    // reversed box). Example: X1 = 0 and X2 = 9 give 1.
                    _S1 = (X2 - X1) % 2;
                    if (_S1 == 0)
                        _S1 = 2;
                    int _S2;
                    _S2 = (Y2 - Y1) % 2;
                    if (_S2 == 0)
                        _S2 = 2;
                    DrawAntiAliasedEllipse(ref Flag, this, (X1 + X2) / 2, (Y1 + Y2) / 2, (X2 - X1) / 2, (Y2 - Y1) / 2, _S1, _S2);
                }

                IPenColor = OldPenColor;
                Pen.Style = OldPenStyle;
            }

        }

        /// <summary>
        /// IAlias is off during the base fill, so any overridden primitive it calls takes the plain
        /// path. The previous value is restored after.
        /// </summary>
        public override void GradientFill([In] TRect Rect, Borland.Vcl.TColor StartColor, Borland.Vcl.TColor EndColor, TeCanvas.TGradientDirection Direction, [DefaultParameterValue(50)] int Balance, [DefaultParameterValue(0)] int RadialX, [DefaultParameterValue(0)] int RadialY)
        {
            bool OldAlias = IAlias;
            IAlias = false;
            base.GradientFill(Rect, StartColor, EndColor, Direction, Balance, RadialX, RadialY);
            IAlias = OldAlias;
        }

        /// <summary>
        /// The base may set up the bitmap and buffering, so IAlias is recomputed afterwards. The
        /// canvas handle is then stored in IDC.
        /// </summary>
        public override TRect InitWindow(TCanvas DestCanvas, TeCanvas.TView3DOptions A3DOptions, Borland.Vcl.TColor ABackColor, bool Is3D, [In] TRect UserRect)
        {
            TRect Result = base.InitWindow(DestCanvas, A3DOptions, ABackColor, Is3D, UserRect);
            CheckBufferLines();
            IDC = Handle;
            return Result;
        }

        /// <summary>
        /// Draws a line from Current to (X, Y) by stepping along the longer axis one pixel at a
        /// time. At each step it splits the exact position of the line between two neighbouring
        /// pixels, weighted by the fractional distance. Both endpoints are set as solid pixels. The
        /// pen ends at the requested (X, Y) even when the walk swapped its endpoints.
        /// </summary>
        public override void LineTo(int X, int Y)
        {
            int EndX;
            int EndY;
            int DeltaX;
            int LastDelta;
            int SY;
            int SX;
            float t;
            float RealDeltaY;
            bool[] Dots = new bool[8];
            bool SolidLine;
            EndX = X;
            EndY = Y;
            DeltaX = X - Current.X;
            LastDelta = Y - Current.Y;
            // Reduces to: not antialiasing, a clear pen, or a purely horizontal or vertical line
            // (DeltaX or LastDelta zero). These cases go to the base, which needs no blending, and
            // only the stored position is updated.
            if (!IAlias || Pen.Style == Borland.Vcl.TPenStyle.psClear || Pen.Style != Borland.Vcl.TPenStyle.psClear && (DeltaX == 0 || LastDelta == 0))
            {
                base.LineTo(X, Y);
                FCurrent.X = EndX;
                FCurrent.Y = EndY;
            }
            else
            {
                // Small-dot pens keep the colour cached by AssignVisiblePenColor; only thin
                // ordinary pens reread Pen.Color.
                if (!IPenSmallDot && IPenWidth == 1)
                    IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                if (IPenWidth > 1)
                {
                    int HW;
                    Borland.Vcl.TPoint OldCurrent;
                    HW = IPenWidth;
                    // -----------< Mono Wide Pen >------------
                    // Use multiple aliased 1px lines, not very fast but works
                    IPenWidth = 1;
                    Pen.Width = 1;
                    IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                    OldCurrent = this.Current;
                    int i;
                    // Draws HW parallel one-pixel lines, shifted across the main direction.
                    // Example: HW = 3 gives offsets 1, 0 and -1. Only the outer two (i = 0 and i =
                    // 2) are antialiased; the middle one sees IAlias false and goes to
                    // base.LineTo.
                    for (i = 0; i <= HW - 1; i++)
                    {
                        if (i != 0 && i != HW - 1)
                            IAlias = false;
                        else
                            IAlias = true;
                        int offset;
                        offset = HW / 2 - i;
                        // Steep lines are shifted horizontally and flat ones vertically, so the
                        // copies stay side by side.
                        if (System.Math.Abs(LastDelta) > System.Math.Abs(DeltaX))
                        {
                            MoveTo(OldCurrent.X - offset, OldCurrent.Y);
                            LineTo(X - offset, Y);
                        }

                        else
                        {
                            MoveTo(OldCurrent.X, OldCurrent.Y - offset);
                            LineTo(X, Y - offset);
                        }
                    }

                    // This branch is entered only with IAlias true, so setting it back to true
                    // restores the state on entry.
                    IPenWidth = HW;
                    Pen.Width = IPenWidth;
                    IAlias = true;
                }
                else
                {
                    // <--------- Antialiase a normal 1 pixel pen line -------->
                    SetPixel(Current.X, Current.Y, IPenColor);
                    if (DeltaX != 0 || LastDelta != 0)
                    {
                        SolidLine = false;
                        GetPenDots(out Dots, out SolidLine);
                        RedComponent = Windows.GetRValue((uint)(IPenColor));
                        GreenComponent = Windows.GetGValue((uint)(IPenColor));
                        BlueComponent = Windows.GetBValue((uint)(IPenColor));
                        // If DeltaX < 0, the ends are swapped so the walk always runs left to
                        // right: FCurrent then holds the left end and X, Y the right end.
                        if (System.Math.Abs(DeltaX) > System.Math.Abs(LastDelta))
                        {
                            // if the change in x is larger...
                            if (DeltaX < 0)
                            {
                                // if the delta is negative
                                // swap the starpoint and endpoints
                                int Temp;
                                Temp = FCurrent.X;
                                FCurrent.X = X;
                                X = Temp;
                                Temp = FCurrent.Y;
                                FCurrent.Y = Y;
                                Y = Temp;
                            }

                            RealDeltaY = (float)(LastDelta / (double)(DeltaX));
                            // get the y difference between points
                            t = (float)(Current.Y);
                            // the current y
                            int YAbs = Current.X + 1;
                            // the first x value
                            if (SolidLine)
                                while (YAbs < X && YAbs < Bitmap.Width)
                                {
                                    t = t + RealDeltaY;
                                    // add the difference to the current y
                                    SY = (int)(System.Math.Floor(t));
                                    // get a new integer for the real y position
                                    if (SY < 0)
                                        SY = 0;
                                    if (SY > Bitmap.Height)
                                        SY = Bitmap.Height - 2;
                                    // get distance to the next integer value
                                    dist = (float)(t - SY);
                                    // one distance from your max distance
                                    oneDist = (float)((float)(1) - dist);
                                    // blend the point Y with the bkcolor
                                    BlendColor1(YAbs, SY);
                                    BlendColor2(YAbs, SY + 1);
                                    YAbs = YAbs + 1;
                                }
                            else
                                while (YAbs < X)
                                {
                                    t = t + RealDeltaY;
                                    // The dash mask is read by absolute column, so a pattern lines
                                    // up the same way across lines that start at different x.
                                    if (Dots[YAbs % 8])
                                    {
                                        // get a new integer for the real y position
                                        SY = (int)(System.Math.Floor(t));
                                        // get distance to the next integer value
                                        dist = (float)(t - SY);
                                        // one distance from your max distance
                                        oneDist = (float)((float)(1) - dist);
                                        // blend the point Y with the bkcolor
                                        BlendColor1(YAbs, SY);
                                        BlendColor2(YAbs, SY + 1);
                                    }
                                    YAbs = YAbs + 1;
                                }

                        }
                        else
                        {
                            // y distance is larger
                            if (LastDelta < 0)
                            {
                                // if the delta is negative
                                // swap the starpoint and endpoints
                                int Temp;
                                Temp = FCurrent.X;
                                FCurrent.X = X;
                                X = Temp;
                                Temp = FCurrent.Y;
                                FCurrent.Y = Y;
                                Y = Temp;
                            }

                            // Y-major case: the ends are swapped so y increases, and t carries x
                            // with slope DeltaX/LastDelta per row.
                            RealDeltaY = (float)(DeltaX / (double)(LastDelta));
                            t = (float)(Current.X);
                            int YAbs = Current.Y + 1;
                            if (SolidLine)
                                while (YAbs < Y && YAbs < Bitmap.Height)
                                {
                                    t = t + RealDeltaY;
                                    // the same as above, but first you blend the x value
                                    SX = (int)(System.Math.Floor(t));
                                    if (SX < 0)
                                        SX = 0;
                                    if (SX > Bitmap.Width)
                                        SX = Bitmap.Width - 1;
                                    // distance to the next X position of the line
                                    dist = (float)(t - SX);
                                    // complement of the distance
                                    oneDist = (float)((float)(1) - dist);
                                    // apply both blendings
                                    BlendColor1(SX, YAbs);
                                    BlendColor2(SX + 1, YAbs);
                                    YAbs = YAbs + 1;
                                }
                            else
                                while (YAbs < Y)
                                {
                                    t = t + RealDeltaY;
                                    // the same as above, but first you blend the x value
                                    if (Dots[YAbs % 8])
                                    {
                                        SX = (int)(System.Math.Floor(t));
                                        // distance to the next X position of the line
                                        dist = (float)(t - SX);
                                        // complement of the distance
                                        oneDist = (float)((float)(1) - dist);
                                        // apply both blendings
                                        BlendColor1(SX, YAbs);
                                        BlendColor2(SX + 1, YAbs);
                                    }
                                    YAbs = YAbs + 1;
                                }

                        }

                        // After any swap, (X, Y) is the far end of the walk, so that endpoint is
                        // set solid.
                        SetPixel(X, Y, IPenColor);
                    }

                    // EndX and EndY keep the caller's target, so the stored and base pen positions
                    // both end there whatever swap took place.
                    MoveTo(EndX, EndY);
                }

            }

        }

        /// <summary>
        /// FCurrent is written before the base call, so Current matches the base canvas position
        /// from then on.
        /// </summary>
        public override void MoveTo(int X, int Y)
        {
            FCurrent.X = X;
            FCurrent.Y = Y;
            base.MoveTo(X, Y);
        }

        /// <summary>
        /// If the pen is solid, the base fills the wedge with the pen cleared and the outline is
        /// redrawn in the pen colour. Otherwise the outline uses the brush colour, and only if the
        /// brush is not clear. The outline is the antialiased arc plus two Line calls from the
        /// centre to the boundary points.
        /// </summary>
        public override void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
        {
            if (!IAlias)
                base.Pie(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
            else
            {
                bool DoFill;
                int CX = (X1 + X2) / 2;
                int CY = (Y1 + Y2) / 2;
                IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                Borland.Vcl.TColor OldPenColor = IPenColor;
                Borland.Vcl.TPenStyle OldPenStyle = IPenStyle;
                DoFill = Pen.Style == Borland.Vcl.TPenStyle.psSolid;
                if (DoFill)
                    Pen.Style = Borland.Vcl.TPenStyle.psClear;
                else
                {
                    IPenColor = Brush.Color;
                    DoFill = Brush.Style != Borland.Vcl.TBrushStyle.bsClear;
                }

                base.Pie(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
                if (DoFill)
                {
                    Pen.Style = Borland.Vcl.TPenStyle.psSolid;
                    Arc(X1, Y1, X2, Y2, X3, Y3, X4, Y4);
                    Line(CX, CY, X3, Y3);
                    Line(CX, CY, X4, Y4);
                }

                IPenColor = OldPenColor;
                Pen.Style = OldPenStyle;
            }

        }

        /// <summary>
        /// Unlike Ellipse and Pie, the outline pass runs for any pen that is not clear. The base
        /// fills with the pen cleared. The edges are then retraced with MoveTo and LineTo and
        /// closed back to the first point. Pen.Color is set to IPenColor during this because LineTo
        /// rereads Pen.Color for thin pens. An empty or null array outlines nothing, and a single
        /// point only moves the pen.
        /// </summary>
        public override void Polygon(params Borland.Vcl.TPoint[] Points)
        {
            if (!IAlias)
                base.Polygon(Points);
            else
            {
                if (IPenWidth == 1)
                    IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                bool DoFill;
                Borland.Vcl.TColor OldPenColor = IPenColor;
                Borland.Vcl.TPenStyle OldPenStyle = IPenStyle;
                DoFill = Pen.Style != Borland.Vcl.TPenStyle.psClear;
                if (DoFill)
                    Pen.Style = Borland.Vcl.TPenStyle.psClear;
                else
                {
                    IPenColor = Brush.Color;
                    DoFill = Brush.Style != Borland.Vcl.TBrushStyle.bsClear;
                }

                base.Polygon(Points);
                if (DoFill)
                {
                    Pen.Style = OldPenStyle;
                    Pen.Color = IPenColor;
                    int n;
                    n = Points != null ? Points.Length : 0;
                    if (n > 0)
                    {
                        MoveTo(Points[0]);
                        if (n > 1)
                        {
                            int i;
                            int _S8;
                            // Counted loop over indices 1 to n - 1. _S8 becomes the exclusive
                            // bound.
                            _S8 = n - 1;
                            i = 1;
                            if (_S8 >= i)
                            {
                                _S8 = _S8 + 1;
                                do
                                {
                                    LineTo(Points[i]);
                                    i = i + 1;
                                }
                                while (i != _S8);
                            }

                            LineTo(Points[0]);
                        }

                    }

                    Pen.Color = OldPenColor;
                }

                IPenColor = OldPenColor;
                Pen.Style = OldPenStyle;
            }

        }

        /// <summary>
        /// Draws consecutive antialiased segments through LineTo without closing the shape or
        /// filling. A null or empty array draws nothing.
        /// </summary>
        public override void Polyline(params Borland.Vcl.TPoint[] Points)
        {
            if (!IAlias)
                base.Polyline(Points);
            else
            {
                int n;
                n = Points != null ? Points.Length : 0;
                if (n > 0)
                {
                    MoveTo(Points[0]);
                    if (n > 1)
                    {
                        int i;
                        int _S9;
                        _S9 = n - 1;
                        i = 1;
                        if (_S9 >= i)
                        {
                            _S9 = _S9 + 1;
                            do
                            {
                                LineTo(Points[i]);
                                i = i + 1;
                            }
                            while (i != _S9);
                        }

                    }

                }

            }

        }

        /// <summary>
        /// The base fills with the pen cleared, then the outline is rebuilt from four edges and
        /// four 90-degree corner arcs, in the order top, right, bottom, left. Corner sizes are
        /// rounded down to even numbers: X3 = 7 gives tmp = 3 and X3 = 6. If a corner is larger
        /// than the width or height, the whole outline is drawn as an ellipse instead.
        /// </summary>
        public override void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
        {
            if (!IAlias)
                base.RoundRect(X1, Y1, X2, Y2, X3, Y3);
            else
            {
                IPenColor = (Borland.Vcl.TColor)Graphics.ColorToRGB(Pen.Color);
                bool DoFill;
                Borland.Vcl.TColor OldPenColor = IPenColor;
                Borland.Vcl.TPenStyle OldPenStyle = IPenStyle;
                DoFill = IPenStyle != Borland.Vcl.TPenStyle.psClear;
                if (DoFill)
                    Pen.Style = Borland.Vcl.TPenStyle.psClear;
                else
                {
                    IPenColor = Brush.Color;
                    DoFill = Brush.Style != Borland.Vcl.TBrushStyle.bsClear;
                }

                base.RoundRect(X1, Y1, X2, Y2, X3, Y3);
                if (DoFill)
                {
                    Pen.Style = OldPenStyle;
                    // The outline is traced on the last pixel inside X2, Y2. Example: box
                    // 0,0,101,51 becomes W = 100 and H = 50; with X3 = 20 the top edge runs from x
                    // = 10 to 90.
                    X2 = X2 - 1;
                    Y2 = Y2 - 1;
                    int W;
                    int H;
                    W = X2 - X1;
                    H = Y2 - Y1;
                    int tmp;
                    tmp = X3 / 2;
                    X3 = tmp << 1;
                    int _V4;
                    _V4 = Y3 / 2;
                    Y3 = _V4 << 1;
                    if (X3 > System.Math.Abs(W) || Y3 > System.Math.Abs(H))
                        Ellipse(X1, Y1, X2, Y2);
                    else
                    {
                        Line(X1 + tmp, Y1, X2 - tmp, Y1);
                        Arc(X2 - X3, Y1, X2, Y1 + Y3, (float)(270), (float)(360));
                        Line(X2, Y1 + _V4, X2, Y2 - _V4);
                        Arc(X2 - X3, Y2 - Y3, X2, Y2, (float)(0), (float)(90));
                        Line(X2 - tmp, Y2, X1 + tmp, Y2);
                        Arc(X1, Y2 - Y3, X1 + X3, Y2, (float)(90), (float)(180));
                        Line(X1, Y2 - _V4, X1, Y1 + _V4);
                        Arc(X1, Y1, X1 + X3, Y1 + Y3, (float)(180), (float)(270));
                    }

                }

                IPenColor = OldPenColor;
                Pen.Style = OldPenStyle;
            }

        }

        /// <summary>
        /// Reading returns the stored mode; writing goes through SetAntiAlias, so only a real
        /// change triggers a repaint.
        /// </summary>
        [Browsable(false)]
        public TAntiAlias AntiAlias
        {
            get
            {
                TAntiAlias Result;
                Result = FAlias;
                return Result;
            }

            [param: In]
        set => SetAntiAlias(value);
        }

        /// <summary>
        /// Exposes FCurrent. The setter writes the field only and does not call the base MoveTo.
        /// </summary>
        [Browsable(false)]
        public Borland.Vcl.TPoint Current
        {
            get
            {
                Borland.Vcl.TPoint Result;
                Result = FCurrent;
                return Result;
            }

            set => FCurrent = value;
        }


        /// <summary>
        /// Makes sure the static constructor of the TeeAntiAlias unit type has run before this
        /// class is used. That type holds the Small, Dash, Dot, DashDot and DashDotDot patterns
        /// that GetPenDots copies.
        /// </summary>
        static TAntiAliasCanvas()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeAntiAlias.Units.TeeAntiAlias).TypeHandle);
        }
    }
}
