/*
 * Declares two chart-book event delegates; TDeleteChartEvent passes Delete by ref so a handler can
 * change it.
 */
namespace TeeChartBook
{
using Delphi = Borland.Delphi;

  [Delphi.TUnitName("TeeChartBook")]
  public delegate void TNewChartEvent(TChartBook Sender, Chart.TCustomChart Chart);
  [Delphi.TUnitName("TeeChartBook")]
  public delegate void TDeleteChartEvent(TChartBook Sender, Chart.TCustomChart Chart, ref bool Delete);
}
