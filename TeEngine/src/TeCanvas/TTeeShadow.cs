/*
 * Holds the settings for a drop shadow (offsets, color, smoothing, blur, transparency, visibility
 * and clip) and paints that shadow behind rectangles, rounded rectangles, polygons and ellipses.
 * Every public draw method first calls PrepareCanvas, which decides whether anything is drawn,
 * sets the brush and may open a blending pass whose handle goes into IBlend. The method then picks
 * a route: a blurred bitmap through DrawSmooth when smoothing is on and the canvas has a backing
 * bitmap, otherwise solid strips, fading lines or a radial gradient. Each route ends with
 * FinishBlending, which closes the pass opened by PrepareCanvas. Each setter raises the change
 * callback only when the value actually changes.
 */
using TeCanvas;
using TeCanvas.Units;
using Borland.Vcl;
using System;
using System.ComponentModel;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeCanvas
{
	[TUnitNameAttribute("TeCanvas")]
	public partial class TTeeShadow : MarshalByRefObject, IPersistent
	{
		/// <summary>
		/// Sends change notices to the callback given to the constructor; a null callback makes
		/// every setter silent.
		/// </summary>
		internal void Changed()
		{
			if ((object)IOnChange != null)
			{
				IOnChange( this);
			}
		}

		/// <summary>
		/// Paints the shape in Color on a temporary 24-bit bitmap and blends it, blurred, into the
		/// canvas's own bitmap at Rect's top-left. Callers must first pass ValidCanvas, which
		/// guarantees the cast and the non-null FBitmap used below.
		/// </summary>
		internal void DrawSmooth(TCanvas3D ACanvas, [In] TRect Rect, bool Ellipse, bool Polygon, int RoundSize, [In] TPoint[] P)
		{
			TBitmap ABitmap = new TBitmap();
			try
			{
				ABitmap.PixelFormat = TPixelFormat.pf24bit;
				// Absolute values let negative offsets still pad the bitmap on both sides.
				int H = Math.Abs(HorizSize);
				int v = Math.Abs(VertSize);
				// The size is the shape's extent plus twice the offset on each axis, and at least
				// 1 so an empty or inverted Rect still yields a bitmap. Example: Left 10, Right
				// 59, HorizSize -4 gives 1+59-10+8 = 58.
				int W = Math.Max(1, (1 + Rect.Right) - Rect.Left + (2 * H));
				TRect R;
				int H2 = Math.Max(1, (1 + Rect.Bottom) - Rect.Top + (2 * v));
				global::TeCanvas.Units.TeCanvas.TeeSetBitmapSize(ABitmap, W, H2);
				// The shape rectangle is inset by the padding from each edge, using the bitmap's
				// size after TeeSetBitmapSize. With a 58-pixel width and H = 4 it spans 4..54.
				int W2 = ABitmap.Width - H;
				int H3 = ABitmap.Height - v;
				{
					TRect withVar = new TRect();
					withVar.Left = H;
					withVar.Top = v;
					withVar.Bottom = H3;
					withVar.Right = W2;
					R = withVar;
				}
				ABitmap.Canvas.Brush.Color = Color;
				ABitmap.Canvas.Brush.Style = TBrushStyle.bsSolid;
				// With a cleared pen the shape gets no outline, so only the brush fill is blurred.
				ABitmap.Canvas.Pen.Style = TPenStyle.psClear;
				if (Polygon)
				{
					// Polygon points are used as given; the polygon Draw overload has already
					// moved them so that Rect's top-left is the bitmap origin.
					ABitmap.Canvas.Polygon(P);
				}
				else if (Ellipse)
				{
					ABitmap.Canvas.Ellipse(R);
				}
				else if (RoundSize == 0)
				{
					ABitmap.Canvas.Rectangle(R);
				}
				else
				{
					ABitmap.Canvas.RoundRect(R.Left, R.Top, R.Right, R.Bottom, RoundSize, RoundSize);
				}
				// The blur factor grows with SmoothBlur: 0 gives 1.8 and 20 gives 2.0. The flag is
				// true for every non-rectangular shape and when FullDraw is set.
				global::TeCanvas.Units.TeCanvas.TeeShadowSmooth(ABitmap, ((TTeeCanvas3D)ACanvas).FBitmap, Rect.Left, Rect.Top, W, H2, HorizSize, VertSize, 0.01 * (SmoothBlur + 180), Ellipse || Polygon || FullDraw || (RoundSize != 0), ACanvas, Clip);
			}
			finally
			{
				// The temporary bitmap is released even if painting or blending throws.
				ABitmap.Free();
			}
		}

		/// <summary>
		/// Closes the blending pass opened by PrepareCanvas. Both methods test Transparency on
		/// their own, so it must not change between the two calls or the begin and end will not
		/// pair.
		/// </summary>
		internal void FinishBlending(TTeeCanvas ACanvas)
		{
			if (Transparency > 0)
			{
				ACanvas.EndBlending(IBlend);
			}
		}

		/// <summary>
		/// Returns the larger absolute offset: HorizSize -3 and VertSize 5 give 5.
		/// </summary>
		internal int GetSize()
		{
			int result = Math.Max(Math.Abs(HorizSize), Math.Abs(VertSize));
			return result;
		}

		/// <summary>
		/// The Is*Stored checks compare against the defaults set by the constructor or InitValues,
		/// and the stored_ methods return their result so only non-default values are persisted.
		/// </summary>
		internal bool IsColorStored()
		{
			bool result = !(FColor == DefaultColor);
			return result;
		}

		internal bool IsHorizStored()
		{
			bool result = !(FHorizSize == DefaultSize);
			return result;
		}

		internal bool IsVertStored()
		{
			bool result = !(FVertSize == DefaultSize);
			return result;
		}

		internal bool IsVisibleStored()
		{
			bool result = !(FVisible == DefaultVisible);
			return result;
		}

		/// <summary>
		/// Returns false, and the caller draws nothing, when the color is clNone or both offsets
		/// are zero. The brush is left alone on the smooth bitmap route because DrawSmooth paints
		/// with its own bitmap canvas.
		/// </summary>
		internal bool PrepareCanvas(TCanvas3D ACanvas, [In] TRect R, int Z = 0)
		{
			bool result = (Color != TColor.clNone) && ((HorizSize != 0) || (VertSize != 0));
			if (result)
			{
				if (!(Smooth && (ValidCanvas(ACanvas))))
				{
					ACanvas.Brush.Color = Color;
					ACanvas.Brush.Style = TBrushStyle.bsSolid;
					ACanvas.Pen.Style = TPenStyle.psClear;
				}
				if (Transparency > 0)
				{
					// The blended area is the shape moved by the offsets and mapped to depth Z.
					// For example, R = (10,10,50,30) with offsets (4,3) blends over (14,13,54,33).
					TRect withVar = new TRect();
					withVar.Left = R.Left + HorizSize;
					withVar.Top = R.Top + VertSize;
					withVar.Right = R.Right + HorizSize;
					withVar.Bottom = R.Bottom + VertSize;
					IBlend = ACanvas.BeginBlending(ACanvas.RectFromRectZ(withVar, Z), Transparency);
				}
			}
			return result;
		}

		/// <summary>
		/// This setter and the ones below compare first, so assigning the current value raises no
		/// change notice.
		/// </summary>
		internal void SetClip([In] bool Value)
		{
			if (FClip != Value)
			{
				FClip = Value;
				Changed();
			}
		}
		internal void SetColor(TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				Changed();
			}
		}

		internal void SetHorizSize(int Value)
		{
			SetIntegerProperty(ref FHorizSize, Value);
		}

        /// <summary>
        /// Shared by HorizSize and VertSize through the ref parameter, so the field is written
        /// directly and Changed fires only on a real change.
        /// </summary>
        internal void SetIntegerProperty(ref int Variable, [In] int Value)
        {
            if (Variable != Value)
            {
                Variable = Value;
                Changed();
            }
        }

        /// <summary>
        /// Goes through both properties, so one assignment can raise up to two change notices, one
        /// for each axis that differs.
        /// </summary>
        internal void SetSize([In] int Value)
		{
			HorizSize = Value;
			VertSize = Value;
		}

		internal void SetSmooth([In] bool Value)
		{
			if (FSmooth != Value)
			{
				FSmooth = Value;
				Changed();
			}
		}

		internal void SetSmoothBlur([In] int Value)
		{
			if (FSmoothBlur != Value)
			{
				FSmoothBlur = Value;
				Changed();
			}
		}

		internal void SetTransparency(TTeeTransparency Value)
		{
			if (FTransparency != Value)
			{
				FTransparency = Value;
				Changed();
			}
		}

		internal void SetVertSize(int Value)
		{
			SetIntegerProperty(ref FVertSize, Value);
		}

		internal void SetVisible(bool Value)
		{
			if (FVisible != Value)
			{
				FVisible = Value;
				Changed();
			}
		}

		/// <summary>
		/// The smooth bitmap route needs a 3D canvas that has a backing bitmap and is not recording
		/// a metafile; otherwise callers fall back to drawing with vector primitives.
		/// </summary>
		internal bool ValidCanvas(TCanvas3D ACanvas)
		{
            bool result = (ACanvas is TTeeCanvas3D) && !ACanvas.Metafiling && ((TTeeCanvas3D)ACanvas).FBitmap != null;
            return result;
        }

		/// <summary>
		/// Sets each value and its default together, so the stored_ checks report nothing to
		/// persist afterwards. The fields are written directly, so no change notice fires.
		/// </summary>
		public void InitValues(TColor AColor, int ASize)
		{
			FColor = AColor;
			DefaultColor = FColor;
			FHorizSize = ASize;
			FVertSize = ASize;
			DefaultSize = ASize;
		}

		/// <summary>
		/// DefaultSize and both offsets keep their zero defaults, so PrepareCanvas draws nothing
		/// until a size is set, and any nonzero size counts as stored unless InitValues changed the
		/// default.
		/// </summary>
		public TTeeShadow(TNotifyEvent AOnChange)
		{
			TPersistentHelper.Create(this);
			FSmooth = true;
			IOnChange = AOnChange;
			FColor = TColor.clSilver;
			DefaultColor = FColor;
			FVisible = true;
			DefaultVisible = FVisible;
		}

        /// <summary>
        /// Fills the whole rounded rectangle moved by the offsets, using the brush set by
        /// PrepareCanvas; the shape itself is expected to cover the non-shadow part later.
        /// </summary>
        private static void DrawRoundShadow([In] TTeeShadow Self, [In] ref RoundRectState State)
        {
            TRect R = State.Rect;
            Borland.Vcl.Units.Types.OffsetRect(ref R, Self.HorizSize, Self.VertSize);
            State.ACanvas.RoundRect(R, State.RoundSize, State.RoundSize);
        }

        /// <summary>
        /// Spreads the distance from the color's average brightness to white over ASize steps.
        /// Silver (192,192,192) with ASize 4 gives (255-192)/4 = 15.75, which rounds to 16.
        /// </summary>
        private static void CalcBrightDelta([In] ref RoundRectState State, int ASize)
        {
            State.tmpDelta = (int)Math.Round((255 - (State.tmpRGB.Blue + State.tmpRGB.Green + State.tmpRGB.Red) / 3.0) / ASize);
        }

        /// <summary>
        /// Draws the bottom and right shadow one line at a time, raising the pen brightness by
        /// tmpDelta after each line so the shadow fades outward. The loops run only for offsets of
        /// 1 or more.
        /// </summary>
        private static void DrawFadingShadow([In] TTeeShadow Self, [In] ref RoundRectState State)
        {
            if (State.RoundSize > 0)
            {
                DrawRoundShadow(Self, ref State);
            }
            else
            {
                int I = 0;
                // ColorToRGB resolves system colors to a plain RGB value, whose low byte is red,
                // then green, then blue.
                int RGBColor = (int)Borland.Vcl.Units.Graphics.ColorToRGB(Self.Color);
                TRGB RGB = new TRGB();
                RGB.Red = (byte)RGBColor;
                RGB.Green = (byte)(RGBColor >> 8);
                RGB.Blue = (byte)(RGBColor >> 16);
                State.tmpRGB = RGB;
                State.ACanvas.Pen.Style = TPenStyle.psSolid;
                if (Self.VertSize != 0)
                {
                    State.ACanvas.Pen.Color = Self.Color;
                    CalcBrightDelta(ref State, Self.VertSize);
                    int tmp = Self.VertSize;
                    I = 1;
                    if (tmp >= I)
                    {
                        do
                        {
                            if (State.Is3D)
                            {
                                // Row I-1 below the bottom edge; its right end moves right by one
                                // pixel per row, which bevels the corner. With Right 100,
                                // HorizSize 5 and VertSize 4, row 1 ends at 101 and row 4 at 104.
                                State.ACanvas.HorizLine3D(State.Rect.Left + Self.HorizSize, (State.Rect.Right + Self.HorizSize) - Self.VertSize + I - 1, State.Rect.Bottom + I - 1, State.Z);
                            }
                            else
                            {
                                State.ACanvas.DoHorizLine(State.Rect.Left + Self.HorizSize, (State.Rect.Right + Self.HorizSize) - Self.VertSize + I - 1, State.Rect.Bottom + I - 1);
                            }
                            State.ACanvas.Pen.Color = global::TeCanvas.Units.TeCanvas.ApplyBright(State.ACanvas.Pen.Color, (byte)State.tmpDelta);
                        }
                        while (I++ != tmp);
                    }
                }
                if (Self.HorizSize != 0)
                {
                    State.ACanvas.Pen.Color = Self.Color;
                    CalcBrightDelta(ref State, Self.HorizSize);
                    int tmp = Self.HorizSize;
                    I = 1;
                    if (tmp >= I)
                    {
                        do
                        {
                            if (State.Is3D)
                            {
                                State.ACanvas.VertLine3D(State.Rect.Right + I - 1, State.Rect.Top + Self.VertSize, (State.Rect.Bottom + Self.VertSize) - Self.HorizSize + I - 1, State.Z);
                                // Also sets one pixel diagonally inside the column's lower end,
                                // filling the gap where the bevelled rows and columns meet.
                                State.ACanvas[State.Rect.Right + I - 2, (State.Rect.Bottom + Self.VertSize) - Self.HorizSize + I - 2, State.Z] = State.ACanvas.Pen.Color;
                            }
                            else
                            {
                                State.ACanvas.DoVertLine(State.Rect.Right + I - 1, State.Rect.Top + Self.VertSize, (State.Rect.Bottom + Self.VertSize) - Self.HorizSize + I - 1);
                                State.ACanvas[State.Rect.Right + I - 2, (State.Rect.Bottom + Self.VertSize) - Self.HorizSize + I - 2] = State.ACanvas.Pen.Color;
                            }
                            State.ACanvas.Pen.Color = global::TeCanvas.Units.TeCanvas.ApplyBright(State.ACanvas.Pen.Color, (byte)State.tmpDelta);
                        }
                        while (I++ != tmp);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the offset shadow as flat shapes: the whole rounded rectangle when rounded, two
        /// strips at depth Z on a rotatable 3D canvas, or, in 2D, strips placed on the side the
        /// offset points to.
        /// </summary>
        private static void DrawSolidShadow([In] TTeeShadow Self, [In] ref RoundRectState State)
        {
            if (State.RoundSize > 0)
            {
                DrawRoundShadow(Self, ref State);
            }
            else if (State.Is3D)
            {
                State.ACanvas.Rectangle(State.Rect.Left + Self.HorizSize, State.Rect.Bottom, State.Rect.Right + Self.HorizSize, State.Rect.Bottom + Self.VertSize, State.Z);
                State.ACanvas.Rectangle(State.Rect.Right, State.Rect.Top + Self.VertSize, State.Rect.Right + Self.HorizSize, State.Rect.Bottom + Self.VertSize, State.Z);
            }
            else
            {
                // In 2D a negative offset moves the strip to the top or left edge. VertSize 3 with
                // Bottom 50 fills rows 50..54; VertSize -3 with Top 10 fills from 11 up to 7.
                int i = 0, offset = 0;
                if (Self.VertSize != 0)
                {
                    if (Self.VertSize > 0)
                    {
                        i = State.Rect.Bottom;
                        offset = i + 1;
                    }
                    else
                    {
                        i = State.Rect.Top + 1;
                        offset = i - 1;
                    }
                    State.ACanvas.Rectangle(State.Rect.Left + Self.HorizSize, i, State.Rect.Right + Self.HorizSize, offset + Self.VertSize);
                }
                if (Self.HorizSize != 0)
                {
                    if (Self.HorizSize > 0)
                    {
                        i = State.Rect.Right;
                        offset = i + 1;
                    }
                    else
                    {
                        i = State.Rect.Left + 1;
                        offset = i - 1;
                    }
                    State.ACanvas.Rectangle(i, State.Rect.Top + Self.VertSize, offset + Self.HorizSize, State.Rect.Bottom + Self.VertSize + 1);
                }
            }
        }

        /// <summary>
        /// A shadow source is copied field by field, so no change notice fires. Any other source
        /// goes to the general persistence helper.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
		{
			TTeeShadow lf_src = Source as TTeeShadow;
			if (lf_src != null)
			{
				FColor = lf_src.Color;
				FHorizSize = lf_src.HorizSize;
				FSmooth = lf_src.Smooth;
				FSmoothBlur = lf_src.SmoothBlur;
				FTransparency = lf_src.Transparency;
				FVertSize = lf_src.VertSize;
				FVisible = lf_src.Visible;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}

		public void Draw(TCanvas3D ACanvas, [In] params TPoint[] P)
		{
			// Works on a shifted copy, so the caller's array is not modified; a null array gives
			// an empty polygon.
			TPoint[] Points = new TPoint[(P != null) ? P.Length : 0];
			for (int I = 0; I < Points.Length; I++)
			{
				Points[I].X = P[I].X + HorizSize;
				Points[I].Y = P[I].Y + VertSize;
			}
			TRect R = global::TeCanvas.Units.TeCanvas.PolygonBounds(Points);
			if (PrepareCanvas(ACanvas, R))
			{
				if (Smooth && ValidCanvas(ACanvas))
				{
					// Makes the points relative to the bounding box, because DrawSmooth places its
					// bitmap with R's top-left at the origin.
					for (int I = 0; I < Points.Length; I++)
					{
						Points[I].X -= R.Left;
						Points[I].Y -= R.Top;
					}
					DrawSmooth(ACanvas, R, false, true, 0, Points);
				}
				else
				{
					ACanvas.Polygon(Points);
				}
				FinishBlending(ACanvas);
			}
		}

		public void Draw(TCanvas3D ACanvas, [In] TRect Rect)
		{
			Draw(ACanvas, Rect, 0);
		}

		/// <summary>
		/// The pen style and color are saved and restored because the solid and fading routes
		/// change the pen.
		/// </summary>
		public void Draw(TCanvas3D ACanvas, [In] TRect Rect, int Z, int RoundSize = 0)
		{
            RoundRectState State = new RoundRectState();
			State.RoundSize = RoundSize;
            State.Z = Z;
            State.Rect = Rect;
			State.ACanvas = ACanvas;
            // Rotation not being disabled selects the Z-aware line and rectangle calls in the
            // strip routines.
            State.Is3D = State.ACanvas.IDisabledRotation == 0;
            TPenStyle OldStyle = State.ACanvas.Pen.Style;
            TColor OldColor = State.ACanvas.Pen.Color;
			if (PrepareCanvas(State.ACanvas, State.Rect, State.Z))
			{
				// Route choice: smooth with a bitmap canvas blurs; smooth on a canvas with full
				// rotation falls back to solid strips; other smooth cases fade line by line;
				// non-smooth always uses solid strips.
				if (Smooth && (Size != 0))
				{
					if (ValidCanvas(State.ACanvas))
					{
						DrawSmooth(State.ACanvas, State.Rect, false, false, State.RoundSize, null);
					}
                    else if (State.ACanvas.SupportsFullRotation)
                    {
                        DrawSolidShadow(this, ref State);
                    }
                    else
                    {
                        DrawFadingShadow(this, ref State);
                    }
				}
				else
				{
                    DrawSolidShadow(this, ref State);
				}
				FinishBlending(State.ACanvas);
			}
			State.ACanvas.Pen.Style = OldStyle;
			State.ACanvas.Pen.Color = OldColor;
		}

		/// <summary>
		/// Smooth ellipses use the offset rectangle mapped to depth Z. They are blurred through the
		/// bitmap when ValidCanvas allows it; otherwise a radial gradient between a darkened and a
		/// brightened Color is clipped to the ellipse.
		/// </summary>
		public void DrawEllipse(TCanvas3D ACanvas, [In] TRect Rect, int Z = 0)
		{
			if (PrepareCanvas(ACanvas, Rect, Z))
			{
				if (Smooth)
				{
					TRect ER;
					TTeeGradient GR;
					TRect newRect = new TRect();
					newRect.Left = Rect.Left + HorizSize;
					newRect.Top = Rect.Top + VertSize;
					newRect.Right = Rect.Right + HorizSize;
					newRect.Bottom = Rect.Bottom + VertSize;
					ER = ACanvas.CalcRect3D(newRect, Z);
					if (ValidCanvas(ACanvas))
					{
						DrawSmooth(ACanvas, ER, true, false, 0, null);
					}
					else
					{
						ACanvas.ClipEllipse(ER, false);
						GR = new TTeeGradient(null);
						try
						{
							GR.EndColor = global::TeCanvas.Units.TeCanvas.ApplyBright(Color, 32);
							GR.StartColor = global::TeCanvas.Units.TeCanvas.ApplyDark(Color, 128);
							GR.DrawRadial(ACanvas, ER);
						}
						finally
						{
							GR.Free();
						}
						// Clipping is removed only after the gradient is drawn; the gradient
						// object is freed first even if drawing throws.
						ACanvas.UnClipRectangle();
					}
				}
				else
				{
					// Without smoothing, the ellipse is filled with the brush from PrepareCanvas
					// at the offset position and depth Z.
					ACanvas.EllipseWithZ(Rect.Left + HorizSize, Rect.Top + VertSize, Rect.Right + HorizSize, Rect.Bottom + VertSize, Z);
				}
				FinishBlending(ACanvas);
			}
		}

		/// <summary>
		/// Reading returns the larger absolute offset, and writing sets both offsets. Writing -4
		/// then reading returns 4.
		/// </summary>
		[Browsable(false)]
		public int Size
		{
			get
			{
				int result = 0;
				result = GetSize();
				return result;
			}
			[param: In]
			set
			{
                SetSize(value);
			}
		}
		
		/// <summary>
		/// Passed to TeeShadowSmooth on the blurred route only; the other routes do not read it.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool Clip
		{
			get
			{
				bool result = false;
				result = FClip;
				return result;
			}
			[param: In]
			set
			{
                SetClip(value);
			}
		}

		public TColor Color
		{
			get
			{
				TColor result = TColor.clNone;
				result = FColor;
				return result;
			}
			set
			{
                SetColor(value);
			}
		}

        /// <summary>
        /// Persistence test for Color; it is true only when Color differs from DefaultColor.
        /// </summary>
        public bool stored_Color()
        {
            bool result = IsColorStored();
            return result;
        }

        public int HorizSize
		{
			get
			{
				int result = 0;
				result = FHorizSize;
				return result;
			}
			set
			{
                SetHorizSize(value);
			}
		}

        public bool stored_HorizSize()
        {
            bool result = IsHorizStored();
            return result;
        }

        [DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Smooth
		{
			get
			{
				bool result = false;
				result = FSmooth;
				return result;
			}
			[param: In]
			set
			{
                SetSmooth(value);
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public int SmoothBlur
		{
			get
			{
				int result = 0;
				result = FSmoothBlur;
				return result;
			}
			[param: In]
			set
			{
                SetSmoothBlur(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TTeeTransparency Transparency
		{
			get
			{
				TTeeTransparency result = FTransparency;
				return result;
			}
			set
			{
                SetTransparency(value);
			}
		}

		public int VertSize
		{
			get
			{
				int result = 0;
				result = FVertSize;
				return result;
			}
			set
			{
                SetVertSize(value);
			}
		}

        public bool stored_VertSize()
        {
            bool result = IsVertStored();
            return result;
        }

        public bool Visible
		{
			get
			{
				bool result = false;
				result = FVisible;
				return result;
			}
			set
			{
                SetVisible(value);
			}
		}

        public bool stored_Visible()
        {
            bool result = IsVisibleStored();
            return result;
        }

        /// <summary>
        /// The persistence and object members below forward to the shared helper routines, with the
        /// explicit interface methods routing to the virtual ones so subclasses can override them.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistent.GetOwner()
        {
            return this.GetOwner();
        }

        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class-level queries take the metaclass instance as Self in place of an object.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(ShadowMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(ShadowMetaclass Self, [In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(ClassReference))]
        public static ClassReference ClassParent(ShadowMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Type ClassInfo(ShadowMetaclass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(ShadowMetaclass Self, ClassReference AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Reflection.MemberInfo MethodAddress(ShadowMetaclass Self, [In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(ShadowMetaclass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public global::System.Object FieldAddress([In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref global::System.Object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the static initializer of the canvas unit type before this class is first used, so
        /// the unit-level state that the drawing helpers rely on exists.
        /// </summary>
        static TTeeShadow()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
        }

        /// <summary>
        /// Class reference for shadows. Its static constructor builds DefaultInstance and runs the
        /// shadow class's static constructor, and CreateShadow returns a new shadow wired to the
        /// given change callback.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ShadowMetaclass : ClassReference
        {
            internal static ShadowMetaclass DefaultInstance;

            public ShadowMetaclass()
            {
                FInstanceTypeHandle = typeof(TTeeShadow).TypeHandle;
            }
            static ShadowMetaclass()
            {
                DefaultInstance = new ShadowMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TTeeShadow).TypeHandle);
            }
            public virtual global::System.Object CreateShadow(TNotifyEvent AOnChange)
            {
                global::System.Object Result = default(global::System.Object);
                Result = new TTeeShadow(AOnChange);
                return Result;
            }
        }
    }
}
