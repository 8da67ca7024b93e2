/*
 * Defines a theme built on the business theme. Apply runs that theme's Apply, then changes the
 * border, shadow and chart gradient. It gives the left and bottom walls two-color gradients taken
 * from WindowsXPPalette, makes the back wall opaque with its own gradient, and applies a palette
 * last. The nested factory derives from the business theme's factory and creates the theme with or
 * without a chart.
 */
namespace TeeThemes
{
 using System;
 using System.Runtime.InteropServices;
 using Borland.Delphi;
 using Borland.Vcl;
 using Chart;
 using TeCanvas;

 [TUnitName("TeeThemes")]
 public class TWindowsXPTheme : TBusinessTheme
 {
  public override void Apply()
  {
      base.Apply();
      TCustomChart chart = this.Chart;
      chart.BorderRound = 0;
      chart.Border.Color = (TColor)0xDF7A29;
      chart.Border.Width = 7;
      chart.Shadow.HorizSize = 10;
      chart.Shadow.VertSize = 10;
      chart.Shadow.Color = (TColor)0;
      // Only the mid color, direction and end color change here; the start color and visibility
      // stay as the business theme left them.
      chart.Gradient.MidColor = (TColor)0x1FFFFFFF;
      chart.Gradient.Direction = TGradientDirection.gdDiagonalDown;
      chart.Gradient.EndColor = (TColor)0xB1B1B1;
      TTeeGradient G = chart.Walls.Left.Gradient;
      G.Visible = true;
      // Palette entries 2 and 1 feed the left wall, and entries 3 and 4 the bottom wall.
      G.StartColor = global::Chart.Units.Chart.WindowsXPPalette[2];
      G.EndColor = global::Chart.Units.Chart.WindowsXPPalette[1];
      G = chart.Walls.Bottom.Gradient;
      G.Visible = true;
      G.StartColor = global::Chart.Units.Chart.WindowsXPPalette[3];
      G.EndColor = global::Chart.Units.Chart.WindowsXPPalette[4];
      chart.Walls.Back.Transparent = false;
      // Reset before EndColor and Visible are set, so the back wall gradient holds what
      // ResetGradient leaves plus these two values.
      ResetGradient(chart.Walls.Back.Gradient);
      chart.Walls.Back.Gradient.EndColor = (TColor)0xA9A792;
      chart.Walls.Back.Gradient.Visible = true;
      chart.Legend.Shadow.Transparency = (TTeeTransparency)50;
      TColorPalettes.ApplyPalette(this.Chart, 9);
  }
  public override string Description()
  {
      string Result=null;
      Result = "Windows XP";
      return Result;
  }

  public TWindowsXPTheme(TCustomChart AChart) : base(AChart)
  {
  }

  public TWindowsXPTheme()
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class WindowsXPThemeFactory : TBusinessTheme.BusinessThemeFactory
  {
      public static readonly new WindowsXPThemeFactory Prototype;

      public WindowsXPThemeFactory()
      {
          FInstanceTypeHandle = typeof( TWindowsXPTheme ).TypeHandle;
          // The parent factory is the business theme's prototype, matching the class this theme
          // inherits from.
          FClassParent = TBusinessTheme.BusinessThemeFactory.Prototype;
      }

      static WindowsXPThemeFactory()
      {
          Prototype = new WindowsXPThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          return new TWindowsXPTheme(AChart);
      }

      /// <summary>
      /// A parameterless overload of CreateInstance that builds a theme without a chart.
      /// </summary>
      public virtual object CreateInstance( )
      {
          return new TWindowsXPTheme();
      }
  }
 }
}
