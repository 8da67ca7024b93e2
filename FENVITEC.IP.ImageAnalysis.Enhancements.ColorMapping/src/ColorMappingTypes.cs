namespace FENVITEC.IP.ImageAnalysis.Enhancements.ColorMapping
{
  public enum ColorMappingTypes
  {
    Static,
    Dynamic,
    /// <summary>
    /// Mu3 is set to 1, so it shares its value with Dynamic and the names after it are counted up
    /// from there.
    /// </summary>
    Mu3 = 1,
    Mu2Z,
    Mu2,
    MidP,
    MidZ,
    Linear,
    Histogram,
    FastHistogram,
    /// <summary>
    /// The names the image-analysis tools and renderers use beside those above: None draws no
    /// colour map; Rainbow, Even and DynamicHistogramRefresh map through a dynamic histogram.
    /// </summary>
    None,
    Rainbow,
    Even,
    DynamicHistogramRefresh
  }
}
