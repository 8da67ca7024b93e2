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
    FastHistogram
  }
}
