/*
 * Wraps a VCL TCanvas as an abstract drawing surface: subclasses supply the device primitives and
 * state accessors, and this class builds arrows, 3D frames, arcs by angle, clipping regions,
 * gradient polygons and convex hulls on top of them. SetCanvas, reached through ReferenceCanvas,
 * must run first, because almost every other member reads the cached FPen, FFont, FBrush or
 * FCanvas. AssignBrush, AssignVisiblePenColor and AssignFont copy chart-level settings into those
 * cached objects, applying Monochrome and FontZoom along the way. The clipping methods combine GDI
 * regions with the device context behind Handle. BeginBlending and EndBlending share the
 * transparency held in ITransp.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas.Units;

namespace TeCanvas
{
	[TUnitNameAttribute("TeCanvas")]
	public abstract partial class TTeeCanvas
	{
		/// <summary>
		/// Stays null until SetCanvas runs; TextWidth and TextHeight call TextExtent on it
		/// directly.
		/// </summary>
		internal TCanvas FCanvas = null;

        /// <summary>
        /// SetCanvas fills FFont, FPen and FBrush from the wrapped canvas, and the Font, Pen and
        /// Brush properties return them.
        /// </summary>
        internal TFont FFont;
		
		internal TPen FPen;
		
		internal TBrush FBrush;
		
		/// <summary>
		/// Only stored and returned through the Metafiling property.
		/// </summary>
		internal bool FMetafiling;
		
		/// <summary>
		/// BeginBlending writes this and EndBlending reads it back, so there is one value for all
		/// blends. ResetState sets it to zero.
		/// </summary>
		internal int ITransp;
		
		/// <summary>
		/// Returned read-only by the Bounds property.
		/// </summary>
		protected internal TRect FBounds;
		
		/// <summary>
		/// Holds the last chart font given to AssignFont. While its shadow is visible, TextWidth
		/// and TextHeight add the shadow offset. ResetState clears it.
		/// </summary>
		protected internal TTeeFont IFont = null;
		
		/// <summary>
		/// A percentage. AssignFont rescales the font size when this is not 100; for example, size
		/// 8 at 150 becomes 12.
		/// </summary>
		public double FontZoom;
		
		/// <summary>
		/// These abstract accessors back the BackColor, BackMode, Handle, Monochrome, Pixels,
		/// SupportsFullRotation, IsNoBMPGrid, TextAlign and UseBuffer properties, so each subclass
		/// decides how its device stores that state.
		/// </summary>
		protected internal abstract TColor GetBackColor();
		
		protected internal abstract TCanvasBackMode GetBackMode();
		
		[return: THandle]
		protected internal abstract System.IntPtr GetHandle();
		
		protected internal abstract bool GetMonochrome();
		
		protected internal abstract TColor GetPixel(int x, int y);
		
		protected internal abstract bool GetSupportsFullRotation();
		
		protected internal abstract bool GetIsNoBMPGrid();
		
		protected internal abstract int GetTextAlign();
		
		protected internal abstract bool GetUseBuffer();

        protected internal abstract void SetBackColor(TColor Color);
		
		protected internal abstract void SetBackMode(TCanvasBackMode Mode);
		
		protected internal abstract void SetMonochrome(bool Value);

        protected internal abstract void SetPixel(int X, int Y, TColor Value);
		
		protected internal abstract void SetTextAlign(int Align);
		
		protected internal abstract void SetUseBuffer(bool Value);
		
		/// <summary>
		/// Abstract device primitives. The composite methods further down draw only through these.
		/// </summary>
		public abstract void Arc([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int StartX, [In] int StartY, [In] int EndX, [In] int EndY);
		
		public abstract void Donut(int XCenter, int YCenter, int XRadius, int YRadius, [In] double StartAngle, [In] double EndAngle, [In] double HolePercent);

        public abstract void Draw(int X, int Y, TGraphic Graphic);
		
		public abstract void Ellipse(int X1, int Y1, int X2, int Y2);
		
		public abstract void FillRect([In] TRect Rect);
		
		public abstract void LineTo(int X, int Y);
		
		public abstract void MoveTo(int X, int Y);
		
		public abstract void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4);
		
		public abstract void Rectangle(int X0, int Y0, int X1, int Y1);
		
		public abstract void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3);
		
		public abstract void StretchDraw([In] TRect Rect, TGraphic Graphic);
		
		public abstract void TextOut(int X, int Y, [In] string Text);
		
		public abstract void ClipRectangle([In] TRect Rect);
		
		public abstract void EraseBackground([In] TRect Rect);
		
		/// <summary>
		/// Balance defaults to 50, and both radial offsets default to 0.
		/// </summary>
		public abstract void GradientFill([In] TRect Rect, TColor StartColor, TColor EndColor, TGradientDirection Direction, [DefaultParameterValue(50)] int Balance, [DefaultParameterValue(0)] int RadialX, [DefaultParameterValue(0)] int RadialY);
		
		public abstract void Invalidate();

        public abstract void Polyline([In] params TPoint[] Points);
		
		public abstract void Polygon([In] params TPoint[] Points);
		
		public abstract void RotateLabel(int x, int y, [In] string St, double RotDegree);

        public abstract void UnClipRectangle();

		/// <summary>
		/// Measures the letter "W" through TextHeight, so a visible font shadow adds its vertical
		/// size to the result.
		/// </summary>
		internal int GetFontHeight()
		{
			int Result;
			Result = TextHeight("W");
			return Result;
		}

        /// <summary>
        /// With a solid brush the darkened color becomes the fill color. With any other brush style
        /// it goes to BackColor instead.
        /// </summary>
        internal void InternalDark([In] TColor AColor, byte Quantity)
        {
            TColor C = TeCanvas.Units.TeCanvas.ApplyDark(AColor, Quantity);
            if (FBrush.Style == TBrushStyle.bsSolid)
                FBrush.Color = C;
            else
                BackColor = C;
        }

        /// <summary>
        /// Must run before the pen, font, brush or text-measuring members are used, because they
        /// dereference the fields set here.
        /// </summary>
        protected internal void SetCanvas(TCanvas ACanvas)
		{
			FCanvas = ACanvas;
			FPen = FCanvas.Pen;
			FFont = FCanvas.Font;
			FBrush = FCanvas.Brush;
			FPen.OwnerLock = null;
			FFont.OwnerLock = null;
			FBrush.OwnerLock = null;
        }

		/// <summary>
		/// Delegates to the three-argument overload and takes both colors from ABrush itself.
		/// </summary>
		public void AssignBrush(TChartBrush ABrush)
		{
			AssignBrush(ABrush, ABrush.BackColor, ABrush.Color);
		}
		
		/// <summary>
		/// Delegates to the three-argument overload and takes the remaining color from ABrush.
		/// </summary>
		public void AssignBrush(TChartBrush ABrush, TColor ABackColor)
		{
			AssignBrush(ABrush, ABackColor, ABrush.Color);
		}
		
		/// <summary>
		/// Chooses the first case that applies: a brush image with a graphic, then a brush bitmap,
		/// then a plain style and color. The two bitmap cases also set the device text color and an
		/// opaque background from the two colors.
		/// </summary>
		public void AssignBrush(TChartBrush ABrush, TColor AColor, TColor ABackColor)
		{
			// In monochrome mode the fill color is always forced to white, whatever the caller
			// passed.
			if (Monochrome)
				AColor = Graphics.clWhite;
			if ((ABrush.FImage != null) && (ABrush.FImage.Graphic != null))
			{
				{
					Brush.Style = TBrushStyle.bsClear;
					Brush.Bitmap = ABrush.Image.Bitmap;
					Windows.SetTextColor(Handle, (uint) Graphics.ColorToRGB(AColor));
					BackMode = TCanvasBackMode.cbmOpaque;
					BackColor = ABackColor;
				}
			}
			else
			{
				if (ABrush.Bitmap != null)
				{
					{
						Brush.Style = TBrushStyle.bsClear;
						Brush.Bitmap = ABrush.Bitmap;
						Windows.SetTextColor(Handle, (uint) Graphics.ColorToRGB(AColor));
						BackMode = TCanvasBackMode.cbmOpaque;
						BackColor = ABackColor;
					}
				}
				else
				{
					Brush.Bitmap = null;
					// The color and the style are only written when they differ from the brush's
					// current values.
					if (AColor != Brush.Color)
						Brush.Color = AColor;
					if (ABrush.Style != Brush.Style)
						Brush.Style = ABrush.Style;
					// clNone as the back color gives a transparent background mode. Any other
					// color gives an opaque mode with that color.
					if (ABackColor == Graphics.clNone)
						BackMode = TCanvasBackMode.cbmTransparent;
					else
					{
						BackMode = TCanvasBackMode.cbmOpaque;
						BackColor = ABackColor;
					}
				}
			}
		}
		
		/// <summary>
		/// Same as the three-argument AssignBrush, under another name.
		/// </summary>
		public void AssignBrushColor(TChartBrush ABrush, TColor AColor, TColor ABackColor)
		{
			AssignBrush(ABrush, AColor, ABackColor);
		}
		
		/// <summary>
		/// Uses the pen's own color.
		/// </summary>
		public void AssignVisiblePen(TPen APen)
		{
			AssignVisiblePenColor(APen, APen.Color);
		}

        /// <summary>
        /// A plain TPen is always copied. An invisible TChartPen only sets the cached pen to
        /// psClear. On Windows NT, when full rotation is not supported, TeeSetTeePen builds the pen
        /// against Handle instead of copying it.
        /// </summary>
        public virtual void AssignVisiblePenColor(TPen APen, TColor AColor)
		{
            // In monochrome mode the pen color is always black.
            if (Monochrome)
                AColor = Graphics.clBlack;
            if (!(APen is TChartPen))
            {
                FPen.Assign(APen);
                FPen.Color = AColor;
                // When TeeCheckPenWidth is set, a non-solid pen of width 1 gets width 0. Other
                // widths are left as they are.
                if ((TeCanvas.Units.TeCanvas.TeeCheckPenWidth) && (FPen.Style != TPenStyle.psSolid) && (FPen.Width == 1))
                    FPen.Width = 0;
            }
            else
            {
                if ((APen as TChartPen).Visible)
                {
                    if ((TeCanvas.Units.TeCanvas.IsWindowsNT) && (!SupportsFullRotation))
                        TeCanvas.Units.TeCanvas.TeeSetTeePen(FPen, APen as TChartPen, AColor, Handle);
                    else
                    {
                        FPen.Assign(APen);
                        FPen.Color = AColor;
                        if ((TeCanvas.Units.TeCanvas.TeeCheckPenWidth) && (FPen.Style != TPenStyle.psSolid) && (FPen.Width == 1))
                            FPen.Width = 0;
                    }
                }
                else
                    FPen.Style = TPenStyle.psClear;
            }
        }

		/// <summary>
		/// Before Assign, AFont takes the canvas font's PixelsPerInch, so the size copied next
		/// refers to the same resolution. The size is then scaled by FontZoom.
		/// </summary>
		public void AssignFont(TTeeFont AFont)
		{
            TFont THFont = FFont;
            AFont.PixelsPerInch = THFont.PixelsPerInch;
            THFont.Assign(AFont);
            if (FontZoom != 100)
                THFont.Size = (int) System.Math.Round(THFont.Size * FontZoom * 0.01);
            if (Monochrome)
                FFont.Color = Graphics.clBlack;
            System.IntPtr CanvasHandle = Handle;
            // Extra spacing between characters belongs to the device context, so it is read and
            // written through Handle, and only when it differs from AFont.InterCharSize.
            if (Windows.GetTextCharacterExtra(CanvasHandle) != AFont.InterCharSize)
                Windows.SetTextCharacterExtra(CanvasHandle, AFont.InterCharSize);
            // Remembering the font links the two ways. TextWidth and TextHeight then add its
            // shadow, and AFont can reach this canvas.
            IFont = AFont;
            AFont.ICanvas = this;
        }
        
        /// <summary>
        /// Restores defaults: a black solid pen of width 1, a white solid brush, the default font
        /// in black with no styles, a transparent white background, TextAlign 0, no transparency
        /// and no remembered chart font.
        /// </summary>
        public void ResetState()
        {
        	TFont Fnt;
        	
            TPen Pn = FPen;
            Pn.Color = Graphics.clBlack;
            Pn.Width = 1;
            Pn.Style = TPenStyle.psSolid;
            TBrush Br = FBrush;
            Br.Color = Graphics.clWhite;
            Br.Style = TBrushStyle.bsSolid;
            Fnt = FFont;
            Fnt.Color = Graphics.clBlack;
            Fnt.Style = default(TFontStyles);
            Fnt.Charset = (TFontCharset) Windows.DEFAULT_CHARSET;
            Fnt.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
            Fnt.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
            ITransp = 0;
            IFont = null;
            BackColor = Graphics.clWhite;
            BackMode = TCanvasBackMode.cbmTransparent;
            TextAlign = 0;
        }



        /// <summary>
        /// The caller draws after this call and then passes the returned blend to EndBlending.
        /// Because ITransp is shared, a second BeginBlending before EndBlending replaces the
        /// transparency that the first blend will use.
        /// </summary>
        public virtual TTeeBlend BeginBlending([In] TRect R, TTeeTransparency Transparency)
        {
            TTeeBlend Result;
            ITransp = (int) Transparency;
            Result = new TTeeBlend(this, R);
            return Result;
        }
        
        /// <summary>
        /// Applies the stored transparency and then frees the blend object, so the object cannot be
        /// used after this call.
        /// </summary>
        public virtual void EndBlending(TTeeBlend Blend)
        {
            Blend.DoBlend((TTeeTransparency) ITransp);
            Blend.Free();
        }
        
        /// <summary>
        /// Turns the bounds into a center and radii, using integer division. Example: (0,0,100,50)
        /// gives radii 50 and 25 and the center (50,25). An odd width such as 101 also gives radius
        /// 50.
        /// </summary>
        public virtual void Arc([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, double StartAngle, double EndAngle)
        {
            EllipseBounds A = default(EllipseBounds);
            A.XRadius = (Right - Left) / 2;
            A.YRadius = (Bottom - Top) / 2;
            A.XCenter = Left + A.XRadius;
            A.YCenter = Top + A.YRadius;
            int StartX;
            int StartY;
            // Each angle is multiplied by TeePiStep before CalcArcPoint turns it into a point on
            // the ellipse's edge, and the edge points feed the abstract Arc.
            CalcArcPoint(ref A, StartAngle * TeCanvas.Units.TeCanvas.TeePiStep, out StartX, out StartY);
            int EndX;
            int EndY;
            CalcArcPoint(ref A, EndAngle * TeCanvas.Units.TeCanvas.TeePiStep, out EndX, out EndY);
            Arc(Left, Top, Right, Bottom, StartX, StartY, EndX, EndY);
        }
        
        /// <summary>
        /// Rotates into a frame where the arrow runs along the x axis, builds the head there and
        /// rotates the points back with ArrowPoint. ArrowWidth on entry is the head's width across;
        /// it is then reused as the head's length, capped at the arrow's length.
        /// </summary>
        public void Arrow(bool Filled, [In] double ArrowPercent, [In] TPoint FromPoint, [In] TPoint ToPoint, int ArrowWidth, int ArrowHeight)
        {
            RotationState A = default(RotationState);
            double H;
            double T;
            int Dx = ToPoint.X - FromPoint.X;
            int ArrowMiddle;
            // Dy is taken from FromPoint minus ToPoint because screen Y grows downward. The
            // rotation then treats the angle as if Y grew upward.
            int Dy = FromPoint.Y - ToPoint.Y;
            H = TeCanvas.Units.TeCanvas.TeeDistance(Dx, Dy);
            // A zero-length arrow draws nothing, which also avoids dividing by H below.
            if (H > 0)
            {
                ArrowMiddle = ArrowWidth;
                // Example: from (0,0) to (30,40) H is 50, so an ArrowHeight of 60 is cut down to a
                // head 50 pixels long.
                ArrowWidth = (int) Borland.Vcl.Units.Math.Min((long) System.Math.Round(H), ArrowHeight);
                A.SinA = Dy / H;
                A.CosA = Dx / H;
                double ArrowHalfHeight;
                // NewX and T are ToPoint's coordinates in the rotated frame. T is the line's
                // sideways offset there, and the shaft and head points are placed at T plus or
                // minus a half-width.
                double NewX = ToPoint.X * A.CosA - ToPoint.Y * A.SinA;
                T = ToPoint.X * A.SinA + ToPoint.Y * A.CosA;
                // P1 and P2 are the head's back corners. They lie ArrowWidth behind the tip and
                // half of ArrowMiddle to either side.
                A.x = NewX - ArrowWidth;
                A.y = T - ArrowMiddle * 0.5;
                TPoint P1 = ArrowPoint(ref A);
                A.y = T + ArrowMiddle * 0.5;
                TPoint P2 = ArrowPoint(ref A);
                TPoint Fr;
                TPoint To_;
                if (Filled)
                {
                    // The shaft's half-thickness is ArrowMiddle * ArrowPercent / 200. With
                    // ArrowMiddle 20 and ArrowPercent 50 it is 5, so the shaft is 10 wide.
                    ArrowHalfHeight = ArrowMiddle * (ArrowPercent * 0.005);
                    A.y = T - ArrowHalfHeight;
                    TPoint P3 = ArrowPoint(ref A);
                    A.y = T + ArrowHalfHeight;
                    TPoint P4 = ArrowPoint(ref A);
                    // P5 and P6 are the shaft's corners at the FromPoint end.
                    A.x = FromPoint.X * A.CosA - FromPoint.Y * A.SinA;
                    A.y = T - ArrowHalfHeight;
                    TPoint P5 = ArrowPoint(ref A);
                    A.y = T + ArrowHalfHeight;
                    TPoint P6 = ArrowPoint(ref A);
                    // The points are listed so that the shaft and the head form one closed
                    // outline, passing through the tip at ToPoint.
                    Polygon(P6, P5, P3, P1, ToPoint, P2, P4);
                }
                else
                {
                    // The first Line leaves the pen at ToPoint, so LineTo draws one barb to P2.
                    // The second Line draws the other barb from the tip to P1.
                    Fr = FromPoint;
                    To_ = ToPoint;
                    Line(Fr.X, Fr.Y, To_.X, To_.Y);
                    LineTo(P2.X, P2.Y);
                    To_ = ToPoint;
                    Fr = P1;
                    Line(To_.X, To_.Y, Fr.X, Fr.Y);
                }
            }
        }
        
        public void Ellipse([In] TRect R)
        {
            Ellipse(R.Left, R.Top, R.Right, R.Bottom);
        }
        
        /// <summary>
        /// Draws Width nested rings inward, with the top and left sides in TopColor and the bottom
        /// and right sides in BottomColor. Rect comes back shrunk by Width on each side:
        /// (0,0,10,10) with Width 2 becomes (2,2,7,7) inside the loop and (2,2,8,8) after the final
        /// +1.
        /// </summary>
        public virtual void Frame3D(ref TRect Rect, TColor TopColor, TColor BottomColor, int Width)
        {
            FPen.Width = 1;
            FPen.Style = TPenStyle.psSolid;
            // Right and bottom are pulled in by one so the outer ring lands inside the rectangle.
            // They are restored after the loop.
            Rect.Bottom = Rect.Bottom - 1;
            Rect.Right = Rect.Right - 1;
            if (Width > 0)
            {
                do
                {
                    Width = Width - 1;
                    TPoint P0;
                    TPoint P1;
                    P1.X = Rect.Right;
                    P1.Y = Rect.Top;
                    P0.X = Rect.Left;
                    P0.Y = Rect.Bottom;
                    FPen.Color = TopColor;
                    Polyline(P0, Rect.TopLeft, P1);
                    FPen.Color = BottomColor;
                    P0.X = P0.X - 1;
                    Polyline(P1, Rect.BottomRight, P0);
                    Windows.InflateRect(ref Rect, -1, -1);
                }
                while (!(Width <= 0));
            }
            Rect.Bottom = Rect.Bottom + 1;
            Rect.Right = Rect.Right + 1;
        }
		
		public void LineTo([In] TPoint P)
		{
			LineTo(P.X, P.Y);
		}
		
		public void MoveTo([In] TPoint P)
		{
			MoveTo(P.X, P.Y);
		}
		
		public void Rectangle([In] TRect R)
		{
			Rectangle(R.Left, R.Top, R.Right, R.Bottom);
		}
		
		public void RoundRect([In] TRect R, int X, int Y)
		{
			RoundRect(R.Left, R.Top, R.Right, R.Bottom, X, Y);
		}
		
		/// <summary>
		/// When AllowHtml is true the text goes to HtmlTextOut; otherwise it goes to the plain
		/// TextOut.
		/// </summary>
		public void TextOut(int X, int Y, [In] string Text, bool AllowHtml)
		{
			if (AllowHtml)
				TeeHtml.Units.TeeHtml.HtmlTextOut(this, X, Y, Text);
			else
				TextOut(X, Y, Text);
		}
		
		/// <summary>
		/// Example: an extent of 40 with a visible shadow of HorizSize -3 returns 43, because the
		/// shadow's absolute size is added.
		/// </summary>
		public virtual int TextWidth([In] string St)
		{
			int Result = default(int);
			string tmp = St;
			Result = FCanvas.TextExtent(tmp).cx;
			if ((IFont != null) && (IFont.FShadow != null) && IFont.FShadow.Visible)
				Result += System.Math.Abs(IFont.FShadow.HorizSize);
			return Result;
		}
		
		/// <summary>
		/// Same as TextWidth, but adds the absolute VertSize of a visible shadow to the height.
		/// </summary>
		public virtual int TextHeight([In] string St)
		{
			int Result = default(int);
			Result = FCanvas.TextExtent(St).cy;
			if ((IFont != null) && (IFont.FShadow != null) && IFont.FShadow.Visible)
				Result += System.Math.Abs(IFont.FShadow.VertSize);
			return Result;
		}
		
		/// <summary>
		/// RoundSize is both the width and the height of the corner ellipse. The new region is
		/// intersected with the current clip through RGN_AND.
		/// </summary>
		public virtual void ClipRectangle([In] TRect Rect, int RoundSize)
		{
			TRect tmp;
			System.IntPtr region;
			System.IntPtr con = Handle;
			tmp = Rect;
            region = Windows.CreateRoundRectRgn(tmp.Left, tmp.Top, tmp.Right, tmp.Bottom, RoundSize, RoundSize);
            TeCanvas.Units.TeCanvas.SetCanvasRegion(con, region, Windows.RGN_AND);
		}
		
		/// <summary>
		/// When Inverted is true, the ellipse is XORed with the current clip and the region is
		/// deleted right after it is selected. Otherwise SetCanvasRegion intersects the ellipse
		/// with the current clip.
		/// </summary>
		public virtual void ClipEllipse([In] TRect Rect, [DefaultParameterValue(false)] bool Inverted)
		{
			System.IntPtr hdc = Handle;
            TRect r = Rect;
			if (Inverted)
			{
                System.IntPtr Rgn = Windows.CreateEllipticRgnIndirect(ref Rect);
                Windows.ExtSelectClipRgn(Handle, Rgn, Windows.RGN_XOR);
                Windows.DeleteObject(Rgn);
			}
			else
                TeCanvas.Units.TeCanvas.SetCanvasRegion(hdc, Windows.CreateEllipticRgnIndirect(ref r), Windows.RGN_AND);
		}
		
		/// <summary>
		/// Only the first NumPoints points are used. DiffRegion subtracts the polygon from the
		/// current clip; otherwise the polygon is intersected with it.
		/// </summary>
		public virtual void ClipPolygon([In] TPoint[] Points, int NumPoints, [DefaultParameterValue(false)] bool DiffRegion)
		{
			PointCount Sz = default(PointCount);
			Sz.NumPoints = NumPoints;
			int OldMapMode;
			System.IntPtr T;
			TPoint[] PP;
			System.IntPtr con = Handle;
			// This procedure goes thru all this mess just to handle cases where
			// the map mode is NOT MM_TEXT.
            OldMapMode = Windows.GetMapMode(con);
            // When the map mode is not MM_TEXT, a copy of the points goes to InternalCreateRegion.
            // When it is MM_TEXT, CreatePolygonRgn uses the alternate fill rule.
            if (OldMapMode != Windows.MM_TEXT)
            {
                PP = CopyPoints(ref Sz, Points);
                try
                {
                    T = TeCanvas.Units.TeCanvas.InternalCreateRegion(con, ref PP, Sz.NumPoints);
                }
                finally
                {
                    PP = null;
                }
            }
            else
                T = Windows.CreatePolygonRgn(Points, Sz.NumPoints, Windows.ALTERNATE);
			if (DiffRegion)
                TeCanvas.Units.TeCanvas.SetCanvasRegion(con, T, Windows.RGN_DIFF);
			else
                TeCanvas.Units.TeCanvas.SetCanvasRegion(con, T, Windows.RGN_AND);
		}
		
		/// <summary>
		/// Replaces Points with the hull and returns true. It returns false for null or fewer than
		/// 3 points, and returns true without any change for exactly 3. The pivot, the point with
		/// the lowest Y, ends up as the last element.
		/// </summary>
		public bool ConvexHull(ref TPoint[] Points)
		{
            int tmp;
            int i;
            int j;
            double LCos;
            bool Result = true;
            float[] Angles = null;
            int k;
            int Lowest;
            int C;
            TPoint P;
            TPoint NextP;
            TPoint BeforeP;
            bool Clockwise;
            _POINTFLOAT LP;
            if ((Points != null ? Points.Length : 0) == 3)
                return Result;
            if ((Points != null ? Points.Length : 0) >= 3)
            {
                // k and C start as large sentinel values, so the first point compared replaces
                // them. On equal Y, the point with the larger X wins.
                k = 10000000;
                C = 10000000;
                Lowest = 0;
                tmp = 0;
                j = Points.Length - 1;
                for (i = tmp; i <= j; ++i)
                {
                    if (Points[i].Y == k)
                    {
                        if (Points[i].X > C)
                        {
                            C = Points[i].X;
                            Lowest = i;
                        }
                    }
                    else
                    {
                        if (Points[i].Y < k)
                        {
                            k = Points[i].Y;
                            C = Points[i].X;
                            Lowest = i;
                        }
                    }
                }
                P = Points[Lowest];
                // The pivot is removed by moving the last point into its slot, so the array
                // shrinks by one before sorting.
                Points[Lowest] = Points[Points.Length - 1];
                Array.Resize(ref Points, Points.Length - 1);
                Angles = new float[Points.Length];
                tmp = 0;
                j = Points.Length - 1;
                for (i = tmp; i <= j; ++i)
                {
                    // Each remaining point gets the cosine of its direction from the pivot. A
                    // point equal to the pivot gets 0, which avoids dividing by zero.
                    LP.x = (float) (P.X - Points[i].X);
                    LP.y = (float) (P.Y - Points[i].Y);
                    LCos = Borland.Vcl.Units.Math.Hypot(LP.x, LP.y);
                    if (LCos == 0)
                        Angles[i] = 0;
                    else
                        Angles[i] = (float) (LP.x / LCos);
                }
                SortByAngle(ref Points, ref Angles, 0, Points.Length - 1);
                // Each point is tested against its neighbours, with the pivot taken as the
                // neighbour after the last point. A negative cross product keeps the point.
                // Otherwise the point is removed and i steps back to test the previous point
                // again. Example: before (0,0), current (1,1), next (2,0) gives 1 + 1 = 2, so
                // (1,1) is removed.
                i = 1;
                do
                {
                    // At index 0 the point is always kept and the walk moves forward. The loop
                    // ends when i reaches the last index.
                    if (i == 0)
                        Clockwise = true;
                    else
                    {
                        BeforeP = Points[i - 1];
                        if (i == Points.Length - 1)
                            NextP = P;
                        else
                            NextP = Points[i + 1];
                        Clockwise = (BeforeP.X - Points[i].X) * (NextP.Y - Points[i].Y) - (NextP.X - Points[i].X) * (BeforeP.Y - Points[i].Y) < 0;
                    }
                    if (Clockwise)
                        ++i;
                    else
                    {
                        C = Points.Length - 1;
                        if (i == C)
                            Array.Resize(ref Points, C);
                        else
                        {
                            for (j = i; j <= C - 1; ++j)
                                Points[j] = Points[j + 1];
                            Array.Resize(ref Points, C);
                        }
                        --i;
                    }
                }
                while (i != Points.Length - 1);
                // The pivot is appended as the last element.
                Array.Resize(ref Points, Points.Length + 1);
                Points[Points.Length - 1] = P;
            }
            else
                Result = false;
            return Result;
		}
		
		/// <summary>
		/// Leaves the current pen position at (X1,Y).
		/// </summary>
		public virtual void DoHorizLine(int X0, int X1, int Y)
		{
			MoveTo(X0, Y);
			LineTo(X1, Y);
		}
		
		public void DoRectangle([In] TRect Rect)
		{
            TRect r = Rect;
            Rectangle(r.Left, r.Top, r.Right, r.Bottom);
		}
		
		public virtual void DoVertLine(int X, int Y0, int Y1)
		{
			MoveTo(X, Y0);
			LineTo(X, Y1);
		}
		
		/// <summary>
		/// Leaves the current position at (X1,Y1). Arrow depends on this before its LineTo.
		/// </summary>
		public virtual void Line(int X0, int Y0, int X1, int Y1)
		{
			MoveTo(X0, Y0);
			LineTo(X1, Y1);
		}
		
		public void Line([In] TPoint FromPoint, [In] TPoint ToPoint)
		{
			Line(FromPoint.X, FromPoint.Y, ToPoint.X, ToPoint.Y);
		}
		
		/// <summary>
		/// Clips to the polygon, fills the gradient over the polygon's bounding rectangle and then
		/// unclips. The outline is drawn with a clear brush, so only the pen shows, and the
		/// original brush style is restored afterwards.
		/// </summary>
		public virtual void PolygonGradient([In] TPoint[] Points, TCustomTeeGradient Gradient)
		{
            // Clip to avoid gradient outside the Points.
            ClipPolygon(Points, Points != null ? Points.Length : 0, false);
            // Draw gradient
            Gradient.Draw(this, TeCanvas.Units.TeCanvas.RectFromPolygon(Points, Points != null ? Points.Length : 0), 0);
            UnClipRectangle();
            // Draw outline using the current pen (if any)
            if (Pen.Style != TPenStyle.psClear)
            {
                TBrushStyle tmpStyle;
                tmpStyle = Brush.Style;
                Brush.Style = TBrushStyle.bsClear;
                Polygon(Points);
                Brush.Style = tmpStyle;
            }
        }
		
		/// <summary>
		/// The properties below forward to the abstract accessors or to the cached fields.
		/// </summary>
		[Browsable(false)]
		public bool SupportsFullRotation
		{
			get
			{
				bool Result;
				Result = GetSupportsFullRotation();
				return Result;
			}
		}
		
		[Browsable(false)]
		public bool IsNoBMPGrid
		{
			get
			{
				bool Result;
				Result = GetIsNoBMPGrid();
				return Result;
			}
		}
		
		[Browsable(false)]
		public TColor BackColor
		{
			get
			{
				return GetBackColor();
            }
			set
			{
				SetBackColor(value);
			}
		}
		
		[Browsable(false)]
        public TCanvasBackMode BackMode
        {
			get
			{
				return GetBackMode();
            }
			set
			{
				SetBackMode(value);
			}
		}
		
		[Browsable(false)]
		public TRect Bounds
		{
			get
			{
				return FBounds;
			}
		}
		
		[Browsable(false)]
		public TBrush Brush
		{
			get
			{
				return FBrush;
			}
		}
		
		[Browsable(false)]
		public TFont Font
		{
            get
            {
                return FFont;
            }
        }
		
        [Browsable(false)]
		public int FontHeight
		{
			get
			{
				int Result;
				Result = GetFontHeight();
				return Result;
			}
		}
		
		[THandle]
		[Browsable(false)]
		public System.IntPtr Handle
		{
			[return: THandle]
			get
			{
				return GetHandle();
            }
		}
		
		[Browsable(false)]
		public bool Metafiling
		{
			get
			{
				return FMetafiling;
			}
			set
			{
				FMetafiling = value;
			}
		}
		
		[Browsable(false)]
		public bool Monochrome
		{
			get
			{
				return GetMonochrome();
            }
			set
			{
				SetMonochrome(value);
			}
        }
		
		[Browsable(false)]
		public TPen Pen
		{
			get
			{
				return FPen;
			}
		}
		
		/// <summary>
		/// Pixels indexer that reads and writes single points through GetPixel and SetPixel.
		/// </summary>
		[IndexerName("Pixels")]
		[Browsable(false)]
		public TColor this[int x, int y]
		{
			get
			{
				return GetPixel(x, y);
			}
			set
			{
				SetPixel(x, y, value);
			}
        }
		
		[Browsable(false)]
		public TCanvas ReferenceCanvas
		{
			get
			{
				return FCanvas;
			}
			// The setter goes through SetCanvas, so the cached pen, font and brush are refreshed
			// along with the canvas.
			set
			{
				SetCanvas(value);
			}
		}

        [Browsable(false)]
		public int TextAlign
		{
			get
			{
				return GetTextAlign();
			}
			set
			{
				SetTextAlign(value);
			}
		}
		
		[Browsable(false)]
		public bool UseBuffer
		{
			get
			{
				return GetUseBuffer();
			}
			set
			{
				SetUseBuffer(value);
			}
		}
		
		/// <summary>
		/// This member and the class-reference helpers below all hand the call to TObjectHelper.
		/// </summary>
		public void Free()
		{
            TObjectHelper.Free(this);
        }
        
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
            return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TeeCanvasClassRef Self)
		{
            return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TeeCanvasClassRef Self, [In] string Name)
		{
            return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TeeCanvasClassRef Self)
		{
            return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static System.Type ClassInfo(TeeCanvasClassRef Self)
		{
            return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TeeCanvasClassRef Self, ClassReference AClass)
		{
            return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TeeCanvasClassRef Self, [In] string AName)
		{
            return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TeeCanvasClassRef Self, System.Reflection.MemberInfo ACode)
		{
            return TObjectHelper.MethodName(Self, ACode);
        }
        
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
            TObjectHelper.Dispatch(this, ref Message);
		}


        /// <summary>
        /// Forces the static initializer of TeCanvas.Units.TeCanvas to run, so its globals such as
        /// TeeCheckPenWidth and IsWindowsNT are set up before this class uses them.
        /// </summary>
        static TTeeCanvas()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
        }

		/// <summary>
		/// The Y term is subtracted because screen Y grows downward. Example: an angle of 0 gives
		/// (XCenter + XRadius, YCenter), and half of pi gives (XCenter, YCenter - YRadius).
		/// </summary>
		private static void CalcArcPoint([In] ref EllipseBounds a, [In] double Angle, out int x, out int y)
		{
            double sa = default(double), ca = default(double);
            Borland.Vcl.Units.Math.SinCos(Angle, ref sa, ref ca);
            x = a.XCenter + (int) System.Math.Round(((double) a.XRadius) * ca);
            y = a.YCenter - (int) System.Math.Round(((double) a.YRadius) * sa);
        }
		
		/// <summary>
		/// Reverses the rotation used in Arrow. With the forward mapping NewX = X·cos - Y·sin and T
		/// = X·sin + Y·cos, this returns the original screen point, rounded to integers.
		/// </summary>
		private static TPoint ArrowPoint([In] ref RotationState a)
		{
			TPoint Result = default(TPoint);
            Result.X = (int) System.Math.Round(((double) a.x) * a.CosA + ((double) a.y) * a.SinA);
            Result.Y = (int) System.Math.Round(-((double) a.x) * a.SinA + ((double) a.y) * a.CosA);
            return Result;
        }

		/// <summary>
		/// Copies the first NumPoints points. A negative count gives an empty array, and a count
		/// larger than Points.Length throws.
		/// </summary>
		private static TPoint[] CopyPoints([In] ref PointCount a, [In] params TPoint[] Points)
		{
            int I;
            TPoint[] Result = new TPoint[System.Math.Max(a.NumPoints, 0)];
            for (I = 0; I <= a.NumPoints - 1; ++I)
                Result[I] = Points[I];
            return Result;
        }

		/// <summary>
		/// Quicksort in ascending order of Angles, using the middle element as the pivot. Each swap
		/// moves A in step with Angles so every point keeps its angle. iLo and iHi must be valid
		/// indices.
		/// </summary>
		private static void SortByAngle([In, Out] ref TPoint[] A, [In, Out] ref float[] Angles, int iLo, int iHi)
		{
		
			int Lo;
			int Hi;
			float Mid;
			float T;
			Lo = iLo;
			Hi = iHi;
			Mid = Angles[(Lo + Hi) / 2];
			do
			{
				while (Angles[Lo] < Mid)
					Lo = Lo + 1;
				while (Angles[Hi] > Mid)
					Hi = Hi - 1;
				if (Lo <= Hi)
				{
				    {
				        TPoint tmp;
				        tmp = A[Lo]; A[Lo] = A[Hi]; A[Hi] = tmp;
				    }
					T = Angles[Lo];
					Angles[Lo] = Angles[Hi];
					Angles[Hi] = T;
					Lo = Lo + 1;
					Hi = Hi - 1;
				}
			}
			while (!(Lo > Hi));
			// Recurses into each side of the partition only when that side still has more than one
			// element.
			if (Hi > iLo)
			    SortByAngle(ref A, ref Angles, iLo, Hi);
			if (Lo < iHi)
			    SortByAngle(ref A, ref Angles, Lo, iHi);
		}
	}
}
