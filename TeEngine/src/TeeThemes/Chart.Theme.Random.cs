/*
 * Defines a theme that styles a chart with pseudo-random values on each Apply. It picks a palette
 * at random and gives series marks, legend, titles and walls random colors, gradients, frames,
 * fonts, shadows and transparency, and titles a random alignment. ChangeAxis randomizes each
 * axis's line color, grid color and grid visibility. The static helpers RandomShape,
 * RandomGradient and RandomTitle build on RandomColor and RandomBoolean, and each value comes from
 * a fresh Random draw, so results differ between calls.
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
 using TeeProcs;

 [TUnitName("TeeThemes")]
 public class TRandomTheme : TDefaultTheme
 {
  protected internal override void ChangeAxis( TChartAxis Axis )
  {
      base.ChangeAxis(Axis);
      // Each call draws new values, so every axis passed in gets its own colors.
      Axis.Axis.Color = RandomColor(RandomThemeFactory.Prototype);
      Axis.Grid.Visible = RandomBoolean();
      Axis.Grid.Color = RandomColor(RandomThemeFactory.Prototype);
  }
  protected internal bool RandomBoolean()
  {
      bool Result=false;
      // Random(2) yields 0 or 1, so true and false are equally likely.
      Result = Borland.Delphi.Units.System.Random(2) == 1;
      return Result;
  }
  public override void Apply()
  {
      int I;
      base.Apply();
      // Random(Count) returns an index from 0 to Count - 1, so any registered palette can be
      // chosen.
      TColorPalettes.ApplyPalette(this.Chart, Borland.Delphi.Units.System.Random(global::Chart.Units.Chart.ColorPalettes.Count));
      TCustomChart chart = this.Chart;
      chart.Color = RandomColor(RandomThemeFactory.Prototype);
      RandomGradient(this, chart.Gradient);
      var last = chart.SeriesCount() - 1;
      for (I = 0; I <= last; I++)
      {
          TChartSeries H = chart[I];
          H.Pen.Visible = RandomBoolean();
          RandomShape(this, H.Marks);
      }
      RandomShape(this, chart.Legend);
      RandomTitle(this, chart.Title);
      RandomTitle(this, chart.SubTitle);
      RandomTitle(this, chart.Foot);
      RandomTitle(this, chart.SubFoot);
      RandomShape(this, chart.Walls.Back);
      RandomShape(this, chart.Walls.Bottom);
      RandomShape(this, chart.Walls.Left);
      RandomShape(this, chart.Walls.Right);
      // Set after RandomShape has handled the back wall, so this draw replaces the transparency
      // RandomShape chose for it.
      chart.Walls.Back.Transparent = RandomBoolean();
      // Wall size ranges from 0 to 9.
      chart.Walls.Size = Borland.Delphi.Units.System.Random(10);
  }
  public override string Description()
  {
      string Result=null;
      Result = TeeProCo.Units.TeeProCo.TeeMsg_ThemeRandom;
      return Result;
  }
  public static TColor RandomColor(RandomThemeFactory Self)
  {
      TColor Result;
      // Random(255) returns 0 to 254 for each channel, so a full 255 component never occurs; for
      // example draws of 10, 200 and 254 give RGB(10, 200, 254).
      Result = (TColor)Borland.Vcl.Units.Windows.RGB(((byte)(Borland.Delphi.Units.System.Random(255))), ((byte)(Borland.Delphi.Units.System.Random(255))), ((byte)(Borland.Delphi.Units.System.Random(255))));
      return Result;
  }

  public TRandomTheme(TCustomChart AChart) : base(AChart)
  {
  }

  public TRandomTheme()
  {
  }

    private static void RandomGradient( TRandomTheme Self, TCustomTeeGradient Gradient)
    {
      // Balance ranges from 0 to 99.
      Gradient.Balance = Borland.Delphi.Units.System.Random(100);
      Gradient.EndColor = RandomColor(RandomThemeFactory.Prototype);
      Gradient.MidColor = RandomColor(RandomThemeFactory.Prototype);
      // Random(200) - 100 puts each radial offset between -100 and 99.
      Gradient.RadialX = Borland.Delphi.Units.System.Random(200) - 100;
      Gradient.RadialY = Borland.Delphi.Units.System.Random(200) - 100;
      Gradient.StartColor = RandomColor(RandomThemeFactory.Prototype);
      // Colors and offsets are filled in whether or not the gradient ends up visible.
      Gradient.Visible = Self.RandomBoolean();
    }
    private static void RandomShape( TRandomTheme Self, TTeeCustomShape Shape)
    {
        Shape.Frame.Color = RandomColor(RandomThemeFactory.Prototype);
        // Frame width is 0 or 1.
        Shape.Frame.Width = Borland.Delphi.Units.System.Random(2);
        Shape.Color = RandomColor(RandomThemeFactory.Prototype);
        Shape.Transparent = Self.RandomBoolean();
        RandomGradient(Self, Shape.Gradient);
        Shape.Font.Color = RandomColor(RandomThemeFactory.Prototype);
        // Font size ranges from 8 to 17, shadow size from 0 to 4, and transparency from 0 to 99.
        Shape.Font.Size = 8 + Borland.Delphi.Units.System.Random(10);
        Shape.Shadow.Size = Borland.Delphi.Units.System.Random(5);
        Shape.Transparency = (TTeeTransparency)(byte)Borland.Delphi.Units.System.Random(100);
    }
    private static void RandomTitle( TRandomTheme Self, Chart.TChartTitle Title)
    {
        // A title is first randomized as a shape, then given an alignment.
        RandomShape(Self, Title);
        // Random(3) gives 0, 1 or 2, so one of the three cases always applies.
        switch ( Borland.Delphi.Units.System.Random(3) )
        {
          case 0:
            Title.Alignment = TAlignment.taLeftJustify;
            break;
          case 1:
            Title.Alignment = TAlignment.taRightJustify;
            break;
          case 2:
            Title.Alignment = TAlignment.taCenter;
            break;
        }
    }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class RandomThemeFactory : TDefaultTheme.DefaultThemeFactory
  {
      /// <summary>
      /// The single shared factory; besides serving as prototype, it is the argument every
      /// RandomColor call receives.
      /// </summary>
      public static readonly new RandomThemeFactory Prototype;

      public RandomThemeFactory()
      {
          FInstanceTypeHandle = typeof( TRandomTheme ).TypeHandle;
          FClassParent = TDefaultTheme.DefaultThemeFactory.Prototype;
      }

      static RandomThemeFactory()
      {
          Prototype = new RandomThemeFactory();
      }

      public override object CreateInstance( TCustomChart AChart )
      {
          return new TRandomTheme(AChart);
      }

      public virtual object CreateDefaultInstance( )
      {
          return new TRandomTheme();
      }
  }
 }
}
