/*
 * Defines a theme with a plain, flat look. Apply lets the default theme run and applies a palette.
 * It then styles every series' pen and marks, the legend, the title and the walls, plus the axes
 * of the first series, and shades the vertical axis with alternating bands from a grid band tool.
 * The tool is created on first use through the Bands property and cached in FBands, so later calls
 * to Apply reuse it instead of adding another. The nested factory produces this theme with or
 * without a chart.
 */
namespace TeeThemes
{
 using System;
 using System.ComponentModel;
 using System.Runtime.InteropServices;
 using Borland.Delphi;
 using Borland.Vcl;
 using Chart;
 using TeCanvas;
 using TeEngine;

 [TUnitName("TeeThemes")]
 public class TFactsTheme : TDefaultTheme
 {
  /// <summary>
  /// Cached band tool; null until Bands is first read.
  /// </summary>
  private TeeTools.TGridBandTool FBands;
  internal TeeTools.TGridBandTool GetBands( )
  {
      TeeTools.TGridBandTool Result=null;
      // Creates the tool only once, owned by the chart's owner component rather than by the theme.
      if ( FBands == null )
      {
        FBands = new TeeTools.TGridBandTool(TComponentHelper.get_Owner(this.Chart));
        string tmpClassName = TCustomChartElement.ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(FBands) as TeeTools.TGridBandTool.GridBandToolInfo);
        // The first character of the tool's class name is dropped before a unique name is
        // requested within the owner; an empty or null class name gives an empty base.
        FBands.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName(TComponentHelper.get_Owner(this.Chart), string.IsNullOrEmpty(tmpClassName) ? "" : tmpClassName.Substring(1));
      }
      Result = FBands;
      return Result;
  }
  public override void Apply()
  {
      base.Apply();
      // Palette number 9 is applied first; the loop below changes pens and marks but not series
      // colors.
      TColorPalettes.ApplyPalette(this.Chart, 9);
      TCustomChart chart = this.Chart;
      chart.Color = (TColor)16777215;
      chart.Gradient.Visible = false;
      TChartSeries s = null;
      TeEngine.TSeriesMarks Marks = null;
      Chart.TChartTitle T = null;
      int I;
      TChartAxis Axis = null;
      // With no series, last is -1 and the loop body never runs.
      var last = chart.SeriesCount() - 1;
      for (I = 0; I <= last; I++)
      {
        // The series' mandatory-pen flags are read directly.
        s = chart[I];
        TChartPen Pen0 = s.Pen;
        // The pen stays visible when the series always needs one, or when the chart is 2D and the
        // series needs one in 2D; otherwise it is hidden.
        Pen0.Visible = s.IMandatoryPen || ( !chart.View3D && s.IMandatoryPen2D );
        Marks = s.Marks;
        Marks.Frame.Color = ThemeColors.Color1;
        Marks.Shadow.HorizSize = 2;
        Marks.Shadow.VertSize = 2;
        Marks.Shadow.Color = ThemeColors.Color2;
      }
      Chart.TChartLegend Legend = chart.Legend;
      Legend.Pen.Color = ThemeColors.Color1;
      Legend.Pen.Visible = false;
      Legend.Color = (TColor)(-16777192);
      Legend.Shadow.Color = ThemeColors.Color2;
      T = chart.Title;
      T.Frame.Color = ThemeColors.Color1;
      T.Frame.Width = 1;
      T.Color = (TColor)(-16777192);
      T.Transparent = false;
      T.Gradient.Visible = false;
      // The title text aligns left on an opaque background, with no shadow because both shadow
      // sizes are zero.
      T.Alignment = TAlignment.taLeftJustify;
      T.Font.Color = (TColor)0;
      T.Font.Size = 10;
      T.Shadow.HorizSize = 0;
      T.Shadow.VertSize = 0;
      Chart.TChartLeftWall wall = chart.Walls.Left;
      wall.Visible = true;
      wall.Size = 4;
      wall.Pen.Visible = false;
      Chart.TChartBottomWall B = chart.Walls.Bottom;
      B.Visible = true;
      B.Size = 4;
      B.Pen.Visible = false;
      Chart.TChartBackWall W = chart.Walls.Back;
      W.Visible = true;
      W.Pen.Visible = false;
      Axis = chart.Axes.Left;
      Axis.Axis.Color = ThemeColors.Color3;
      Axis.Grid.Visible = false;
      // Reading Bands here creates the tool on the first Apply.
      TeeTools.TGridBandTool bands = Bands;
      // The bands follow the first series' vertical axis, falling back to the left axis when the
      // chart has no series.
      if ( chart.SeriesCount() == 0 )
         bands.Axis = chart.Axes.Left;
      else
         bands.Axis = chart[0].GetVertAxis;
      bands.Band1.Color = (TColor)Borland.Vcl.Units.Windows.RGB(233, 233, 233);
      bands.Band2.Color = (TColor)0xFFFFFF;
      // The same fallback picks the horizontal axis: the first series' horizontal axis, or the
      // bottom axis when there are no series. Its grid is then hidden and its axis line colored.
      if ( chart.SeriesCount() == 0 )
      Axis = chart.Axes.Bottom;
      else
      Axis = chart[0].GetHorizAxis;
      Axis.Axis.Color = ThemeColors.Color3;
      Axis.Grid.Color = ThemeColors.Color2;
      Axis.Grid.Visible = false;
  }
  public override string Description()
  {
      string Result=null;
      // The name comes from a shared message constant rather than a literal.
      Result = TeeProCo.Units.TeeProCo.TeeMsg_ThemeFacts;
      return Result;
  }

  [Browsable(false)]
  public TeeTools.TGridBandTool Bands
  {
      get
      {
          return GetBands();
      }
  }

  public TFactsTheme(TCustomChart AChart) : base(AChart)
  {
  }

  public TFactsTheme()
  {
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class FactsThemeFactory : TDefaultTheme.DefaultThemeFactory
  {
      public static readonly new FactsThemeFactory Prototype;

      public FactsThemeFactory()
      {
          FInstanceTypeHandle = typeof( TFactsTheme ).TypeHandle;
          FClassParent = TDefaultTheme.DefaultThemeFactory.Prototype;
      }

      static FactsThemeFactory()
      {
          Prototype = new FactsThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          return new TFactsTheme(AChart);
      }

      public virtual object CreateDefaultInstance( )
      {
          return new TFactsTheme();
      }
  }
 }
}
