using System.ComponentModel;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  /// <summary>
  /// Choices for how the fast histogram map turns values into display bins.
  /// </summary>
  public enum FastHistogramMethods
  {
    [Description("Normalize")]
    Normalize,
    [Description("Equal Area")]
    EqualArea,
    [Description("Equal Bins")]
    EqualBins,
    [Description("None")]
    None,
    [Description("Equal Color Map")]
    EqualColorMap
  }
}
