/*
 * Converts between VCL TColor values and System.Drawing colours, and builds solid GDI+ brushes
 * from either kind. A TColor whose high byte is 0xFF is a system colour: its low 24 bits are an
 * index mapped to a SystemColors entry. Any other value is read as red, green and blue in its low
 * three bytes. Going back, ColorTranslator.ToWin32 packs only red, green and blue, so alpha is
 * lost and a system colour comes back as its current RGB value rather than its index.
 */
using System.Drawing;
using Borland.Vcl;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
	public static class ColorConversion
	{
		/// <summary>
		/// Indices named after the Win32 system colour constants. Aliases share one value, so a
		/// single case label covers every alias, and 25 has no member.
		/// </summary>
		private enum SystemColours
		{
			COLOR_SCROLLBAR         = 0,
			COLOR_BACKGROUND        = 1, COLOR_DESKTOP          = 1,
			COLOR_ACTIVECAPTION     = 2,
			COLOR_INACTIVECAPTION   = 3,
			COLOR_MENU              = 4,
			COLOR_WINDOW            = 5,
			COLOR_WINDOWFRAME       = 6,
			COLOR_MENUTEXT          = 7,
			COLOR_WINDOWTEXT        = 8,
			COLOR_CAPTIONTEXT       = 9,
			COLOR_ACTIVEBORDER      = 10,
			COLOR_INACTIVEBORDER    = 11,
			COLOR_APPWORKSPACE      = 12,
			COLOR_HIGHLIGHT         = 13,
			COLOR_HIGHLIGHTTEXT     = 14,
			COLOR_BTNFACE           = 15, 			COLOR_3DFACE            = 15,
			COLOR_BTNSHADOW         = 16, 			COLOR_3DSHADOW          = 16,
			COLOR_GRAYTEXT          = 17,
			COLOR_BTNTEXT           = 18,
			COLOR_INACTIVECAPTIONTEXT = 19,
			COLOR_BTNHIGHLIGHT      = 20, COLOR_BTNHILIGHT       = 20, COLOR_3DHILIGHT        = 20, 			COLOR_3DHIGHLIGHT       = 20,
			COLOR_3DDKSHADOW        = 21,
			COLOR_3DLIGHT           = 22,
			COLOR_INFOTEXT          = 23,
			COLOR_INFOBK            = 24,
			COLOR_HOTLIGHT          = 26,
			COLOR_GRADIENTACTIVECAPTION = 27,
			COLOR_GRADIENTINACTIVECAPTION = 28,
			COLOR_MENUHILIGHT       = 29,
			COLOR_MENUBAR           = 30,
			COLOR_ENDCOLORS         = 30
		};
		
		/// <summary>
		/// Example: 0xFF00000F has a high byte of 0xFF, so it is masked down to 15 (COLOR_BTNFACE)
		/// and gives SystemColors.ButtonFace.
		/// </summary>
		public static Color TColorToDotNetColor(int aTColor)
		{
			// Check for standard colour
			if ((aTColor & 0xFF000000) == 0xFF000000)	// It's a system colour
			{
				aTColor &= 0x00ffffff;		// Chop off the system colour value
				switch ((SystemColours)aTColor)
				{
					case SystemColours.COLOR_ACTIVEBORDER : return SystemColors.ActiveBorder;
					case SystemColours.COLOR_ACTIVECAPTION : return SystemColors.ActiveCaptionText;
					case SystemColours.COLOR_APPWORKSPACE : return SystemColors.AppWorkspace;
					case SystemColours.COLOR_BACKGROUND : return SystemColors.ButtonShadow;
					case SystemColours.COLOR_BTNFACE : return SystemColors.ButtonFace;		
					case SystemColours.COLOR_BTNHIGHLIGHT : return SystemColors.ButtonHighlight;	
					case SystemColours.COLOR_BTNSHADOW : return SystemColors.ButtonShadow;			
					case SystemColours.COLOR_BTNTEXT : return SystemColors.WindowText;		
					case SystemColours.COLOR_CAPTIONTEXT : return SystemColors.ActiveCaptionText;	
					case SystemColours.COLOR_GRADIENTACTIVECAPTION : return SystemColors.ActiveCaption;
					case SystemColours.COLOR_GRADIENTINACTIVECAPTION : return SystemColors.InactiveCaption;
					case SystemColours.COLOR_GRAYTEXT : return SystemColors.GrayText;		
					case SystemColours.COLOR_HIGHLIGHT : return SystemColors.Highlight;		
					case SystemColours.COLOR_HIGHLIGHTTEXT : return SystemColors.HighlightText;	
					case SystemColours.COLOR_HOTLIGHT : return SystemColors.HotTrack;		
					case SystemColours.COLOR_INACTIVEBORDER : return SystemColors.InactiveBorder;	
					case SystemColours.COLOR_INACTIVECAPTION : return SystemColors.InactiveCaption;	
					case SystemColours.COLOR_INACTIVECAPTIONTEXT : return SystemColors.InactiveCaptionText;
					case SystemColours.COLOR_INFOBK : return SystemColors.Info;			
					case SystemColours.COLOR_INFOTEXT : return SystemColors.InfoText;		
					case SystemColours.COLOR_MENU : return SystemColors.Menu;			
					case SystemColours.COLOR_MENUBAR : return SystemColors.MenuBar;		
					case SystemColours.COLOR_MENUHILIGHT : return SystemColors.MenuHighlight;		
					case SystemColours.COLOR_MENUTEXT : return SystemColors.MenuText;		
					case SystemColours.COLOR_SCROLLBAR : return SystemColors.ScrollBar;		
					case SystemColours.COLOR_3DDKSHADOW : return SystemColors.ButtonShadow;		
					case SystemColours.COLOR_3DLIGHT : return SystemColors.ControlLight;			
					case SystemColours.COLOR_WINDOW : return SystemColors.Window;			
					case SystemColours.COLOR_WINDOWFRAME : return SystemColors.WindowFrame;		
					case SystemColours.COLOR_WINDOWTEXT : return SystemColors.WindowText;			
					// Index 25, and any index above 30, ends here as opaque black. COLOR_ENDCOLORS
					// shares 30 with COLOR_MENUBAR and gets MenuBar.
					default : return Color.Black;
				}
			}
			else
			{
				// The high byte is not used here, so only a high byte of exactly 0xFF selects a
				// system colour. Example: 0x00FF8000 gives red 0x00, green 0x80 and blue 0xFF,
				// always fully opaque.
				int red, green, blue;
				red = aTColor & 0x0000ff;
				green = (aTColor & 0x00ff00) >> 8;
				blue = (aTColor & 0xff0000) >> 16;
				return Color.FromArgb(red, green, blue);
			}
		}
		
		public static Color TColorToDotNetColor(TColor aTColor)
		{
			int value = (int) aTColor;
			return TColorToDotNetColor(value);
		}
		
		public static TColor DotNetColorToTColor(Color aColor)
		{
			// ToWin32 gives 0x00BBGGRR, which is the same byte order the other branch of
			// TColorToDotNetColor reads back.
			return (TColor)ColorTranslator.ToWin32(aColor);
		}
		
		// Helper methods to provide a DotNet brush from a TColor
		public static Brush BrushFromColor(int aTColor)
		{
			// Each call makes a new brush that the caller owns and must dispose.
			Brush lBrush = new SolidBrush(TColorToDotNetColor(aTColor));
			return lBrush;
		}
		
		// Helper methods to provide a DotNet brush from a DotNet colour
		public static Brush BrushFromColor(Color aTColor)
		{
			Brush lBrush = new SolidBrush(aTColor);			
			return lBrush;
		}

		// Helper methods to provide a DotNet brush from a TColor
		public static Brush BrushFromColor(TColor aTColor)
		{
			Brush lBrush = new SolidBrush(TColorToDotNetColor(aTColor));
			return lBrush;
		}

		
	}
}
