/*
 * Describes a font by name, size in points, style, charset and colour, and implements IFont.
 * DotNetFont builds a GDI+ Font only when read and caches it. Setters for name, size, style and
 * charset call Dispose, which only drops that cached font, so the object stays usable afterwards.
 * Colour and orientation are kept apart from the cached font. The DPI read from a Graphics
 * converts Height in pixels to Size in points; without a DPI, Height reads 0 and writes to it are
 * ignored. CopyTo, CopyFrom and the explicit casts move values to and from a VCL TFont.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Vcl;
using AppConstants;
using FENVITEC.IP.Services.Interfaces.Drawing;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
	public class TIPFont : IFont, IDisposable
	{
		/// <summary>
		/// These stay 0 until SetDpi receives a non-null Graphics.
		/// </summary>
		private float dpiX = (float)0.0;
		private float dpiY = (float)0.0;	
		
		private Font font = null;
		private Color color = System.Drawing.Color.Black;
		
		private string name = null;
		
		private byte charSet = 1;		    
		private int size = 10;
		FontStyle style = FontStyle.Regular;	
		/// <summary>
		/// Orientation is stored only; building the font does not use it.
		/// </summary>
		private int orientation = 90;
		
		internal Font DotNetFont
		{
			get
			{
				if (this.font == null)
				{			
					// Size is passed with Point units, matching Size being described as points.
					this.font = new Font(this.name, this.size, this.style, System.Drawing.GraphicsUnit.Point, this.charSet);
					
				}
				return this.font;
			}
		}
		
		#region Helper methods
		/// <summary>
		/// Copies values from this font to the vcl font
		/// </summary>
		public void CopyTo(TFont font)
		{
			font.Charset = this.Charset;
			font.Color = this.Color;
			font.Name = this.Name;
			// Pitch always reads fpDefault.
			font.Pitch = this.Pitch;
			font.Size = this.Size;
			font.Style = this.Style;
		}
		
		/// <summary>
		/// Copies values from the vcl font to this font
		/// </summary>
		public void CopyFrom(TFont font)
		{
			// Pitch is not copied because its setter throws NotSupportedException. Colour does not
			// drop the cached font.
			this.Charset = font.Charset;
			this.Color = font.Color;
			this.Name = font.Name;
			this.Size = font.Size;
			this.Style = font.Style;
		}
		
		#endregion
		
		public static explicit operator TFont(TIPFont value)
		{
			TFont lFont = new TFont();
			value.CopyTo(lFont);
			return lFont;
		}
		
		public static explicit operator TIPFont(TFont value)
		{
			// With no control there is no DPI, so Height on the result reads 0.
			TIPFont lFont = new TIPFont((Control)null);
			lFont.CopyFrom(value);
			return lFont;
		}
		
		/// <summary>
		/// Properties
		/// </summary>
		public TFontCharset Charset
		{
			get
			{
				return (TFontCharset)this.charSet;
			}
			set
			{
				if (this.charSet != (int)value)
				{
					this.charSet = (byte)value;
					this.Dispose();
				}
			}
		}
		
		public TColor Color
		{
			get
			{
				return ColorConversion.DotNetColorToTColor(this.color);
			}
			set
			{
				this.color = ColorConversion.TColorToDotNetColor(value);
			}
		}
		
		public int Height
		{
			get
			{
				// Example: size 10 at 96 DPI gives 10*96/72, about 13.33, which is truncated and
				// negated to -13. Writing -13 back gives -13*72/96 = -9.75, truncated to -9, and
				// then Size 9.
				return -(int)((this.size * this.dpiY) / 72);
			}
			set
			{
				if (this.dpiY != 0) {
					// Goes through the Size setter, so a negative height is taken as its absolute
					// size there.
					this.Size = (int)((value * 72) / this.dpiY);
				}
				
			}
		}
		
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				if (this.name != value)
				{
					this.name = value;
					this.Dispose();
				}
			}
		}
		
		    
		public int Orientation
		{
			get
			{
				return this.orientation;
			}
			set
			{
				// Unlike the other setters, this does not drop the cached font.
				if (this.orientation != value)
				{
					this.orientation = value;
				}
			}	
		}

		public TFontPitch Pitch
		{
			get
			{
				return TFontPitch.fpDefault;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		// Read/Write. Obtains the font's size (in points), or specifies a new size.
		public int Size
		{
			get
			{
				return this.size;
			}
			set
			{
				// Example: -12 is stored as 12, so a value equal to the current size after Abs
				// keeps the cached font.
				int lSize = Math.Abs(value);
				if (this.size != lSize)
				{
					this.size = lSize;					
					this.Dispose();
				}
			}
		}
		
		public TFontStyles Style
		{
			get
			{
				TFontStyles lStyle = new TFontStyles();
				
				if ((this.style & FontStyle.Bold) == FontStyle.Bold) {
					lStyle |= TFontStyles.fsBold;
				}
				if ((this.style & FontStyle.Italic) == FontStyle.Italic) {
					lStyle |= TFontStyles.fsItalic;					                                      
				}
				if ((this.style & FontStyle.Underline) == FontStyle.Underline) {
					lStyle |= TFontStyles.fsUnderline;										                   
				}				

				if ((this.style & FontStyle.Strikeout) == FontStyle.Strikeout) {
					lStyle |= TFontStyles.fsStrikeOut;										                   
				}				
							
				return lStyle;
			}
			set
			{
				// Both branches start from Regular, so every flag not given is cleared. The cached
				// font is dropped even when the style is unchanged.
				if (value == TFontStyles.fsNone) {
					this.style = FontStyle.Regular;
				} else {			
					this.style = FontStyle.Regular;
					if ((value & TFontStyles.fsBold) == TFontStyles.fsBold) {
						this.style |= FontStyle.Bold;
					}
					if ((value & TFontStyles.fsItalic) == TFontStyles.fsItalic) {
						this.style |= FontStyle.Italic;
					}
					if ((value & TFontStyles.fsStrikeOut) == TFontStyles.fsStrikeOut) {
						this.style |= FontStyle.Strikeout;
					}
					if ((value & TFontStyles.fsUnderline) == TFontStyles.fsUnderline) {
						this.style |= FontStyle.Underline;
					}		
				}
				this.Dispose();
			}
		}

		internal void SetDpi(Graphics g) 
		{
			// A null Graphics keeps the DPI read before.
			if (g == null)
				return;

			this.dpiX = g.DpiX;
			this.dpiY = g.DpiY;
		}

		/// <summary>
		/// The name stays null until it is set.
		/// </summary>
		public TIPFont(Graphics graphics)
		{
			this.SetDpi(graphics);
		}

		public TIPFont(Control control)
		{
			if (control != null)
			{
				// Copies the control's font as the starting font, and takes its name, size, style
				// and charset into the fields, so the next change rebuilds from those.
				this.font = new Font(control.Font, control.Font.Style);
				this.name = control.Font.Name;
				// SizeInPoints is rounded to whole points. Example: 8.25 becomes 8, while the
				// copied font at 650 keeps 8.25 until it is rebuilt.
				this.size = (int)Math.Round(control.Font.SizeInPoints);
				this.style = control.Font.Style;
				this.charSet = control.Font.GdiCharSet;
				// The Graphics is disposed as soon as its DPI has been read.
				using (Graphics lGraphics = control.CreateGraphics()) {
					this.SetDpi(lGraphics);
				}
			}
		}
		
		#region IFont Members

		AppConstants.Gdi.Color IFont.Color
		{
			get { return (AppConstants.Gdi.Color)this.Color; }
			set { this.Color = (TColor)value; }
		}

		AppConstants.Gdi.FontStyles IFont.Style
		{
			get
			{
				return (AppConstants.Gdi.FontStyles)this.Style;
			}
			set
			{
				this.Style = (TFontStyles)value;
			}
		}

		AppConstants.Gdi.FontPitch IFont.Pitch
		{
			get
			{
				return (AppConstants.Gdi.FontPitch)this.Pitch;
			}
			set
			{
				this.Pitch = (TFontPitch)value;
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				if (this.font != null)
				{
					this.font.Dispose();
					this.font = null;
				}
			}
		}

		#endregion

	}
}
