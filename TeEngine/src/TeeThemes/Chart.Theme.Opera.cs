/*
 * Defines a theme that sets Verdana, through ThemeFontName, on the chart titles, the legend, every
 * axis and every series' marks, after letting the default theme run and applying a palette. It
 * also colors axis lines, grids and inner ticks. It gives the chart a light top-to-bottom
 * gradient, which the back wall also receives. The nested factory builds the theme with or without
 * a chart.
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
 public class TOperaTheme : TDefaultTheme
 {
  public override void Apply()
  {
      int I;
      base.Apply();
      // Palette number 13 is applied right after the base theme, before any fonts or colors are
      // set.
      TColorPalettes.ApplyPalette(this.Chart, 13);
      this.Chart.Title.Font.Name = ThemeFontName( "Verdana" );
      this.Chart.SubTitle.Font.Name = ThemeFontName( "Verdana" );
      this.Chart.Foot.Font.Name = ThemeFontName( "Verdana" );
      this.Chart.SubFoot.Font.Name = ThemeFontName( "Verdana" );
      this.Chart.Legend.Font.Name = ThemeFontName( "Verdana" );
      var last = this.Chart.Axes.Count - 1;
      // Visits every axis by index from 0 to Count - 1; an empty collection skips the loop.
      for (I = 0; I <= last; I++)
      {
          TChartAxis A = this.Chart.Axes[I];
          A.LabelsFont.Name = ThemeFontName( "Verdana" );
          A.Axis.Color = (TColor)Borland.Vcl.Units.Windows.RGB(64, 64, 64);
          A.Title.Font.Name = ThemeFontName( "Verdana" );
          A.Grid.Color = (TColor)Borland.Vcl.Units.Windows.RGB(169, 169, 169);
          // Inner ticks copy the grid color, so this line must stay after the grid color is set.
          A.TicksInner.Color = A.Grid.Color;
      }
      TTeeGradient G = this.Chart.Gradient;
      G.Visible = true;
      G.Direction = TGradientDirection.gdTopBottom;
      G.StartColor = (TColor)Borland.Vcl.Units.Windows.RGB(234, 234, 234);
      // The mid color equals the start color, so the blend runs from light grey to white with no
      // distinct middle.
      G.MidColor = G.StartColor;
      G.EndColor = (TColor)0xFFFFFF;
      this.Chart.Walls.Left.Color = (TColor)Borland.Vcl.Units.Windows.RGB(255, 255, 224);
      this.Chart.Walls.Right.Color = (TColor)Borland.Vcl.Units.Windows.RGB(255, 255, 224);
      this.Chart.Walls.Back.Transparent = false;
      // The back wall takes the chart gradient configured just above, so this line must follow
      // that setup; the next line then changes MidColor through the wall's Gradient.
      this.Chart.Walls.Back.Gradient = this.Chart.Gradient;
      this.Chart.Walls.Back.Gradient.MidColor = (TColor)0x1FFFFFFF;
      var last1 = this.Chart.SeriesCount() - 1;
      // Sets the marks font series by series; with no series the loop does nothing.
      for (I = 0; I <= last1; I++)
      this.Chart[I].Marks.Font.Name = ThemeFontName( "Verdana" );
  }
  public override string Description()
  {
      string Result=null;
      Result = "Opera";
      return Result;
  }

  public TOperaTheme(TCustomChart AChart) : base(AChart)
  {
  }

  public TOperaTheme()
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class OperaThemeFactory : TDefaultTheme.DefaultThemeFactory
  {
      public static readonly new OperaThemeFactory Prototype;

      public OperaThemeFactory()
      {
          FInstanceTypeHandle = typeof( TOperaTheme ).TypeHandle;
          FClassParent = TDefaultTheme.DefaultThemeFactory.Prototype;
      }

      static OperaThemeFactory()
      {
          Prototype = new OperaThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          return new TOperaTheme(AChart);
      }

      public virtual object CreateDefaultInstance( )
      {
          return new TOperaTheme();
      }
  }
 }
}
