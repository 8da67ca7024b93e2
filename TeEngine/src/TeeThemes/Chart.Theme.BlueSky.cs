/*
 * Defines a theme that restyles a whole chart in blues. Apply first lets the default theme run,
 * then sets the walls, border, gradients, legend, title, shadow and bevels, and finally the series
 * palette. The ChangeAxis override styles each axis it is handed, with one set of values for
 * horizontal axes and another for the rest. The nested factory keeps one shared prototype linked
 * to the default theme's factory, and builds themes either bound to a chart or without one.
 */
namespace TeeThemes
{
 using System;
 using System.Runtime.InteropServices;
 using Borland.Delphi;
 using Borland.Vcl;
 using Chart;
 using TeCanvas;
 using TeEngine;
 using static TeeThemes.Units.TeeThemes;

 [TUnitName("TeeThemes")]
 public class TBlueSkyTheme : TDefaultTheme
 {
     public TBlueSkyTheme()
     {
     }

     /// <summary>
     /// Binds the theme to the chart whose elements Apply and ChangeAxis then change.
     /// </summary>
     public TBlueSkyTheme(TCustomChart AChart) : base(AChart)
     {
     }

  protected internal override void ChangeAxis( TChartAxis Axis )
  {
      // The base styling runs first, so every value set below overrides it; axis properties not
      // set here keep whatever the base left.
      base.ChangeAxis(Axis);
      // Horizontal axes get visible minor grid lines, 7 minor ticks between majors and a tick
      // length of 5. Other axes get a colored axis line instead, and their ticks and minor grid
      // are left untouched.
      if ( Axis.Horizontal )
      {
            Axis.Axis.Width = 1;
            Axis.Grid.Color = (TColor)0xFFB9B9;
            Axis.Grid.SmallDots = true;
            Axis.LabelsFont.Color = (TColor)0x800000;
            Axis.LabelsFont.Name = ThemeFontName( "Tahoma" );
            // Shifting 1 by the ordinal of fsBold builds a style set holding bold alone, so any
            // other style the base set on the labels is cleared.
            Axis.LabelsFont.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
            Axis.MinorGrid.Color = (TColor)0xE5E5E5;
            Axis.MinorGrid.Visible = true;
            Axis.MinorTickCount = 7;
            Axis.TickLength = 5;
      }
      else
      {
            Axis.Axis.Color = (TColor)0x800000;
            Axis.Axis.Width = 1;
            Axis.Grid.Color = (TColor)0xFF0000;
            Axis.Grid.SmallDots = true;
            Axis.LabelsFont.Color = (TColor)0x800000;
            Axis.LabelsFont.Name = ThemeFontName( "Tahoma" );
            Axis.LabelsFont.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
      }
  }
  public override void Apply()
  {
      // Runs the default theme's Apply first; the assignments below then replace its values for
      // each element they touch.
      base.Apply();
      TCustomChart chart = this.Chart;
      chart.BackWall.Color = (TColor)0xCFECFC;
      chart.BackWall.Pen.Visible = false;
      chart.BackWall.Size = 5;
      chart.BackWall.Transparent = false;
      chart.Border.Color = (TColor)0x8FCC02;
      chart.Border.Width = 7;
      chart.Border.Visible = true;
      chart.BottomWall.Color = (TColor)0xFC8C03;
      chart.BottomWall.Pen.Visible = false;
      chart.BottomWall.Size = 5;
      // ResetGradient is called before each of the three gradients here is configured, so the
      // values assigned right after it are layered on top of whatever that call leaves.
      ResetGradient(chart.Gradient);
      chart.Gradient.Direction = TGradientDirection.gdFromCenter;
      chart.Gradient.EndColor = (TColor)0xFFFFFF;
      chart.Gradient.MidColor = (TColor)0xFFFF80;
      chart.Gradient.StartColor = (TColor)0xA50320;
      chart.Gradient.Visible = true;
      chart.LeftWall.Color = (TColor)0xFF8080;
      chart.LeftWall.Pen.Visible = false;
      chart.LeftWall.Size = 5;
      chart.Legend.DividingLines.Color = (TColor)0xC0C0C0;
      chart.Legend.DividingLines.Visible = true;
      chart.Legend.Font.Color = (TColor)0x640000;
      chart.Legend.Frame.Visible = false;
      ResetGradient(chart.Legend.Gradient);
      chart.Legend.Gradient.Direction = TGradientDirection.gdTopBottom;
      chart.Legend.Gradient.EndColor = (TColor)0xCEDBFF;
      chart.Legend.Gradient.MidColor = (TColor)0xE0E6E9;
      chart.Legend.Gradient.StartColor = (TColor)0xFFF3EA;
      chart.Legend.Gradient.Visible = true;
      chart.Legend.Shadow.HorizSize = 4;
      chart.Legend.Shadow.Transparency = (TTeeTransparency)50;
      chart.Legend.Shadow.VertSize = 5;
      chart.Legend.Symbol.Squared = true;
      chart.RightWall.Size = 5;
      chart.Title.Color = (TColor)0;
      chart.Title.Font.Color = (TColor)0x800000;
      // A negative height in the Windows font model means the character height without internal
      // leading, here 16.
      chart.Title.Font.Height = -16;
      chart.Title.Frame.Color = (TColor)0x99DDFB;
      chart.Title.Frame.Width = 2;
      ResetGradient(chart.Title.Gradient);
      // G only shortens access to the title gradient; its settings land on the title itself.
      TTeeGradient G = chart.Title.Gradient;
      G.Balance = 40;
      G.Direction = TGradientDirection.gdRightLeft;
      G.EndColor = (TColor)0;
      G.MidColor = (TColor)0x800040;
      G.StartColor = (TColor)0x808080;
      G.Visible = true;
      chart.Title.Shadow.HorizSize = 4;
      chart.Title.Shadow.Transparency = (TTeeTransparency)70;
      chart.Title.Shadow.VertSize = 4;
      chart.Frame.Visible = false;
      chart.Shadow.Color = (TColor)0;
      chart.Shadow.HorizSize = 7;
      chart.Shadow.VertSize = 7;
      chart.BevelInner = TBevelCut.bvLowered;
      chart.BevelOuter = TBevelCut.bvNone;
      chart.BevelWidth = (TBevelWidth)2;
      // Recolors the series from palette number 3 once every chart element above has been styled.
      TColorPalettes.ApplyPalette(this.Chart, 3);
  }
  public override string Description()
  {
      string Result=null;
      // Returns a fixed literal as the theme's display name.
      Result = "Blues";
      return Result;
  }

  [CLSCompliant(false)]
  [ComVisible(false)]
  public class BlueSkyThemeFactory : TDefaultTheme.DefaultThemeFactory
  {
      /// <summary>
      /// Hides the inherited Prototype with the one shared factory for this theme, which the static
      /// constructor creates.
      /// </summary>
      public static readonly new BlueSkyThemeFactory Prototype;

      public BlueSkyThemeFactory()
      {
          // Records which theme type this factory produces and links it to the default theme's
          // factory as its parent.
          FInstanceTypeHandle = typeof( TBlueSkyTheme ).TypeHandle;
          FClassParent = TDefaultTheme.DefaultThemeFactory.Prototype;
      }

      static BlueSkyThemeFactory()
      {
          // Creates the single prototype when the class is first used.
          Prototype = new BlueSkyThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          // Returns a theme bound to AChart, typed as object for the caller.
          return new TBlueSkyTheme(AChart);
      }

      public virtual object CreateDefaultInstance( )
      {
          // Builds a theme with no chart attached, through the parameterless constructor.
          return new TBlueSkyTheme();
      }
  }
 }
}
