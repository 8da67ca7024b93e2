namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
	/// <summary>
	/// Members run from the outermost location to the innermost.
	/// </summary>
	public enum PlotElementLocation
	{
        OuterFill,
		OuterAnnulus,
        OuterSurface,
        ThicknessFill,
		InnerSurface,
		InnerAnnulus,
		InnerFill,
		/// <summary>
		/// Beside the section, on its left; not one of the radial locations above.
		/// </summary>
		Left
	}
}
