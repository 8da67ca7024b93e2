/*
 * Holds a panel's background picture along with its placement: stretched, tiled, centred or at a
 * custom offset, drawn inside or outside the panel. The setters change only on a new value and
 * then call Changed. Draw receives the owning panel and the target rectangle. It picks a layout
 * from Mode and may project the rectangle onto depth Z. For centred and custom modes it calls back
 * into the panel's FillPanelRect to paint the background first.
 */
namespace TeeProcs
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

	[Borland.Delphi.TUnitName("TeeProcs")]
	public class TBackImage : TTeePicture
	{
		/// <summary>
		/// When true, the owning panel's PanelPaint does not draw this image.
		/// </summary>
		internal bool FInside;
		/// <summary>
		/// Left and Top are offsets used only in pbmCustom mode.
		/// </summary>
		internal int FLeft;
		internal TTeeBackImageMode FMode;
		internal int FTop;

		/// <summary>
		/// Changed runs only on a real change, so setting the current value sends no notification.
		/// </summary>
		internal void SetInside([In] bool Value)
		{
			if (Inside!=Value) 
			{
				FInside=Value;
				Changed(this);
			}
		}

		internal void SetLeft(int Value)
		{
			if (Left!=Value) 
			{
				FLeft=Value;
				Changed(this);
			}
		}

		internal void SetMode([In] TTeeBackImageMode Value)
		{
			if (Mode!=Value) 
			{
				FMode=Value;
				Changed(this);
			}
		}

		internal void SetTop(int Value)
		{
			if (Top!=Value) 
			{
				FTop=Value;
				Changed(this);
			}
		}

		/// <summary>
		/// New images start in stretch mode; the other fields start at false or zero.
		/// </summary>
		public TBackImage()
		{
			FMode=TTeeBackImageMode.pbmStretch;
		}

		/// <summary>
		/// The four layout fields are copied before base.Assign, so a TBackImage source brings its
		/// placement along with the picture.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if((Source) is TBackImage) 
			{
				TBackImage tmp=Source  as  TBackImage;
				FInside=tmp.FInside;
				FLeft=tmp.FLeft;
				FMode=tmp.FMode;
				FTop=tmp.FTop;
			}
			base.Assign(Source);
		}

		/// <summary>
		/// Z is a depth: zero draws flat, and above zero projects onto that depth. Orthogonal views
		/// recompute the rectangle, while other views draw on the Z plane. The graphic drawn is the
		/// one Filtered returns.
		/// </summary>
		public void Draw(TCustomTeePanelExtended Panel, TRect Rect, int Z)
		{
			int RectW=0;
			int RectH=0;
			int tmpZ=Z;
			TGraphic tmp=Filtered();
			switch (this.Mode) 
			{
				case TTeeBackImageMode.pbmStretch:
					if (tmpZ > 0) 
					{
						if (Panel.Canvas.View3DOptions.Orthogonal) 
						{
							{
								// In a 2D view the projected rectangle is moved down one pixel.
								Rect=Panel.Canvas.CalcRect3D(Rect, tmpZ);
								if (!Panel.View3D) 
								{
									Rect.Top=Rect.Top + 1;
								}
							}
							Panel.Canvas.StretchDraw(Rect, tmp);
						}
						else
						{
							Panel.Canvas.StretchDraw(Rect, tmp, tmpZ, TCanvas3DPlane.cpZ);
						}
					}
					else
					{
						Panel.Canvas.StretchDraw(Rect, tmp);
					}
					break;
				// Every mode other than stretch clips to the rectangle, or to a cube as deep as
				// Width3D when Z is non-zero. The clip is removed at the end, but only when
				// CanClip allowed it.
				default:
					bool DoClip=Panel.CanClip();
					if (DoClip) 
					{
						if (tmpZ == 0) 
						{
							Panel.Canvas.ClipRectangle(Rect);
						}
						else 
						{
							Panel.Canvas.ClipCube(Rect, 0, Panel.Width3D);
						}
					}
					if (tmpZ > 0 && Panel.View3DOptions.Orthogonal) 
					{
						{
							Rect=Panel.Canvas.CalcRect3D(Rect, tmpZ);
							if (!Panel.View3D) 
							{
								Rect.Top=Rect.Top + 1;
							}
						}
					}
					RectW=Rect.Right - Rect.Left;
					RectH=Rect.Bottom - Rect.Top;
					if (Mode==TTeeBackImageMode.pbmTile) 
					{
						{
							int x=0;
							int y=0;
							int cWidth=Width;
							int cHeight=Height;
							// A picture with zero width or height draws nothing in tile mode.
							if (cWidth > 0 && cHeight > 0) 
							{
								y=0;
								{
									int stop=RectH;
									// Tiles start at the top-left corner and repeat until they
									// pass the rectangle. For example, with RectW 100 and a tile
									// width of 30, tiles go at x = 0, 30, 60 and 90, and the last
									// one overhangs by 20 pixels.
									if (y < stop) 
									{
										do 
										{
											x=0;
											{
												int stop0=RectW;
												if (x < stop0) 
												{
													do 
													{
														if (tmpZ > 0 && !Panel.View3DOptions.Orthogonal) 
														{
															TRect tileRect;
															tileRect.Left=Rect.Left + x;
															tileRect.Top=Rect.Top + y;
															tileRect.Bottom=Rect.Top + y + cHeight;
															tileRect.Right=Rect.Left + x + cWidth;
															Panel.Canvas.StretchDraw(tileRect, tmp, tmpZ, TCanvas3DPlane.cpZ);
														}
														else
														{
															Panel.Canvas.Draw(Rect.Left + x, Rect.Top + y, tmp);
														}
														x=x + cWidth;
													} while (x < stop0);
												}
											}
											y=y + cHeight;
										} while (y < stop);
									}
								}
							}
						}
					}
					else
					{
						// The panel background is painted first, because a centred or custom image
						// may not cover the whole rectangle.
						Panel.FillPanelRect(Rect);
						if (Mode==TTeeBackImageMode.pbmCustom) 
						{
							// The rectangle moves by Left and Top and takes the picture's size.
							// For example, with origin (100,50), Left 10, Top 5 and a 40x30
							// picture, the result is (110,55)-(150,85).
							ref TRect ref0=ref Rect;
							ref0.Left=ref0.Left + Left;
							ref TRect ref1=ref Rect;
							ref1.Top=ref1.Top + Top;
							Rect.Right=Rect.Left + base.Width;
							Rect.Bottom=Rect.Top + base.Height;
						}
						else
						{
							// This shrinks the rectangle evenly around the picture. For example, a
							// 200x100 rectangle with a 50x40 picture is inflated by -75 and -30,
							// which centres it.
							Windows.InflateRect(ref Rect, -(RectW - base.Width) / 2, -(RectH - base.Height) / 2);
						}
						if (tmpZ > 0 && !Panel.View3DOptions.Orthogonal) 
						{
							Panel.Canvas.StretchDraw(Rect, tmp, tmpZ, TCanvas3DPlane.cpZ);
						}
						else
						{
							Panel.Canvas.Draw(Rect.Left, Rect.Top, tmp);
						}
					}
					if (DoClip) 
					{
						Panel.Canvas.UnClipRectangle();
					}
					break;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Inside
		{
			get
			{
				bool result;
				result=FInside;
				return result;
			}
			[param: In]
			set
			{
				SetInside(value);
			} 
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public int Left
		{
			get
			{
				int result;
				result=FLeft;
				return result;
			}
			set
			{
				SetLeft(value);
			} 
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TTeeBackImageMode Mode
		{
			get
			{
				TTeeBackImageMode result;
				result=FMode;
				return result;
			}
			[param: In]
			set
			{
				SetMode(value);
			} 
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public int Top
		{
			get
			{
				int result;
				result=FTop;
				return result;
			}
			set
			{
				SetTop(value);
			} 
		}

		/// <summary>
		/// This makes sure the TeeProcs unit's class constructor has run before the type is used.
		/// </summary>
		static TBackImage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
	}
}
