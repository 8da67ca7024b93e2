/*
 * Describes a pen by colour, alpha, style, width and an optional fill brush, and implements IPen.
 * DotNetPen builds a GDI+ Pen only when read, with dash lengths scaled to the width, and caches
 * it. Changes to style, colour, alpha or brush drop the cached pen through Dispose. Width is
 * applied to a pen that is already cached, and Mode is only stored and copied. CopyTo, CopyFrom
 * and the explicit casts move values to and from a VCL TPen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using AppConstants;
using Borland.Vcl;
using FENVITEC.IP.Services.Interfaces.Drawing;
using Gdi = AppConstants.Gdi;

namespace FENVITEC.IP.Kernel.GDITCanvas
{

	public class TIPPen : IPen , IDisposable
	{
		private Color color = System.Drawing.Color.Black;
		private TPenStyle penStyle = TPenStyle.psSolid;
		private TPenMode penMode = TPenMode.pmCopy;
		private float width = 1;
		private Pen pen;
		private TIPBrush ipBrush;

		public Pen DotNetPen
		{
			get
			{
				if (pen == null)
				{
					float dashLen = 8;
					float dotLen = 3;
					float scale;

					// GDI+ multiplies dash pattern entries by the pen width. Up to width 3,
					// dividing by the width keeps dashes 8 and gaps 3 units long; width 2 gives
					// entries 4 and 1.5. Above width 3 the divisor grows more slowly: width 8
					// gives (8-3)*0.4+3 = 5, so entries 1.6 and 0.6, or 12.8 and 4.8 units.
					if (this.width <= 3) {
						dashLen = dashLen / (this.width);
						dotLen = dotLen / (this.width);
					} else {
						scale = (this.width - 3) * (float)0.4 + 3;
						dashLen = dashLen / scale;
						dotLen = dotLen / scale; 
					}

					pen = new Pen(color, width);

					switch(this.penStyle) {
						case TPenStyle.psDash:
							pen.DashStyle = DashStyle.Custom;
							pen.DashPattern = new float[] { dashLen, dotLen };
							break;

						case TPenStyle.psDashDot :
							pen.DashStyle = DashStyle.Custom;
							pen.DashPattern = new float[] { dashLen, dotLen, dotLen, dotLen};
							break;

						case TPenStyle.psDashDotDot :
							pen.DashStyle = DashStyle.Custom;
							pen.DashPattern = new float[] { dashLen, dotLen, dotLen, dotLen, dotLen, dotLen};
							break;

						case TPenStyle.psDot :
							pen.DashStyle = DashStyle.Custom;
							pen.DashPattern = new float[] { dotLen, dotLen };
							break;

						case TPenStyle.psClear:
						case TPenStyle.psSolid:
						case TPenStyle.psInsideFrame:
						case TPenStyle.psAlternate:
						default:
							pen.DashStyle = DashStyle.Solid;
							break;
						case TPenStyle.psUserStyle:
							pen.DashStyle = DashStyle.Custom;
							break;
					}
					pen.LineJoin = LineJoin.Bevel;
					
					if (this.IPBrush != null )
					{
						// When a brush is set, its fill is used for the line in place of the pen
						// colour.
						pen.Brush = this.IPBrush.DotNetBrush;
					}
				}
				return pen;
			}
		}
		
		#region Helper methods
		/// <summary>
		/// Copies values from this pen to the vcl pen
		/// </summary>
		public void CopyTo(TPen pen)
		{
			pen.Mode = this.Mode;
			pen.Color = this.Color;
			pen.Style = this.Style; 	
			pen.Width = this.Width;
		}
		
		/// <summary>
		/// Copies values from the vcl pen to this pen
		/// </summary>
		public void CopyFrom(TPen pen)
		{
			this.Mode = pen.Mode;
			this.Color = pen.Color;
			this.Style = pen.Style;
			this.Width = pen.Width;
			
			// Mode and Width do not drop a cached pen, so this makes sure the next DotNetPen read
			// uses every copied value.
			this.Dispose();
		}
		
		#endregion
		
		public static explicit operator TPen(TIPPen value)
		{
			TPen lPen = new TPen();
			value.CopyTo(lPen);
			return lPen;
		}
		
		public static explicit operator TIPPen(TPen value)
		{
			TIPPen lPen = new TIPPen();
			lPen.CopyFrom(value);
			return lPen;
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
				// The converted colour is always opaque, so setting it resets Alpha to 255. The
				// cached pen is dropped only if one was built.
				this.color = ColorConversion.TColorToDotNetColor(value);
				if ( this.pen != null )
				{
					this.pen.Color = this.color;
					this.Dispose();
				}
			}
		}
		
		public TPenStyle Style
		{
			get
			{
				return penStyle;
			}
			set
			{
				if (this.penStyle != value)
				{
					this.penStyle = value;
					this.Dispose();
				}
			}
		}
		
		public TPenMode Mode
		{
			get
			{
				return this.penMode;
			}
			set
			{
				this.penMode = value;
			}
		}
		
		public int Width
		{
			get
			{
				// The stored width is a float and is truncated here.
				return (int)this.width;
			}
			set
			{
				if (this.pen != null)
					this.pen.Width = value;
				
				this.width = value;
			}
		}
		
		/// <summary>
		/// Set or Gets the Alpha value for this pen
		/// </summary>
		public int Alpha
		{
			get
			{
				return this.color.A;
			}
			set
			{
				// Drops the cached pen so the next DotNetPen read uses the new alpha.
				this.color = System.Drawing.Color.FromArgb(value, this.color);
				this.Dispose();
			}
		}
		
		public TIPBrush IPBrush
		{
			get
			{
				return ipBrush;
			}
			set
			{
				// The pen does not own this brush, and Dispose leaves it alone.
				if (this.ipBrush != value)
				{
					this.ipBrush = value;
					this.Dispose();
				}
			}
		}
		#endregion

		#region IPen Members

		Gdi.PenStyle IPen.Style 
		{
			get {
				// The style is passed through a byte in both directions, so the two enums are
				// matched by number.
				return (Gdi.PenStyle)(byte)this.Style;
			}
			set {
				this.Style = (TPenStyle)(byte)value;
			}
		}

		Gdi.Color IPen.Color
		{
			get { return (Gdi.Color)this.Color; }
			set { this.Color = (TColor)value; }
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
				if (this.pen != null)
				{
					this.pen.Dispose();
					this.pen = null;
				}
			}
		}

		#endregion
	}
}
