/*
 * Defines a theme with a flat look. Apply lets the default theme run, removes the bevels and chart
 * gradient, draws a thin border and gives the legend a shadow and an opaque background. It paints
 * all four walls through ChangeWall, restyles each series through ChangeSeries and then its marks,
 * sets a bold title font and applies a palette last. ChangeAxis gives every axis solid grey grid
 * lines (hidden on horizontal axes), inner ticks and minor ticks, with Lucida Console labels. The
 * nested factory creates the theme with or without a chart.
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
 public class TWebTheme : TDefaultTheme
 {
  protected internal override void ChangeAxis( TChartAxis Axis )
  {
      base.ChangeAxis(Axis);
      // The grid settings apply to every axis; horizontal axes then hide their grid, so only the
      // other axes draw grid lines.
      Axis.Grid.Color = (TColor)0xC4C4C4;
      Axis.Grid.Style = TPenStyle.psSolid;
      if ( Axis.Horizontal )
          Axis.Grid.Hide();
      Axis.MinorTickCount = 3;
      // Outer major ticks get length 0 while inner ticks are shown with length 6; minor ticks use
      // length -3, with 3 between each pair of major ticks.
      Axis.MinorTickLength = -3;
      Axis.TickLength = 0;
      Axis.TickInnerLength = 6;
      Axis.TicksInner.Visible = true;
      Axis.TicksInner.Color = (TColor)0x000000;
      Axis.LabelsFont.Name = ThemeFontName( "Lucida Console" );
      Axis.MinorTicks.Visible = true;
      Axis.MinorTicks.Color = (TColor)0x000000;
  }
  public override void Apply()
  {
      base.Apply();
      this.Chart.BevelInner = TBevelCut.bvNone;
      this.Chart.BevelOuter = TBevelCut.bvNone;
      this.Chart.Border.Visible = true;
      this.Chart.BorderRound = 0;
      this.Chart.Border.Width = 1;
      this.Chart.Border.Color = (TColor)0;
      this.Chart.Gradient.Visible = false;
      this.Chart.Color = (TColor)0xC4C4C4;
      int I;
      Chart.TChartLegend legend = this.Chart.Legend;
      legend.Shadow.VertSize = 3;
      legend.Shadow.HorizSize = 3;
      legend.Shadow.Color = (TColor)0x808080;
      legend.Font.Name = ThemeFontName( "Lucida Console" );
      legend.Font.Size = 9;
      legend.Symbol.DefaultPen = true;
      legend.Transparent = false;
      legend.Pen.Visible = true;
      legend.Gradient.Visible = false;
      // Each wall goes through ChangeWall with white; the back wall is then made opaque.
      ChangeWall(this.Chart.Walls.Left, (TColor)0xFFFFFF);
      ChangeWall(this.Chart.Walls.Right, (TColor)0xFFFFFF);
      ChangeWall(this.Chart.Walls.Back, (TColor)0xFFFFFF);
      ChangeWall(this.Chart.Walls.Bottom, (TColor)0xFFFFFF);
      this.Chart.Walls.Back.Transparent = false;
      // The bound is re-evaluated on each pass; with no series the body never runs.
      for (I=0; I<=this.Chart.SeriesCount()-1; I++)
      {
          // The marks settings follow ChangeSeries, so they take effect after whatever that call
          // applies.
          ChangeSeries(this.Chart[I]);
          this.Chart[I].Marks.Font.Name = ThemeFontName( "Lucida Console" );
          this.Chart[I].Marks.Gradient.Visible = true;
          this.Chart[I].Marks.Gradient.StartColor = (TColor)0xC0C0C0;
      }
      TTeeFont titleFont = this.Chart.Title.Font;
      titleFont.Name = ThemeFontName( "Lucida Console" );
      titleFont.Size = 10;
      titleFont.Color = (TColor)0x000000;
      // Bold alone, which clears any other font style.
      titleFont.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
      // The palette is applied at the end, after ChangeSeries has run for every series.
      TColorPalettes.ApplyPalette(this.Chart, 6);
  }
  public override string Description()
  {
      string Result=null;
      Result = "Web";
      return Result;
  }

  public TWebTheme(TCustomChart AChart) : base(AChart)
  {
  }

  public TWebTheme()
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class WebThemeFactory : TDefaultTheme.DefaultThemeFactory
  {
      public static readonly new WebThemeFactory Prototype;

      public WebThemeFactory()
      {
          FInstanceTypeHandle = typeof( TWebTheme ).TypeHandle;
          FClassParent = TDefaultTheme.DefaultThemeFactory.Prototype;
      }

      static WebThemeFactory()
      {
          Prototype = new WebThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          return new TWebTheme(AChart);
      }

      public virtual object CreateDefaultInstance( )
      {
          return new TWebTheme();
      }
  }
 }
}
