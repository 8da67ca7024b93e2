/*
 * Keeps the global list of chart themes and applies a theme to a chart. The static constructor of
 * TeeThemes clears ChartThemes, initializes the dependent units and passes Finalization to
 * __na72c6c8fc57917a5275fac75. It then calls RegisterDefaultThemes, which creates the list and
 * fills it with ten theme prototypes. RegisterChartThemes appends further prototypes to that
 * shared list, and Finalization frees it. ApplyChartTheme creates a theme instance for one chart,
 * applies it, frees it and can then set the chart's palette index.
 */
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi;
namespace TeeThemes
{
    using Units;
    using TeeComma;
    

    using Borland.Vcl.Units;
    using Borland.Delphi.Units;
    using Classes;
    using Controls;
    namespace Units{
public sealed class TeeThemes
{
  /// <summary>
  /// Shared by every caller. It is null until RegisterDefaultThemes creates it, and
  /// RegisterChartThemes needs it to be non-null before adding anything.
  /// </summary>
  static public TThemesList ChartThemes = null;
  static TeeThemes() {ChartThemes = null;
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeThemes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
  Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
  RegisterDefaultThemes();
  }

  /// <summary>
  /// Returns AFontName unchanged, so a caller gets back exactly the name it passed in.
  /// </summary>
  static internal string ThemeFontName([System.Runtime.InteropServices.In]string AFontName)
  {
    string result = AFontName;
    return result;
  }

  static public void ApplyChartTheme(Chart.TChartTheme.ChartThemeClass Theme, Chart.TCustomChart Chart)
  {
    // Passing -1 tells the three-argument overload to leave the chart's palette index as it is.
    ApplyChartTheme(Theme, Chart, -1);
  }

  static public void ApplyChartTheme(Chart.TChartTheme.ChartThemeClass Theme, Chart.TCustomChart Chart, int PaletteIndex)
  {
    // The theme instance is created for this particular chart and lives only for this call: it is
    // freed in the finally block even if Apply throws.
    Chart.TChartTheme ATheme = Theme.CreateInstance(Chart) as Chart.TChartTheme;
    try
    {
      ATheme.Apply();
    }
    finally
    {
      ATheme.Free();
    }
    // Reached only if Apply returned normally, because an exception leaves the method after the
    // finally block. For example, a PaletteIndex of 3 sets ColorPaletteIndex to 3, while -1 skips
    // this step.
    if (PaletteIndex!=-1)
    {
      Chart.ColorPaletteIndex = PaletteIndex;
    }
  }

  static public void RegisterChartThemes([System.Runtime.InteropServices.In]params Chart.TChartTheme.ChartThemeClass[] Themes)
  {
    int i = 0;
    // iNN is the last valid index, or -1 for a null or empty array; in that case the condition
    // below fails and nothing is added.
    int iNN = (Themes!=null ? Themes.Length : 0) - 1;
    int iN;
    if (iNN >= (iN=i))
    {
      // Turns the last index into the count so the do-while stops after the final element. For 3
      // themes, iNN goes from 2 to 3 and the loop adds Themes[0], Themes[1] and Themes[2] in that
      // order.
      iNN++;
      do
        ChartThemes.Add(Themes[iN]);
      while (++iN!=iNN);
    }
  }

  static public void Finalization()
  {
    // Frees the list that RegisterDefaultThemes built.
    ChartThemes.Free();
  }

  static public void RegisterDefaultThemes()
  {
    // Creates a fresh list, replacing whatever ChartThemes held, before any theme is added. The
    // ten prototypes are then added in argument order, starting with TDefaultTheme.
    ChartThemes = new TThemesList();
    RegisterChartThemes(TDefaultTheme.DefaultThemeFactory.Prototype, TExcelTheme.ExcelThemeFactory.Prototype, TClassicTheme.ClassicThemeFactory.Prototype, TBusinessTheme.BusinessThemeFactory.Prototype, TWebTheme.WebThemeFactory.Prototype, TWindowsXPTheme.WindowsXPThemeFactory.Prototype, TBlueSkyTheme.BlueSkyThemeFactory.Prototype, TFactsTheme.FactsThemeFactory.Prototype, TRandomTheme.RandomThemeFactory.Prototype, TOperaTheme.OperaThemeFactory.Prototype);
  }

  /// <summary>
  /// Declares a null field of type TThemesList that is never read; warning 169 is suppressed for
  /// it.
  /// </summary>
  static private class ThemeTypes {
    #pragma warning disable 169
    private static TThemesList TThemesList = null;
    #pragma warning restore 169
  }

}
}
}
