using System.ComponentModel;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  /// <summary>
  /// Choices for which samples are put into the histogram.
  /// </summary>
  public enum HistogramPopulationMethods
  {
    [Description("All")]
    All,
    [Description("By Button")]
    ByButton,
    [Description("By Pad")]
    ByPad
  }
}
