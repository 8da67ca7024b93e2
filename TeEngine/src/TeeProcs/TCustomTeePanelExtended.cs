/*
 * Adds background picture, gradient, shadow, zoom and panning settings, and zoom and scroll event
 * slots to the base panel. PanelPaint paints the panel face in this order: shadow, FillPanelRect
 * (gradient or solid colour), back image, then bevels. The BackImage and Gradient getters create
 * their objects on first access and route changes to CanvasChanged. HasBackImage lets callers test
 * for an image without creating one. The zoom settings live in a TTeeZoom that the constructor
 * creates. Older streamed properties such as AllowZoom are read into it, and print margins are
 * streamed as a four-integer list.
 */
namespace TeeProcs
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

	[Borland.Delphi.TUnitName("TeeProcs")]
	public class TCustomTeePanelExtended : TCustomTeePanel
	{
		/// <summary>
		/// PaintBack treats this colour as "no fill" and paints nothing.
		/// </summary>
		private static readonly TColor ColorNone = (TColor)536870911;

		internal TPanningMode FAllowPanning;
       
		internal bool FZoomed;
        
		protected internal TBackImage FBackImage;
        
		protected internal TNotifyEvent FOnAfterDraw;
        
		protected internal TNotifyEvent FOnScroll;
        
		protected internal TNotifyEvent FOnUndoZoom;
        
		protected internal TNotifyEvent FOnZoom;

        internal bool GetAllowZoom()
        {
            bool result;
            result = Zoom.Allow;
            return result;
        }

        internal bool GetAnimatedZoom()
        {
            bool result;
            result = Zoom.Animated;
            return result;
        }

        internal int GetAnimatedZoomSteps()
        {
            int result;
            result = Zoom.AnimatedSteps;
            return result;
        }

        /// <summary>
        /// Any read of BackImage creates an empty image when none exists; use HasBackImage to test
        /// without that side effect.
        /// </summary>
        internal TBackImage GetBackImage()
        {
            TBackImage result;
            if (FBackImage == null) 
            {
                FBackImage = new TBackImage();
                FBackImage.OnChange = new TNotifyEvent(CanvasChanged);
            }
            result = FBackImage;
            return result;
        }

        /// <summary>
        /// HasBackImage is checked first, so an unset image counts as false and is not created by
        /// the check.
        /// </summary>
        internal bool GetBackImageInside()
        {
            int Result;
            if (HasBackImage()==false || BackImage.Inside==false) 
            {
                Result = 0;
            }
            else
            {
                Result = 1;
            }
            bool result;
            result = (Result) != 0;
            return result;
        }

        internal TTeeBackImageMode GetBackImageMode()
        {
            TTeeBackImageMode result;
            result = BackImage.Mode;
            return result;
        }

        /// <summary>
        /// FBackImage and its Graphic can be read here because HasBackImage has already confirmed
        /// both exist.
        /// </summary>
        internal bool GetBackImageTransp()
        {
            int Result;
            if (HasBackImage()==false || FBackImage.Graphic.Transparent==false) 
            {
                Result = 0;
            }
            else
            {
                Result = 1;
            }
            bool result;
            result = (Result) != 0;
            return result;
        }

        /// <summary>
        /// Like the back image, the gradient is created on first access and reports its changes to
        /// CanvasChanged.
        /// </summary>
        internal TTeeGradient GetGradient()
        {
            TTeeGradient result;
            if (FGradient == null) 
            {
                FGradient = new TTeeGradient(CanvasChanged);
            }
            result = FGradient;
            return result;
        }

        /// <summary>
        /// While printing, nothing is painted unless PrintTeePanel is set. A BorderRound of zero
        /// erases the rectangle; any other value draws a rounded rectangle with that radius on both
        /// axes. The pen is cleared, so no outline is drawn.
        /// </summary>
        internal void PaintBack([In] TRect ARect, TColor AColor, [DefaultParameterValue(0)] int BorderRound)
        {
            if (Printing==false || TeeProcs.Units.TeeProcs.PrintTeePanel) 
            {
				if (AColor != ColorNone) 
				{
					TCanvas3D tmp=Canvas;
					tmp.Brush.Color=AColor;
					tmp.Brush.Style=TBrushStyle.bsSolid;
					tmp.Pen.Style=TPenStyle.psClear;
					if (BorderRound == 0) 
					{
						tmp.EraseBackground(ARect);
					}
					else
					{
						tmp.RoundRect(ARect, BorderRound, BorderRound);
					}
				}
            }
        }

        /// <summary>
        /// The three Read methods take zoom settings from older streams into Zoom. DefineProperties
        /// gives them no writer, so they are never written back.
        /// </summary>
        internal void ReadAnimatedZoomSteps(TReader Reader)
        {
            Zoom.AnimatedSteps = Reader.ReadInteger();
        }

        internal void ReadAnimatedZoom(TReader Reader)
        {
            Zoom.Animated = Reader.ReadBoolean();
        }

        internal void ReadAllowZoom(TReader Reader)
        {
            Zoom.Allow = Reader.ReadBoolean();
        }

		/// <summary>
		/// The field is pinned so the four values go straight into FPrintMargins. The read order
		/// Left, Top, Right, Bottom must match SavePrintMargins.
		/// </summary>
		internal unsafe void ReadPrintMargins(TReader Reader)
		{
			Reader.ReadListBegin();
			fixed (TRect* xref=&FPrintMargins)
			{
				(*xref).Left = Reader.ReadInteger();
				(*xref).Top = Reader.ReadInteger();
				(*xref).Right = Reader.ReadInteger();
				(*xref).Bottom = Reader.ReadInteger();
				Reader.ReadListEnd();
				return;
			}
		}

		internal void SavePrintMargins(TWriter Writer)
		{
			Writer.WriteListBegin();
			TRect tmp=PrintMargins;
			Writer.WriteInteger(tmp.Left);
			Writer.WriteInteger(tmp.Top);
			Writer.WriteInteger(tmp.Right);
			Writer.WriteInteger(tmp.Bottom);
			Writer.WriteListEnd();
		}

        internal void SetAllowZoom(bool Value)
        {
            Zoom.Allow = Value;
        }

        internal void SetAnimatedZoom(bool Value)
        {
            FZoom.Animated = Value;
        }

        internal void SetAnimatedZoomSteps(int Value)
        {
            FZoom.AnimatedSteps = Value;
        }

        /// <summary>
        /// A non-null value is copied into this panel's own image, so the caller keeps its object.
        /// Null frees the image and sets the field back to null through FreeAndNil's object
        /// reference, then repaints.
        /// </summary>
        internal void SetBackImage([In] TBackImage Value)
        {
            if (Value != null) 
            {
                BackImage.Assign(Value);
            }
            else
            {
                object test=FBackImage;
                SysUtils.FreeAndNil(ref test);
                FBackImage = test as TBackImage;
                Invalidate();
            }
        }

        internal void SetBackImageInside([In] bool Value)
        {
            BackImage.Inside = Value;
        }

        internal void SetBackImageMode([In] TTeeBackImageMode Value)
        {
            BackImage.Mode = Value;
        }

        /// <summary>
        /// This has no effect when there is no image graphic; unlike the other back image setters,
        /// it does not create an image.
        /// </summary>
        internal void SetBackImageTransp([In] bool Value)
        {
            if (HasBackImage()) 
            {
                FBackImage.Graphic.Transparent = Value;
            }
        }

        internal void SetGradient(TTeeGradient Value)
        {
            if (Value != null) 
            {
                Gradient.Assign(Value);
            }
            else
            {
                object test=FGradient;
                SysUtils.FreeAndNil(ref test);
                FGradient = test as TTeeGradient;
            }
        }

        /// <summary>
        /// The value is copied into the existing FZoom, which the constructor created.
        /// </summary>
        internal void SetZoom(TTeeZoom Value)
        {
            FZoom.Assign(Value);
        }

		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineProperty("AllowZoom", ReadAllowZoom, ((TWriterProc)(null)), false);
			Filer.DefineProperty("AnimatedZoom", ReadAnimatedZoom, ((TWriterProc)(null)), false);
			Filer.DefineProperty("AnimatedZoomSteps", ReadAnimatedZoomSteps, ((TWriterProc)(null)), false);
			// PrintMargins is written only when some side differs from 15. With margins
			// 15,15,15,20 it is stored; with 15 on all four sides it is not.
			Filer.DefineProperty("PrintMargins", ReadPrintMargins, SavePrintMargins, (PrintMargins.Left != 15 || PrintMargins.Top != 15 || PrintMargins.Right != 15 || PrintMargins.Bottom != 15));
		}

        protected internal void DrawBitmap(TRect Rect, int Z)
        {
            if (HasBackImage()) 
            {
                FBackImage.Draw(this, Rect, Z);
            }
        }

        /// <summary>
        /// TBackImage.Draw also calls this to clear the area behind centred and custom images. The
        /// gradient is used only if it was created and is visible.
        /// </summary>
        protected internal virtual void FillPanelRect([In] TRect Rect)
        {
            Canvas.FrontPlaneBegin();
            if (FGradient != null && FGradient.Visible) 
            {
                FGradient.Draw(Canvas, Rect, BorderRound);
            }
            else
            {
                PaintBack(Rect, Color, BorderRound);
            }
            Canvas.FrontPlaneEnd();
        }

        protected internal virtual void PanelPaint([In] TRect UserRect)
        {
            Canvas.FrontPlaneBegin();
			TRect tmpRect;
			tmpRect=UserRect;
			// The whole rectangle is first painted in the parent's colour, or in the panel's own
			// colour when there is no parent. That way the strip left beside the shrunken panel
			// shows behind the shadow.
			if (Shadow.Visible && Shadow.Size != 0) 
			{
				if (Parent != null) 
				{
					PaintBack(tmpRect, (TColor)Graphics.ColorToRGB(Parent.Color), 0);
				}
				else
				{
					PaintBack(tmpRect, (TColor)Graphics.ColorToRGB(Color), 0);
				}
				if (Shadow.HorizSize > 0) 
				{
					ref TRect ref0=ref tmpRect;
					// Shrinks the panel by the shadow size plus one on the side the shadow
					// falls; size 4 removes 5 pixels.
					ref0.Right=ref0.Right - (Shadow.HorizSize + 1);
				}
				else
				{
					// A negative size puts the shadow on the left. For example, HorizSize -3 moves
					// Left in by 4.
					ref TRect ref1=ref tmpRect;
					ref1.Left=ref1.Left + (-Shadow.HorizSize + 1);
				}
				if (Shadow.VertSize > 0) 
				{
					ref TRect ref2=ref tmpRect;
					ref2.Bottom=ref2.Bottom - (Shadow.VertSize + 1);
				}
				else
				{
					ref TRect ref3=ref tmpRect;
					ref3.Top=ref3.Top + (-Shadow.VertSize + 1);
				}
				// FullDraw is turned on only for panels with rounded borders.
				Shadow.FullDraw=BorderRound != 0;
				Shadow.Draw(Canvas, tmpRect, 0, BorderRound);
				// One pixel is given back after the shadow is drawn, so the panel ends up shrunk
				// by exactly the shadow size.
				if (Shadow.HorizSize > 0) 
				{
					ref TRect ref4=ref tmpRect;
					ref4.Right=ref4.Right + 1;
				}
				else
				{
					ref TRect ref5=ref tmpRect;
					ref5.Left=ref5.Left - 1;
				}
				if (Shadow.VertSize > 0) 
				{
					ref TRect ref6=ref tmpRect;
					ref6.Bottom=ref6.Bottom + 1;
				}
				else
				{
					ref TRect ref7=ref tmpRect;
					ref7.Top=ref7.Top - 1;
				}
			}
			FillPanelRect(tmpRect);
			// Bevels are drawn after the image so they stay on top of it.
			if (HasBackImage() && BackImage.Inside == false) 
			{
				DrawBitmap(tmpRect, 0);
			}
			DrawPanelBevels(tmpRect);
			Canvas.FrontPlaneEnd();
        }

		/// <summary>
		/// Only the zoom object is created here; the back image and gradient are created when first
		/// requested.
		/// </summary>
		public TCustomTeePanelExtended(Component AOwner)
			:
				base(AOwner)
		{
			FAllowPanning = TPanningMode.pmBoth;
			FZoom=new TTeeZoom();
		}

		public override void Destroy()
		{
			// Disposed_ makes a second Destroy call do nothing.
			if (!(Disposed_)) 
			{
				FZoom.Free();
				FGradient.Free();
				FBackImage.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override void Assign(MarshalByRefObject Source)
		{
			if((Source) is TCustomTeePanelExtended) 
			{
				TCustomTeePanelExtended tmp=Source  as  TCustomTeePanelExtended;
				// These assignments go through the property setters, so images and gradients are
				// copied into this panel's own objects. A source without them frees this panel's
				// objects.
				BackImage=tmp.FBackImage;
				Gradient=tmp.FGradient;
				FAllowPanning=tmp.FAllowPanning;
				Zoom=tmp.Zoom;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// The pen uses NotXor mode, so drawing the same rectangle twice restores the pixels under
		/// it. The colours are (0xFFFFFF - background) XOR the zoom colour. On a 0xFFFFFF
		/// background this gives 0 XOR colour, so the zoom colour is used as is. When there is no
		/// brush, the interior stays clear and the background mode is transparent.
		/// </summary>
		public void DrawZoomRectangle()
		{
			TTeeZoom tmp=null;
			TCanvas3D C=null;
			TColor ColorRect=(TColor)Graphics.ColorToRGB(GetBackColor());
			if (Zoom.FBrush != null) 
			{
				SetBrushCanvas((TColor)(((0xFFFFFF - (int)ColorRect)) ^ (int)Zoom.Brush.Color), Zoom.Brush, ColorRect);
			}
			else
			{
				InternalCanvas.Brush.Style=TBrushStyle.bsClear;
			}
			Zoom.Pen.Mode=TPenMode.pmNotXor;
			C=InternalCanvas;
			C.AssignVisiblePenColor(Zoom.Pen, (TColor)(((0xFFFFFF - (int)ColorRect)) ^ (int)Zoom.Pen.Color));
			if (Zoom.FBrush == null || Zoom.FBrush.Style == TBrushStyle.bsClear) 
			{
				C.BackMode=TCanvasBackMode.cbmTransparent;
			}
			tmp=Zoom;
			C.Rectangle(tmp.X0, tmp.Y0, tmp.X1, tmp.Y1);
		}

		/// <summary>
		/// True only when the image object exists and holds a graphic. Unlike BackImage, it has no
		/// side effects.
		/// </summary>
		public bool HasBackImage()
		{
			int Result;
			if (FBackImage == null || FBackImage.Graphic == null) 
			{
				Result = 0;
			}
			else
			{
				Result = 1;
			}
			bool result;
			result = (Result) != 0;
			return result;
		}

		/// <summary>
		/// The handler runs before the repaint is requested, and Zoomed is cleared last.
		/// </summary>
		public virtual void UndoZoom()
		{
			if (FOnUndoZoom != null) 
			{
				FOnUndoZoom(this);
			}
			Invalidate();
			FZoomed=false;
		}

		[Browsable(false)]
		public bool Zoomed
		{
			get
			{
				bool result;
				result=FZoomed;
				return result;
			}
			set
			{
				FZoomed=value;
			} 
		}

		[Browsable(false)]
		public TPanningMode AllowPanning
		{
			get
			{
				TPanningMode result;
				result=FAllowPanning;
				return result;
			}
			set
			{
				FAllowPanning=value;
			} 
		}

		/// <summary>
		/// These zoom properties forward to the Zoom object.
		/// </summary>
		[Browsable(false)]
		public bool AllowZoom
		{
			get
			{
				bool result;
				result=GetAllowZoom();
				return result;
			}
			set
			{
				SetAllowZoom(value);
			} 
		}

		[Browsable(false)]
		public bool AnimatedZoom
		{
			get
			{
				bool result;
				result=GetAnimatedZoom();
				return result;
			}
			set
			{
				SetAnimatedZoom(value);
			} 
		}

		[Browsable(false)]
		public int AnimatedZoomSteps
		{
			get
			{
				int result;
				result=GetAnimatedZoomSteps();
				return result;
			}
			set
			{
				SetAnimatedZoomSteps(value);
			} 
		}

		[Browsable(false)]
		public TBackImage BackImage
		{
			get
			{
				TBackImage result;
				result=GetBackImage();
				return result;
			}
			[param: In]
			set
			{
				SetBackImage(value);
			} 
		}

		[Browsable(false)]
		public bool BackImageInside
		{
			get
			{
				bool result;
				result=GetBackImageInside();
				return result;
			}
			[param: In]
			set
			{
				SetBackImageInside(value);
			} 
		}

		[Browsable(false)]
		public TTeeBackImageMode BackImageMode
		{
			get
			{
				TTeeBackImageMode result;
				result=GetBackImageMode();
				return result;
			}
			[param: In]
			set
			{
				SetBackImageMode(value);
			} 
		}

		[Browsable(false)]
		public bool BackImageTransp
		{
			get
			{
				bool result;
				result=GetBackImageTransp();
				return result;
			}
			[param: In]
			set
			{
				SetBackImageTransp(value);
			} 
		}

		[Browsable(false)]
		public TTeeGradient Gradient
		{
			get
			{
				TTeeGradient result;
				result=GetGradient();
				return result;
			}
			set
			{
				SetGradient(value);
			} 
		}

		[Browsable(false)]
		public new TTeeZoom Zoom
		{
			get
			{
				TTeeZoom result;
				result=FZoom;
				return result;
			}
			set
			{
				SetZoom(value);
			} 
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterDraw()
		{
			TNotifyEvent result;
			result=FOnAfterDraw;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterDraw(TNotifyEvent Value)
		{
			FOnAfterDraw=Value;
		}

		/// <summary>
		/// Each event slot holds a single handler. Add replaces the current handler, and remove
		/// clears it whatever handler is passed. The accessors lock the instance.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnAfterDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterDraw(value);
			} 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnAfterDraw(null);
			} 
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnScroll()
		{
			TNotifyEvent result;
			result=FOnScroll;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnScroll(TNotifyEvent Value)
		{
			FOnScroll=Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnScroll(value);
			} 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnScroll(null);
			} 
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnUndoZoom()
		{
			TNotifyEvent result;
			result=FOnUndoZoom;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUndoZoom(TNotifyEvent Value)
		{
			FOnUndoZoom=Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnUndoZoom
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnUndoZoom(value);
			} 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnUndoZoom(null);
			} 
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnZoom()
		{
			TNotifyEvent result;
			result=FOnZoom;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnZoom(TNotifyEvent Value)
		{
			FOnZoom=Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnZoom
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnZoom(value);
			} 
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnZoom(null);
			} 
		}

		static TCustomTeePanelExtended()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
	}
}
