namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  /// <summary>
  /// Choices for the scale used to show histogram counts.
  /// </summary>
  public enum HistogramScaleMethods
  {
    Linear,
    Logarithmic,
    /// <summary>The name the image-analysis histogram plot (053) uses.</summary>
    Log = Logarithmic,
  }
}
