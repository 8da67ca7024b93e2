/*
 * Draws chart graphics with GDI+ by overriding the inherited 3D canvas primitives (lines, arcs,
 * pies, donuts, polygons, rounded rectangles, text and clipping) so each sends its output to one
 * Graphics object. InitWindow creates that object on Handle, so it must run before any drawing
 * call. At each drawing call, GPen and GBrush turn the pen settings recorded by
 * AssignVisiblePenColor and the inherited Brush into a cached GDI+ pen and brush. Every color
 * converted by GDIPColor takes its alpha from Transparency, which BeginBlending sets and
 * EndBlending resets. FX and FY hold the current pen position shared by MoveTo, LineTo and the
 * line methods.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using TeCanvas;

namespace TeeGDIPlus
{
    /// <summary>
    /// A 3D canvas whose drawing goes to GDI+; AntiAlias and AntiAliasText are applied to the
    /// Graphics object only when InitWindow creates it.
    /// </summary>
    public class TGDIPlusCanvas : TTeeCanvas3D
    {
        /// <summary>
        /// Bit flags tested against the integer value of Font.Style in GDIPFont, each turned into
        /// one System.Drawing FontStyle flag.
        /// </summary>
        private const int FontBold = 1;
        private const int FontItalic = 2;
        private const int FontUnderline = 4;
        private const int FontStrikeOut = 8;

        /// <summary>
        /// Freed and created anew on every InitWindow call, and used directly by every drawing
        /// method.
        /// </summary>
        internal Graphics FGraphics;
        /// <summary>
        /// The font and brush are freed and replaced as needed (the font on every text draw, the
        /// brush when a new one is needed), while the pen is created once in the constructor and
        /// only has its properties changed.
        /// </summary>
        internal System.Drawing.Font FGPFont;
        internal System.Drawing.Pen FGPPen;
        internal System.Drawing.Brush FGPBrush;
        /// <summary>
        /// Current pen position in screen coordinates and the start point of LineTo; FZ is only
        /// written by MoveTo3D and InitWindow.
        /// </summary>
        internal int FX;
        internal int FY;
        internal int FZ;
        /// <summary>
        /// Antialiasing flags for shapes and text, read only when InitWindow builds a new Graphics
        /// object.
        /// </summary>
        internal bool FAnti;
        internal bool FAntiText;
    
        /// <summary>
        /// Pen settings stored by AssignVisiblePenColor and read by GPen, so color, width, cap and
        /// small-dot changes reach GDI+ only through that method.
        /// </summary>
        internal TPenEndStyle IPenCap;
        internal TColor IPenColor;
        internal bool IPenSmallDot;
        internal int IPenWidth;
        /// <summary>
        /// Degrees that TextOut rotates text by; set to a nonzero value only while RotateLabel runs
        /// its base call.
        /// </summary>
        internal double ITextRotation;

        /// <summary>
        /// Alpha from 0 to 255 given to every GDIPColor result; 255 is opaque.
        /// </summary>
        public byte Transparency;
    
        /// <summary>
        /// Turns the two end points (X3,Y3) and (X4,Y4) into angles in degrees, measured from the
        /// centre of the box X1..X2, Y1..Y2. The Y difference is centre minus point because screen
        /// Y grows downward, so angles grow counterclockwise on screen. Example: box 0,0 to 100,100
        /// has centre 50,50; point (100,50) gives 0 degrees and (50,0) gives ArcTan2(50,0), which
        /// is 90.
        /// </summary>
        internal void CalcArcAngles(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, out float StartAngle, out float EndAngle)
        {
            int xCenter = ((X2 + X1) / 2);
            int yCenter = ((Y2 + Y1) / 2);
            StartAngle = (float)Borland.Vcl.Units.Math.ArcTan2(yCenter - Y3, X3 - xCenter);
    
            // ArcTan2 returns -pi to pi; adding 2*pi moves negative results into 0 to 2*pi before
            // the conversion to degrees.
            if (StartAngle < 0) StartAngle = (float)(StartAngle + 2 * Math.PI);    // 7.0 angle fix
    
            StartAngle = (float)(StartAngle * (180 / Math.PI));
            EndAngle = (float)Borland.Vcl.Units.Math.ArcTan2(yCenter - Y4, X4 - xCenter);
    
            if (EndAngle < 0) EndAngle = (float)(EndAngle + 2 * Math.PI);          // 7.0 angle fix
    
            EndAngle = (float)(EndAngle * (180 / Math.PI));
            // A zero end angle would make the sweep EndAngle - StartAngle negative or zero; with
            // 361 a start of 90 gives a sweep of 271 instead of -90.
            if ((EndAngle == 0)) EndAngle = 361;  // 7.0 Fix, add 361 degrees instead of 360
        }
    
        /// <summary>
        /// Used by GPen, GBrush and BrushText, so the Transparency in force when a draw call runs
        /// decides the alpha of its colors.
        /// </summary>
        internal Color GDIPColor(TColor AColor)
        {
            Color result = default(Color);
            // ColorToRGB resolves system and palette colors to a plain RGB value. A TColor keeps red
            // in the low byte and blue in the third; the alpha is the current Transparency.
            AColor = (TColor)Borland.Vcl.Units.Graphics.ColorToRGB(AColor);
            result = Color.FromArgb(Transparency, (int)AColor & 0xFF, ((int)AColor >> 8) & 0xFF, ((int)AColor >> 16) & 0xFF);
            return result;
        }
    
        /// <summary>
        /// Builds the GDI+ brush for the inherited Brush at each fill. A solid style recolors the
        /// cached SolidBrush if there is one; any other style frees the cache and creates a
        /// HatchBrush with Brush.Color in front and BackColor behind. Callers skip the call for
        /// bsClear, which would otherwise take the hatch path.
        /// </summary>
        internal System.Drawing.Brush GBrush()
        {
            System.Drawing.Brush result = default(System.Drawing.Brush);
            if (Brush.Style == TBrushStyle.bsSolid)
            {
                // Recoloring keeps the same object, so a brush returned by an earlier call changes
                // with it.
                if (FGPBrush is SolidBrush) (FGPBrush as SolidBrush).Color = GDIPColor(Brush.Color);
            else
                {
                    Borland.Delphi.TObjectHelper.Free(FGPBrush);
                    FGPBrush = new SolidBrush(GDIPColor(Brush.Color));
                }
            }
            else
            {
                Borland.Delphi.TObjectHelper.Free(FGPBrush);
                FGPBrush = new HatchBrush(HatchStyleOfBrush(this), GDIPColor(Brush.Color), GDIPColor(BackColor));
            }
    
            result = FGPBrush;
            return result;
        }
    
        /// <summary>
        /// Reconfigures the single cached pen and returns it, so each call overwrites the width,
        /// color, dash and caps set by the previous one. Small dots override Pen.Style with a
        /// dotted dash; a Pen.Style with no case in the switch keeps the dash style the pen already
        /// had.
        /// </summary>
        internal System.Drawing.Pen GPen()
        {
            System.Drawing.Pen result = default(System.Drawing.Pen);
    
            result = FGPPen;
    
            result.Width = IPenWidth;
    
            if (IPenSmallDot)
            {
               result.Color = GDIPColor(IPenColor);
               result.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }
            else
            {
                result.Color = GDIPColor(IPenColor);
    
                switch (Pen.Style)
                {    case TPenStyle.psSolid:
                        result.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                    case TPenStyle.psDash:
                        result.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    case TPenStyle.psDot:
                        result.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    case TPenStyle.psDashDot:
                        result.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        break;
                    case TPenStyle.psDashDotDot:
                        result.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        break;
                }
            }
    
    
            // Caps follow the end style stored by AssignVisiblePenColor; pens that are not
            // TChartPen get round caps there.
            switch (IPenCap)
            {    case TeCanvas.TPenEndStyle.esRound:
                    result.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);
                    break;
                case TeCanvas.TPenEndStyle.esSquare:
                    result.SetLineCap(System.Drawing.Drawing2D.LineCap.Square, System.Drawing.Drawing2D.LineCap.Square, System.Drawing.Drawing2D.DashCap.Triangle);
                    break;
                default:
                    result.SetLineCap(System.Drawing.Drawing2D.LineCap.Flat, System.Drawing.Drawing2D.LineCap.Flat, System.Drawing.Drawing2D.DashCap.Flat);
                    break;
            }
    
            // Bevel joins are set on every call, so corners of polylines, polygons and rectangles
            // are cut off rather than mitred.
            result.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
            return result;
        }
    
        /// <summary>
        /// Repaints only when the value changes; the new mode reaches GDI+ only when InitWindow
        /// builds the next Graphics object.
        /// </summary>
        internal void SetAnti([System.Runtime.InteropServices.In]bool Value)
        {
            if (FAnti != Value)
            {
                FAnti = Value;
                if (View3DOptions != null) View3DOptions.Repaint();
            }
        }
    
        /// <summary>
        /// Same pattern as SetAnti, for the text rendering hint.
        /// </summary>
        internal void SetAntiText([System.Runtime.InteropServices.In]bool Value)
        {
            if (FAntiText != Value)
            {
                FAntiText = Value;
                if (View3DOptions != null) View3DOptions.Repaint();
            }
        }
    
        /// <summary>
        /// Draws a line from the point to itself with the pen from GPen.
        /// </summary>
        protected internal override void SetPixel(int X, int Y, TColor Value)
        {
            FGraphics.DrawLine(GPen(), X, Y, X, Y);
        }
    
        /// <summary>
        /// Projects the 3D point to screen coordinates with Calc3DPos before drawing it.
        /// </summary>
        protected internal override void SetPixel3D(int X, int Y, int Z, TColor Value)
        {
            Calc3DPos(ref X, ref Y, Z);
            SetPixel(X, Y, Value);
        }
    
        /// <summary>
        /// Starts fully opaque; only the pen is created here, while the brush, the font and the
        /// Graphics object stay null until first created.
        /// </summary>
        public TGDIPlusCanvas()
        {
            Transparency = 255;
            FGPPen = new System.Drawing.Pen(System.Drawing.Color.Black);
        }
    
        /// <summary>
        /// Disposed_ keeps a second Dispose call from freeing the GDI+ objects again.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(FGPPen);
                Borland.Delphi.TObjectHelper.Free(FGPBrush);
                Borland.Delphi.TObjectHelper.Free(FGPFont);
                Borland.Delphi.TObjectHelper.Free(FGraphics);
                base.Dispose();
                Disposed_ = true;
            }
        }
    
        /// <summary>
        /// Runs the base setup first, resets the pen position, frees any previous Graphics object
        /// and creates a new one on Handle with the antialiasing flags applied.
        /// </summary>
        public override TRect InitWindow(TCanvas DestCanvas, TView3DOptions A3DOptions, TColor ABackColor, bool Is3D, [System.Runtime.InteropServices.In]TRect UserRect)
        {
            TRect result = default(TRect);
            result = base.InitWindow(DestCanvas, A3DOptions, ABackColor, Is3D, UserRect);
    
            FX = 0;
            FY = 0;
            FZ = 0;
            // FreeAndNil takes its argument by reference, so the field goes through a temporary
            // and is read back as null, which makes the following block run.
            object tempVar = FGraphics;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempVar);
            FGraphics = tempVar as System.Drawing.Graphics;
    
    
            if (FGraphics == null)
            {
                // The pixel format is set before Handle is read for Graphics.FromHdc.
                Bitmap.PixelFormat = TPixelFormat.pf24bit;
                FGraphics = Graphics.FromHdc(Handle);
    
                if (FAnti)
                   FGraphics.SmoothingMode = SmoothingMode.HighQuality;
    
                if (FAntiText)
                   FGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
            return result;
        }
    
        public override bool ReDrawBitmap()
        {
            bool result = default(bool);
            result = base.ReDrawBitmap();
            return result;
        }
    
        /// <summary>
        /// Maps a transparency percentage to alpha: 0 gives 255, 20 gives round(80 * 2.55) = 204,
        /// 100 gives 0. No blend object is made; the alpha stays in the field until EndBlending
        /// restores 255, so only what is drawn between the two calls is translucent. The parameter
        /// has the same name as the field, hence this.Transparency.
        /// </summary>
        public override TeCanvas.TTeeBlend BeginBlending([System.Runtime.InteropServices.In]TRect R, TeCanvas.TTeeTransparency Transparency)
        {
            TeCanvas.TTeeBlend result = default(TeCanvas.TTeeBlend);
            this.Transparency = (byte)Math.Round((100 - (byte)Transparency) * 2.55);
            result = null;
            return result;
        }
    
        public override void EndBlending(TTeeBlend Blend)
        {
            Transparency = 255;
        }
    
        /// <summary>
        /// Draws only the outline of the arc; the sweep is end minus start, so its sign follows the
        /// order of the two angles from CalcArcAngles.
        /// </summary>
        public override void Arc([System.Runtime.InteropServices.In]int Left, [System.Runtime.InteropServices.In]int Top, [System.Runtime.InteropServices.In]int Right, [System.Runtime.InteropServices.In]int Bottom, [System.Runtime.InteropServices.In]int StartX, [System.Runtime.InteropServices.In]int StartY, [System.Runtime.InteropServices.In]int EndX, [System.Runtime.InteropServices.In]int EndY)
        {
            if (Pen.Style != TPenStyle.psClear)
            {
                float tmpStart;
                float tmpEnd;
                CalcArcAngles(Left, Top, Right, Bottom, StartX, StartY, EndX, EndY, out tmpStart, out tmpEnd);
                FGraphics.DrawArc(GPen(), Left, Top, Right - Left, Bottom - Top, tmpStart, (float)((tmpEnd - tmpStart)));
            }
        }
    
        /// <summary>
        /// After the base assigns the pen, stores its color, width, small-dot flag and end style
        /// for GPen; a pen that is not a TChartPen gets no small dots and round caps.
        /// </summary>
        public override void AssignVisiblePenColor(TPen APen, TColor AColor)
        {
            base.AssignVisiblePenColor(APen, AColor);
    
            IPenColor = AColor;
    
            if (APen is TeCanvas.TChartPen)
            {
                IPenSmallDot = ((TeCanvas.TChartPen)APen).SmallDots;
                IPenCap = ((TeCanvas.TChartPen)APen).EndStyle;
            }
            else
            {
                IPenSmallDot = false;
                IPenCap = TeCanvas.TPenEndStyle.esRound;
            }
    
            IPenWidth = APen.Width;
        }
    
        /// <summary>
        /// Replaces the GDI+ clip with the ellipse inside Rect, then lets the base apply its own
        /// clip; Inverted is passed only to the base.
        /// </summary>
        public override void ClipEllipse([System.Runtime.InteropServices.In]TRect Rect, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool Inverted)
        {
            System.Drawing.Drawing2D.GraphicsPath tmpGraphic = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                tmpGraphic.AddEllipse(Rect.Left, Rect.Top, ((Rect.Right - Rect.Left)), ((Rect.Bottom - Rect.Top)));
                FGraphics.SetClip(tmpGraphic);
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(tmpGraphic);
            }
            base.ClipEllipse(Rect, Inverted);
        }
    
        /// <summary>
        /// Builds a Windows polygon region from the first NumPoints points and wraps it as a GDI+
        /// Region. With DiffRegion it is cut out of the current clip; otherwise it becomes the new
        /// clip. The region handle and the Region are both released in finally, even if SetClip
        /// throws.
        /// </summary>
        public override void ClipPolygon([System.Runtime.InteropServices.In]TPoint[] Points, int NumPoints, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool DiffRegion)
        {
            System.Drawing.Region Region;
            IntPtr IntPtrPtr = Borland.Vcl.Units.Windows.CreatePolygonRgn(Points, NumPoints, 1);
            Region = System.Drawing.Region.FromHrgn(IntPtrPtr);
            try
            {
                if (DiffRegion)
                   FGraphics.SetClip(Region, CombineMode.Exclude);
                else
                   FGraphics.SetClip(Region, CombineMode.Replace);
            }
            finally
            {
                Borland.Vcl.Units.Windows.DeleteObject(IntPtrPtr);
                Borland.Delphi.TObjectHelper.Free(Region);
            }
    
            base.ClipPolygon(Points, NumPoints, DiffRegion);
        }
    
        /// <summary>
        /// Replaces the GDI+ clip with Rect; this overload does not call the base.
        /// </summary>
        public override void ClipRectangle([System.Runtime.InteropServices.In]TRect Rect)
        {
            FGraphics.SetClip(System.Drawing.Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom));
        }
    
        /// <summary>
        /// The GDI+ clip is the plain rectangle; rounded corners are left to the base call.
        /// </summary>
        public override void ClipRectangle([System.Runtime.InteropServices.In]TRect Rect, int RoundSize)
        {
            ClipRectangle(Rect);
            base.ClipRectangle(Rect, RoundSize);
        }
    
        /// <summary>
        /// The pen position ends at X1, whatever the order of X0 and X1.
        /// </summary>
        public override void DoHorizLine(int X0, int X1, int Y)
        {
            FGraphics.DrawLine(GPen(), X0, Y, X1, Y);
            FX = X1;
            FY = Y;
        }
    
        /// <summary>
        /// Builds one path for a ring segment: the outer arc from StartAngle to EndAngle, then the
        /// inner arc with its end points swapped so it runs back from EndAngle to StartAngle; it
        /// then fills and outlines that path. Angles go to SinCos, so they are radians, counted
        /// counterclockwise on screen. HolePercent scales the radii: 50 with XRadius 80 gives a
        /// hole of radius 40.
        /// </summary>
        public override void Donut(int XCenter, int YCenter, int XRadius, int YRadius, [System.Runtime.InteropServices.In]double StartAngle, [System.Runtime.InteropServices.In]double EndAngle, [System.Runtime.InteropServices.In]double HolePercent)
        {
            ArcPathState state = default(ArcPathState);
            state.YRadius = YRadius;
            state.XRadius = XRadius;
            state.YCenter = YCenter;
            state.XCenter = XCenter;
            state.tmpXRadius = HolePercent * state.XRadius * 0.01;
            state.tmpYRadius = HolePercent * state.YRadius * 0.01;
            int x;
            int y;
            CalcPoint(ref state, StartAngle, out x, out y);
            int x1;
            int y1;
            CalcPoint(ref state, EndAngle, out x1, out y1);
            MoveTo(x, y);
            state.P = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                CalcPath(ref state, this, state.XCenter - state.XRadius, state.YCenter - state.YRadius, state.XCenter + state.XRadius, state.YCenter + state.YRadius, x, y, x1, y1, false);
                CalcHolePoint(ref state, StartAngle, out x, out y);
                CalcHolePoint(ref state, EndAngle, out x1, out y1);
                // The hole points coincide when HolePercent is 0, since both lie at the centre, or
                // when both angles give the same point; the inner arc is then left out.
                if (((x != x1) || (y != y1)))
                   CalcPath(ref state, this, (int)(((state.XCenter) - ((long)Math.Round(state.tmpXRadius)))), (int)(((state.YCenter) - ((long)Math.Round(state.tmpYRadius)))), (int)(((state.XCenter) + ((long)Math.Round(state.tmpXRadius)))), (int)(((state.YCenter) + ((long)Math.Round(state.tmpYRadius)))), x1, y1, x, y, true);
    
                if (Brush.Style != TBrushStyle.bsClear) FGraphics.FillPath(GBrush(), state.P);
    
                if (Pen.Style != TPenStyle.psClear) FGraphics.DrawPath(GPen(), state.P);
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(state.P);
            }
        }
    
        public override void DoVertLine(int X, int Y0, int Y1)
        {
            FGraphics.DrawLine(GPen(), X, Y0, X, Y1);
            FX = X;
            FY = Y1;
        }
    
        /// <summary>
        /// Fills first and outlines second, so the outline stays on top; X2 and Y2 are edges,
        /// turned into width and height.
        /// </summary>
        public override void Ellipse(int X1, int Y1, int X2, int Y2)
        {
            if (Brush.Style != TBrushStyle.bsClear)
               FGraphics.FillEllipse(GBrush(), X1, Y1, X2 - X1, Y2 - Y1);
    
            if (Pen.Style != TPenStyle.psClear)
               FGraphics.DrawEllipse(GPen(), X1, Y1, X2 - X1, Y2 - Y1);
        }
    
        public override void FillRect([System.Runtime.InteropServices.In]TRect Rect)
        {
            if (Brush.Style != TBrushStyle.bsClear)
               FGraphics.FillRectangle(GBrush(), System.Drawing.Rectangle.FromLTRB(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom));
        }
    
        public override void Line(int X0, int Y0, int X1, int Y1)
        {
            FGraphics.DrawLine(GPen(), X0, Y0, X1, Y1);
            FX = X1;
            FY = Y1;
        }
    
        /// <summary>
        /// Draws from the stored position and moves it to the end, so LineTo calls after one MoveTo
        /// form a connected line.
        /// </summary>
        public override void LineTo(int X, int Y)
        {
            FGraphics.DrawLine(GPen(), FX, FY, X, Y);
            FX = X;
            FY = Y;
        }
    
        public override void LineTo3D(int X, int Y, int Z)
        {
            Calc3DPos(ref X, ref Y, Z);
            LineTo(X, Y);
        }
    
        public override void MoveTo(int X, int Y)
        {
            FX = X;
            FY = Y;
        }
    
        /// <summary>
        /// Stores the projected X and Y, which LineTo and LineTo3D use as their start point, and
        /// the unprojected Z in FZ.
        /// </summary>
        public override void MoveTo3D(int X, int Y, int Z)
        {
            Calc3DPos(ref X, ref Y, Z);
            FX = X;
            FY = Y;
            FZ = Z;
        }
    
        /// <summary>
        /// Converts the end points to angles as Arc does, then fills and outlines the wedge, each
        /// only when its style is not clear.
        /// </summary>
        public override void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
        {
            float tmpStart;
            float tmpEnd;
            CalcArcAngles(X1, Y1, X2, Y2, X3, Y3, X4, Y4, out tmpStart, out tmpEnd);
    
            // GDI+ FillPie takes a width and a height, not a right and bottom edge.
            if (Brush.Style != TBrushStyle.bsClear)
               FGraphics.FillPie(GBrush(), X1, Y1, X2 - X1, Y2 - Y1, tmpStart, (float)((tmpEnd - tmpStart)));
    
            if (Pen.Style != TPenStyle.psClear)
               FGraphics.DrawPie(GPen(), X1, Y1, X2 - X1, Y2 - Y1, tmpStart, (float)((tmpEnd - tmpStart)));
        }
    
        /// <summary>
        /// MakePoints converts the point array to GDI+ points, once for the fill and once for the
        /// outline.
        /// </summary>
        public override void Polygon([System.Runtime.InteropServices.In]params TPoint[] Points)
        {
            if (Brush.Style != TBrushStyle.bsClear)
               FGraphics.FillPolygon(GBrush(), Units.TeeGDIPlus.MakePoints(Points));
    
            if (Pen.Style != TPenStyle.psClear)
               FGraphics.DrawPolygon(GPen(), Units.TeeGDIPlus.MakePoints(Points));
        }
    
        public override void Polyline([System.Runtime.InteropServices.In]params TPoint[] Points)
        {
            if (Pen.Style != TPenStyle.psClear)
               FGraphics.DrawLines(GPen(), Units.TeeGDIPlus.MakePoints(Points));
        }
    
        /// <summary>
        /// Right and bottom are reduced by one before OrientRectangle and drawing: 10,10 to 21,16
        /// is passed on as 10,10 to 20,15.
        /// </summary>
        public override void Rectangle(int X0, int Y0, int X1, int Y1)
        {
            TRect tmpR = default(TRect);
    
            X1--;
            Y1--;
    
            TRect TempRect0 = default(TRect);
            TRect TempRect1 = default(TRect);
            TempRect1.Left = X0;
            TempRect1.Top = Y0;
            TempRect1.Bottom = Y1;
            TempRect1.Right = X1;
            TempRect0 = TeCanvas.Units.TeCanvas.OrientRectangle(TempRect1);
            tmpR = TempRect0;
    
            if (Brush.Style != TBrushStyle.bsClear)
               FGraphics.FillRectangle(GBrush(), tmpR.Left, tmpR.Top, tmpR.Right - tmpR.Left, tmpR.Bottom - tmpR.Top);
    
            if (Pen.Style != TPenStyle.psClear)
               FGraphics.DrawRectangle(GPen(), tmpR.Left, tmpR.Top, tmpR.Right - tmpR.Left, tmpR.Bottom - tmpR.Top);
        }
    
        /// <summary>
        /// GDI+ rotates clockwise for positive angles, so the rotation is stored as 360 minus
        /// RotDegree (90 gives 270). It is set only while the base call runs, so only TextOut calls
        /// made during that call are rotated. Resetting it to 0 keeps later text level.
        /// </summary>
        public override void RotateLabel(int x, int y, [System.Runtime.InteropServices.In]string St, double RotDegree)
        {
            ITextRotation = 360 - RotDegree;
            base.RotateLabel(x, y, St, RotDegree);
            ITextRotation = 0;
        }
    
        /// <summary>
        /// X3 and Y3 are the corner ellipse width and height, rounded down to even so X3/2 halves
        /// them exactly: 7 becomes 6. A corner larger than the box gives an ellipse instead.
        /// Otherwise the path runs clockwise on screen: top line, top-right arc from 270 degrees,
        /// right line, bottom-right arc from 0, bottom line, bottom-left arc from 90, left line,
        /// top-left arc from 180, each arc sweeping 90 degrees.
        /// </summary>
        public override void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
        {
            System.Drawing.Drawing2D.GraphicsPath tmpP = default(System.Drawing.Drawing2D.GraphicsPath);
            int W;
            int H;
            W = X2 - X1;
            H = Y2 - Y1;
    
            X3 = (X3 / 2) << 1;
            Y3 = (Y3 / 2) << 1;
    
            if ((X3 > Math.Abs(W)) || (Y3 > Math.Abs(H)))
            {
                Ellipse(X1, Y1, X2, Y2);
            }
            else
            {
                tmpP = new System.Drawing.Drawing2D.GraphicsPath();
                try
                {
                    tmpP.AddLine(X1 + X3 / 2, Y1, X2 - X3 / 2, Y1);
                    //' subtract X3 and not (X3/2) !
                    tmpP.AddArc(X2 - X3, Y1, X3, Y3, 270, 90);

                    tmpP.AddLine(X2, Y1 + Y3 / 2, X2, Y2 - Y3 / 2);
                    tmpP.AddArc(X2 - X3, Y2 - Y3, X3, Y3, 0, 90);

                    tmpP.AddLine(X2 - X3 / 2, Y2, X1 + X3 / 2, Y2);
                    tmpP.AddArc(X1, Y2 - Y3, X3, Y3, 90, 90);

                    tmpP.AddLine(X1, Y2 - Y3 / 2, X1, Y1 + Y3 / 2);
                    tmpP.AddArc(X1, Y1, X3, Y3, 180, 90);

                    if (Brush.Style != TBrushStyle.bsClear) FGraphics.FillPath(GBrush(), tmpP);

                    if (Pen.Style != TPenStyle.psClear) FGraphics.DrawPath(GPen(), tmpP);
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(tmpP);
                }
            }
        }
    
        /// <summary>
        /// TextAlign is read as flags: 8 or more is the bottom flag, which moves Y up by the text
        /// height; the remainder 2 aligns right and 6 centers. Example: remainder 6, text 40 wide,
        /// X 100 starts the text at 80.
        /// </summary>
        public override void TextOut(int X, int Y, [System.Runtime.InteropServices.In]string Text)
        {
            int tmpAlign = TextAlign;

            // bottom alignment
            if (tmpAlign >= 8)
            {
                Y -= TextHeight(Text);
                tmpAlign -= 8;
            }

            // right or centered alignment
            if (tmpAlign == 2)
                X -= TextWidth(Text);
            else if (tmpAlign == 6)
                X -= TextWidth(Text) / 2;

            System.Drawing.PointF tmp = new System.Drawing.PointF();
            tmp.X = X - 2;
            tmp.Y = Y;

            double tmpWidth;
            double tmpHeight;
    
            // For rotated text, moves the origin to the text centre, rotates there, moves back by
            // half the text size and draws at 0,0, so the text turns about its centre.
            if (ITextRotation != 0)
            {
                tmpWidth = TextWidth(Text) * 0.5;
                tmpHeight = TextHeight(Text) * 0.5;
                FGraphics.TranslateTransform((float)(tmp.X + tmpWidth), (float)(tmp.Y + tmpHeight));
                FGraphics.RotateTransform((float)ITextRotation);
                FGraphics.TranslateTransform((float)(-tmpWidth), (float)(-tmpHeight));
                tmp.X = 0;
                tmp.Y = 0;
            }
            else
            {
                tmpWidth = 0;
                tmpHeight = 0;
            }
    
            FGraphics.DrawString(Text, GDIPFont(this), BrushText(this), tmp.X, tmp.Y);

            // Undoes the three transforms in reverse order, the last one with the full offset, so
            // the Graphics transform is back where it was before this call.
            if (ITextRotation != 0)
            {
                FGraphics.TranslateTransform((float)tmpWidth, (float)tmpHeight);
                FGraphics.RotateTransform((float)(-ITextRotation));
                FGraphics.TranslateTransform((float)(-(X - 2 + tmpWidth)), (float)(-(Y + tmpHeight)));
            }
        }
    
        public override void HorizLine3D(int Left, int Right, int Y, int Z)
        {
            int tmpYFrom;
            tmpYFrom = Y;
            Calc3DPos(ref Left, ref tmpYFrom, Z);
            Calc3DPos(ref Right, ref Y, Z);
            FGraphics.DrawLine(GPen(), Left, tmpYFrom, Right, Y);
            FX = Right;
            FY = Y;
        }
    
        public override void LineWithZ(int X0, int Y0, int X1, int Y1, int Z)
        {
            Calc3DPos(ref X0, ref Y0, Z);
            Calc3DPos(ref X1, ref Y1, Z);
            FGraphics.DrawLine(GPen(), X0, Y0, X1, Y1);
            FX = X1;
            FY = Y1;
        }
    
        public override void UnClipRectangle()
        {
            TRect TempRect0 = default(TRect);
            TempRect0 = Bounds;
            FGraphics.SetClip(System.Drawing.Rectangle.FromLTRB(TempRect0.Left, TempRect0.Top, TempRect0.Right, TempRect0.Bottom));
            base.UnClipRectangle();
        }
    
        public override void VertLine3D(int X, int Top, int Bottom, int Z)
        {
            int tmpX;
            tmpX = X;
            Calc3DPos(ref tmpX, ref Top, Z);
            Calc3DPos(ref X, ref Bottom, Z);
            FGraphics.DrawLine(GPen(), tmpX, Top, X, Bottom);
            FX = X;
            FY = Bottom;
        }
    
        public override void ZLine3D(int X, int Y, int Z0, int Z1)
        {
            int tmpXFrom;
            int tmpYFrom;
            tmpXFrom = X;
            tmpYFrom = Y;
            Calc3DPos(ref tmpXFrom, ref tmpYFrom, Z0);
            Calc3DPos(ref X, ref Y, Z1);
            FGraphics.DrawLine(GPen(), tmpXFrom, tmpYFrom, X, Y);
            FX = X;
            FY = Y;
        }
    
        [System.ComponentModel.Browsable(false)]
        public bool AntiAlias
        {
            get
            {
                bool result = default(bool);
                result = FAnti;
                return result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetAnti(value);
            }
        }
    
        [System.ComponentModel.Browsable(false)]
        public bool AntiAliasText
        {
            get
            {
                bool result = default(bool);
                result = FAntiText;
                return result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetAntiText(value);
            }
        }

        /// <summary>
        /// Maps the hatch brush styles to GDI+ hatch styles; any style without its own case gets
        /// DiagonalCross.
        /// </summary>
        private static HatchStyle HatchStyleOfBrush([System.Runtime.InteropServices.In] TGDIPlusCanvas Self)
        {
            HatchStyle result;
            switch (Self.Brush.Style)
            {
                case TBrushStyle.bsHorizontal:
                    result = HatchStyle.Horizontal;
                    break;
                case TBrushStyle.bsVertical:
                    result = HatchStyle.Vertical;
                    break;
                case TBrushStyle.bsFDiagonal:
                    result = HatchStyle.ForwardDiagonal;
                    break;
                case TBrushStyle.bsBDiagonal:
                    result = HatchStyle.BackwardDiagonal;
                    break;
                case TBrushStyle.bsCross:
                    result = HatchStyle.Cross;
                    break;
                default:
                    result = HatchStyle.DiagonalCross;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Appends to State.P an arc inside the box X1,Y1 to X2,Y2, from the angle of (X3,Y3) to
        /// that of (X4,Y4), using the same angle conversion as Arc.
        /// </summary>
        private static void CalcPath([System.Runtime.InteropServices.In] ref ArcPathState State, [System.Runtime.InteropServices.In] TGDIPlusCanvas Self, int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ClockWise)
        {
            float tmpStart;
            float tmpEnd;
            Self.CalcArcAngles(X1, Y1, X2, Y2, X3, Y3, X4, Y4, out tmpStart, out tmpEnd);
            State.P.AddArc(X1, Y1, X2 - X1, Y2 - Y1, tmpStart, tmpEnd - tmpStart);
        }

        /// <summary>
        /// Point on the outer ellipse at Angle radians; the sine is subtracted because screen Y
        /// grows down. Example: centre 100,100, radii 50, angle pi/2 gives 100,50.
        /// </summary>
        private static void CalcPoint([System.Runtime.InteropServices.In] ref ArcPathState State, double Angle, out int x, out int y)
        {
            double Sine = 0;
            double Cosine = 0;
            Borland.Vcl.Units.Math.SinCos(Angle, ref Sine, ref Cosine);
            x = (int)(State.XCenter + (long)Math.Round(State.XRadius * Cosine));
            y = (int)(State.YCenter - (long)Math.Round(State.YRadius * Sine));
        }

        /// <summary>
        /// Same as CalcPoint, on the hole radii.
        /// </summary>
        private static void CalcHolePoint([System.Runtime.InteropServices.In] ref ArcPathState State, double Angle, out int x, out int y)
        {
            double Sine = 0;
            double Cosine = 0;
            Borland.Vcl.Units.Math.SinCos(Angle, ref Sine, ref Cosine);
            x = (int)(State.XCenter + (long)Math.Round(State.tmpXRadius * Cosine));
            y = (int)(State.YCenter - (long)Math.Round(State.tmpYRadius * Sine));
        }

        /// <summary>
        /// Frees the previous font and builds a new one from the canvas font on every call, so the
        /// result stays valid only until the next call. Bold and italic combine; underline and
        /// strikeout are added on top. Example: style value 5, bold plus underline, gives Bold |
        /// Underline.
        /// </summary>
        private static System.Drawing.Font GDIPFont([System.Runtime.InteropServices.In] TGDIPlusCanvas Self)
        {
            Borland.Delphi.TObjectHelper.Free(Self.FGPFont);

            int tmpStyle = (int)Self.Font.Style;
            FontStyle style = FontStyle.Regular;

            if ((tmpStyle & FontBold) != 0)
            {
                if ((tmpStyle & FontItalic) != 0)
                    style = FontStyle.Bold | FontStyle.Italic;
                else
                    style = FontStyle.Bold;
            }
            else if ((tmpStyle & FontItalic) != 0)
                style = FontStyle.Italic;

            if ((tmpStyle & FontUnderline) != 0)
                style |= FontStyle.Underline;

            if ((tmpStyle & FontStrikeOut) != 0)
                style |= FontStyle.Strikeout;

            Self.FGPFont = new System.Drawing.Font(Self.Font.Name, Self.Font.Size, style);
            return Self.FGPFont;
        }

        /// <summary>
        /// Creates a new solid brush in the font color, with Transparency as its alpha, on each
        /// call.
        /// </summary>
        private static System.Drawing.Brush BrushText([System.Runtime.InteropServices.In] TGDIPlusCanvas Self)
        {
            return new SolidBrush(Self.GDIPColor(Self.Font.Color));
        }
    }
}
