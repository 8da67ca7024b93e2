namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
	/// <summary>
	/// PlotSectionTypeHelper has display labels for the first five members only.
	/// </summary>
	public enum PlotSectionType
	{
		BoreholeCaliper,
		CasingRadius,
		CasingThickness,
		CasingThicknessPercentageLoss,
		CementEvaluation,
        Production,
        Geomechanics,
	    Other,
		Porosity,
		LitWater
	}
}
