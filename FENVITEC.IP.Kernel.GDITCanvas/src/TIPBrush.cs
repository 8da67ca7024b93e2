/*
 * Holds colour, alpha, style and an optional image as an IBrush, and builds the matching GDI+
 * brush only when DotNetBrush is read. The built brush is cached until a setter for colour, alpha,
 * style or image drops it. The Bitmap setter copies a VCL bitmap into a GDI+ bitmap and fades it
 * by the Alpha value current at that moment, so Alpha must be set before Bitmap. Setting Color
 * afterwards makes the colour opaque again. CopyTo, CopyFrom and the explicit casts move values to
 * and from a VCL TBrush. The object owns its cached brush and its bitmap, and frees them in
 * Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Borland.Vcl;
using AppConstants;
using FENVITEC.IP.Services.Interfaces.Drawing;
using Gdi = AppConstants.Gdi;
using BrushStyle = AppConstants.Gdi.BrushStyle;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
	public class TIPBrush : IBrush, IDisposable
	{
		private Brush brush = null;
		private Color color = System.Drawing.Color.Black;
		private Bitmap _bitmap = null;
		private AppConstants.Gdi.BrushStyle brushStyle = BrushStyle.bsSolid;

		/// <summary>
		/// The returned brush stays owned by this object: any later setter disposes it, so callers
		/// must read it again rather than keep it.
		/// </summary>
		public Brush DotNetBrush
		{
			get
			{
				if (brush == null)
				{
					switch(this.Style)
					{
						case BrushStyle.bsSolid : 
							// When an image is present, a solid style tiles that image and the
							// colour is ignored.
							if ( _bitmap != null) {
								brush = new TextureBrush(_bitmap);
							} else {
								brush = new SolidBrush(color);
							}
							break;
						case BrushStyle.bsClear : 
							brush = new SolidBrush(this.color);
							break;
						case BrushStyle.bsHorizontal : 
							brush = new HatchBrush(HatchStyle.Horizontal, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.bsVertical : 
							brush = new HatchBrush(HatchStyle.Vertical, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.bsFDiagonal : 
							brush = new HatchBrush(HatchStyle.ForwardDiagonal, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.bsBDiagonal : 
							brush = new HatchBrush(HatchStyle.BackwardDiagonal, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.bsCross : 
							brush = new HatchBrush(HatchStyle.Cross, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.bsDiagCross : 
							brush = new HatchBrush(HatchStyle.DiagonalCross, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.BSHatch5 : 
							brush = new HatchBrush(HatchStyle.Percent05, color, System.Drawing.Color.Transparent);
							break;
						case BrushStyle.BSHatch10 : 
							brush = new HatchBrush(HatchStyle.Percent10, color, System.Drawing.Color.Transparent);
							break;
						default : 
							// Any style not listed is cast as its number straight to a HatchStyle.
							brush = new HatchBrush((HatchStyle)this.Style, color, System.Drawing.Color.Transparent);
							break;
					}	
				}
				return brush;
			}
		}

		public TIPBrush()
		{
		}
	
		#region Helper Methods
		/// <summary>
		/// Copies values from this brush to the vcl brush
		/// </summary>
		public void CopyTo(TBrush brush)
		{	
			brush.Color = this.Color;
			// Styles ordered after bsDiagCross are sent as bsSolid.
			if (this.Style <= BrushStyle.bsDiagCross ) {			//HatchStyle
				brush.Style = (TBrushStyle)this.Style;
			} else {
				brush.Style = TBrushStyle.bsSolid;
			}
			// Each read of Bitmap makes a new TBitmap and HBITMAP, and the target keeps its own
			// bitmap when this brush has none.
			if (this.Bitmap != null) {
				brush.Bitmap = this.Bitmap;
			}
		}

		/// <summary>
		/// Copies values from the vcl brush to this brush
		/// </summary>
		public void CopyFrom(TBrush brush)
		{
			// The bitmap is set before the colour, so it is faded by this brush's earlier Alpha,
			// because the Color setter that follows makes the colour opaque.
			this.Bitmap = brush.Bitmap;
			this.Color = brush.Color;
			this.Style = (BrushStyle)brush.Style;

		}
		
		#endregion
		
		public static explicit operator TBrush(TIPBrush value)
		{
			TBrush lBrush = new TBrush();
			value.CopyTo(lBrush);
			return lBrush;
		}
		
		public static explicit operator TIPBrush(TBrush value)
		{
			TIPBrush lBrush = new TIPBrush();
			lBrush.CopyFrom(value);
			return lBrush;
		}
		
		public TBitmap Bitmap
		{
			get
			{
				if (this._bitmap != null) {
					return new TBitmap() { Handle = _bitmap.GetHbitmap() };
				} else {
					return null;
				}
			}
			set
			{
				// The previous image is always disposed, even when the new value is empty or null.
				if (this._bitmap != null) {
					this._bitmap.Dispose();
				}
				if (value == null || value.Empty) {				
					this._bitmap = null;
				} else if (Alpha < 255) {
					try{
						_bitmap = new Bitmap(value.Width, value.Height);
						using (Graphics g = Graphics.FromImage(this._bitmap))
						{
							ColorMatrix clsMatrix = new ColorMatrix();
							// Matrix33 scales each pixel's alpha. Example: Alpha 128 gives
							// 128/255, about 0.502, so the image is drawn at half opacity.
							clsMatrix.Matrix33 = this.Alpha / (float)255.0;                               
							ImageAttributes clsImgAttribs = new ImageAttributes();
							clsImgAttribs.SetColorMatrix(clsMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);			           
							g.DrawImage(System.Drawing.Bitmap.FromHbitmap(value.Handle), new Rectangle(0,0,this._bitmap.Width, this._bitmap.Height), 0, 0, _bitmap.Width, _bitmap.Height, GraphicsUnit.Pixel, clsImgAttribs);						                       
						}
					}catch{
						// If the faded copy fails, the image is stored unfaded instead.
						this._bitmap = System.Drawing.Bitmap.FromHbitmap(value.Handle);
					}
				} else {
					this._bitmap = System.Drawing.Bitmap.FromHbitmap(value.Handle);							
				}
				
				// The cached brush may hold the old image, so it is dropped.
				DisposeBrush();
			}
		}

		public Bitmap GDIPlusBitmap
		{
			get
			{
				// Returns the owned bitmap itself, so the caller must not dispose it.
				return this._bitmap;
			}
			set
			{
				if (value != this._bitmap) {
					// Disposes the current image and drops the cached brush before the given
					// bitmap is taken as it is. This object then owns that bitmap and disposes it
					// on the next image change or in Dispose.
					this.Bitmap = null;
					this._bitmap = value;
				}
			}
		}


		#region Properties

		public TColor Color
		{
			get
			{
				return ColorConversion.DotNetColorToTColor(this.color);
			}
			set
			{
				// The converted colour is always opaque, so setting it resets Alpha to 255.
				this.color = ColorConversion.TColorToDotNetColor(value);
				DisposeBrush();
			}
		}
		
		/// <summary>
		/// Set or Gets the Alpha value for this brush
		/// </summary>
		public int Alpha
		{
			get
			{
				return this.color.A;
			}
			set
			{
				// Drops the cached brush so the next DotNetBrush read uses the new alpha. Alpha
				// also decides how a later image is faded.
				this.color = System.Drawing.Color.FromArgb(value, this.color);
				DisposeBrush();
			}
		}
		
		public BrushStyle Style
		{
			get
			{
				return this.brushStyle;
			}
			set
			{
				this.brushStyle = value;
				DisposeBrush();
			}
		}
		#endregion
		
		#region IBrush Members

		Gdi.Color IBrush.Color
		{
			get {
				return (Gdi.Color)this.Color;
			}
			set {
				this.Color = (TColor)value;
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// There is no finalizer, so the brush and bitmap are freed only by an explicit call.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				this.DisposeBrush();
				if (_bitmap != null) {
					this._bitmap.Dispose();
					this._bitmap = null;
				}
			}
		}

		#endregion

		private void DisposeBrush()
		{
			if (this.brush != null) {
				this.brush.Dispose();
				this.brush = null;
			}
		}
	}
}
