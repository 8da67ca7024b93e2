/*
 * Saves a rectangle of a canvas into a private 24-bit bitmap and later blends that saved copy back
 * over whatever has been drawn there since. The constructor calls SetRectangle, which normalizes
 * and clips the rectangle and takes the snapshot. DoBlend then mixes the snapshot either into the
 * 3D canvas's own bitmap or into a temporary copy that is drawn back. Callers therefore create the
 * object before drawing the content to be blended, and call DoBlend afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas.Units;

namespace TeCanvas
{
	[TUnitNameAttribute("TeCanvas")]
	public partial class TTeeBlend : IDisposable
	{
		/// <summary>
		/// FCanvas is set first because SetRectangle reads its bounds and source canvases.
		/// </summary>
		public TTeeBlend(TTeeCanvas ACanvas, [In] TRect R)
		{
			FCanvas = ACanvas;
			this.SetRectangle(R);
		}
		
		public virtual void Dispose()
		{
			// Disposed_ ensures that repeated calls free the snapshot only once.
			if (!this.Disposed_)
			{
				((TGraphic)this.FBitmap).Free();
				this.Disposed_ = true;
			}
		}
		
		public void DoBlend(TTeeTransparency Transparency)
		{
			// When SetRectangle found an empty area, FBitmap is stale, so no blend is done.
			if (!this.FCanvas.Metafiling && this.IValidSize)
			{
				// If the 3D canvas has a bitmap, blending works on it directly at FRect's
				// position. Otherwise a temporary bitmap the size of FRect is filled with the
				// current canvas pixels.
				TBitmap Aux = (this.FCanvas is TTeeCanvas3D) ? (this.FCanvas as TTeeCanvas3D).Bitmap : null;
				bool NoBitmap = object.ReferenceEquals(Aux, null);
				if (NoBitmap)
				{
					Aux = new TBitmap();
					Aux.IgnorePalette = true;
					TeCanvas.Units.TeCanvas.TeeSetBitmapSize(Aux, this.FRect.Right - this.FRect.Left, this.FRect.Bottom - this.FRect.Top);
					TCanvas Canvas = Aux.Canvas;
					int W = ((TGraphic)Aux).Width;
					int H = ((TGraphic)Aux).Height;
					TRect DestRect = default(TRect);
					DestRect.Left = 0;
					DestRect.Top = 0;
					DestRect.Bottom = H;
					DestRect.Right = W;
					Canvas.CopyRect(DestRect, this.FCanvas.ReferenceCanvas, this.FRect);
				}
				int TextA = this.FCanvas.TextAlign;
				// The weight is 100 minus the transparency, so a transparency of 30 passes 70. The
				// temporary bitmap is addressed from (0,0), while the canvas bitmap is addressed
				// at FRect's top-left.
				TeCanvas.Units.TeCanvas.TeeBlendBitmaps(100 - (byte)Transparency, this.FBitmap, Aux, NoBitmap ? new TPoint(0, 0) : this.FRect.TopLeft);
				// If the text alignment changed across the blend, the font and alignment are
				// restored so later text drawing sees the earlier state.
				if (this.FCanvas.TextAlign != TextA)
				{
					if (!object.ReferenceEquals(this.FCanvas.IFont, null))
					{
						this.FCanvas.AssignFont(this.FCanvas.IFont);
					}
					this.FCanvas.TextAlign = TextA;
				}
				// The blended temporary bitmap is copied onto the canvas at FRect and then
				// released.
				if (NoBitmap)
				{
					this.FCanvas.Draw(this.FRect.Left, this.FRect.Top, Aux);
					((TGraphic)Aux).Free();
				}
			}
		}
		
		public unsafe void SetRectangle([In] TRect R)
		{
			// After orientation, each edge is clamped to at least 0, the width and height are
			// raised to at least 1, and right and bottom are capped at the canvas bounds. For
			// example, (-5,10,3,10) becomes (0,10,3,11).
			this.FRect = TeCanvas.Units.TeCanvas.OrientRectangle(R);
			{
				{
					fixed(TRect* PRect = &this.FRect)
					{
						if (PRect->Left < 0)
						{
							PRect->Left = 0;
						}
						if (PRect->Top < 0)
						{
							PRect->Top = 0;
						}
						if (PRect->Right < 0)
						{
							PRect->Right = 0;
						}
						if (PRect->Bottom < 0)
						{
							PRect->Bottom = 0;
						}
						if (PRect->Right - PRect->Left < 1)
						{
							PRect->Right = PRect->Left + 1;
						}
						if (PRect->Bottom - PRect->Top < 1)
						{
							PRect->Bottom = PRect->Top + 1;
						}
						// Capping after the minimum-size step can leave a zero or negative extent,
						// for example when Left lies past Bounds.Right. IValidSize records this
						// case.
						if (PRect->Right > this.FCanvas.Bounds.Right)
						{
							PRect->Right = this.FCanvas.Bounds.Right;
						}
						if (PRect->Bottom > this.FCanvas.Bounds.Bottom)
						{
							PRect->Bottom = this.FCanvas.Bounds.Bottom;
						}
						var W_ = PRect->Right - PRect->Left;
						var H = PRect->Bottom - PRect->Top;
						this.IValidSize = W_ > 0 && H > 0;
						if (this.IValidSize)
						{
							((TGraphic)this.FBitmap).Free();
							this.FBitmap = new TBitmap();
							{
								TBitmap NewBitmap = this.FBitmap;
								NewBitmap.IgnorePalette = true;
								NewBitmap.PixelFormat = TPixelFormat.pf24bit;
							}
							TeCanvas.Units.TeCanvas.TeeSetBitmapSize(this.FBitmap, W_, H);
							TCanvas refCanvas;
							// The snapshot source is the same surface that DoBlend later writes
							// into.
							if (this.FCanvas is TTeeCanvas3D && !object.ReferenceEquals((this.FCanvas as TTeeCanvas3D).Bitmap, null))
							{
								refCanvas = (this.FCanvas as TTeeCanvas3D).Bitmap.Canvas;
							}
							else
							{
								refCanvas = this.FCanvas.ReferenceCanvas;
							}
							TCanvas BitmapCanvas = this.FBitmap.Canvas;
							TRect DestRect = default(TRect);
							DestRect.Left = 0;
							DestRect.Top = 0;
							DestRect.Bottom = H;
							DestRect.Right = W_;
							BitmapCanvas.CopyRect(DestRect, refCanvas, this.FRect);
						}
					}
				}
			}
		}
		
		[Browsable(false)]
		public TBitmap Bitmap
		{
			// This returns the snapshot, which this object owns and frees in Dispose.
			get
			{
				TBitmap Result = this.FBitmap;
				return Result;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public ClassReference ClassType()
		{
			ClassReference Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		/// <summary>
		/// These static helpers cast Self to ClassReference and forward it to the TObjectHelper
		/// member of the same name.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TTeeBlend.BlendClassRef Self)
		{
			string Result;
			Result = TObjectHelper.ClassName((ClassReference)Self);
			return Result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TTeeBlend.BlendClassRef Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs((ClassReference)Self, Name);
			return Result;
		}

		[TMethod(4u)]
		public static ClassReference ClassParent(TTeeBlend.BlendClassRef Self)
		{
			ClassReference Result;
			Result = TObjectHelper.ClassParent((ClassReference)Self);
			return Result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(TTeeBlend.BlendClassRef Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo((ClassReference)Self);
			return Result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TTeeBlend.BlendClassRef Self, ClassReference AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
			return Result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TTeeBlend.BlendClassRef Self, [In] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress((ClassReference)Self, AName);
			return Result;
		}

		[TMethod(4u)]
		public static string MethodName(TTeeBlend.BlendClassRef Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName((ClassReference)Self, ACode);
			return Result;
		}

		/// <summary>
		/// This is an instance forwarder to TObjectHelper.
		/// </summary>
		public Object FieldAddress([In] string AName)
		{
			Object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// This is the pixel copy of FRect taken by SetRectangle.
		/// </summary>
		internal TBitmap FBitmap;
		internal TTeeCanvas FCanvas;
		internal TRect FRect;
		/// <summary>
		/// This is false when clipping leaves no area, and DoBlend then does nothing.
		/// </summary>
		internal bool IValidSize;
		protected internal bool Disposed_;
	}
}
