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
		LitWater,
		/// <summary>The graphic and the value shown for an open-hole zone.</summary>
		Graphic,
		Value,
		/// <summary>The names the charting part uses for the casing thickness and its loss.</summary>
		CylindricalSection = CasingThickness,
		MechanicalProperties = CasingThickness,
		PercentageLoss = CasingThicknessPercentageLoss
	}
}
