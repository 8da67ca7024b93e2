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
    EqualColorMap,
    /// <summary>
    /// Methods the image-analysis tools and renderers name beside those above; the histograms
    /// bin them as Normalize. With NoBins a renderer uses the values themselves, and MAD4 maps
    /// into 0 to 1.
    /// </summary>
    [Description("No Bins")]
    NoBins,
    [Description("MAD4")]
    MAD4,
    [Description("Receiver Operating Characteristic")]
    ReceiverOperatingCharacteristic,
    [Description("Four Tenths Non Mod Void Corr I")]
    FourTenthsNonModVoidCorrI,
    /// <summary>Methods the image-analysis histogram plot (053) names; an interactive plot takes PercentileLimits for StandardDeviation.</summary>
    [Description("Standard Deviation")]
    StandardDeviation,
    [Description("Percentile Limits")]
    PercentileLimits
  }
}
