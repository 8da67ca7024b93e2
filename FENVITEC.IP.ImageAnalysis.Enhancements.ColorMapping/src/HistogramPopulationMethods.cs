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
    ByPad,
    /// <summary>Values clipped to the palette's limits before they join the histogram.</summary>
    [Description("Clipped")]
    Clipped,
    /// <summary>The names the renderers use for the methods above.</summary>
    None = All,
    NoDivision = All,
    PerButton = ByButton,
    PerPad = ByPad
  }
}
