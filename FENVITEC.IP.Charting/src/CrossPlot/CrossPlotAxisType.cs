namespace FENVITEC.IP.Charting.CrossPlot
{
	/// <summary>
	/// Axis that has changed.
	/// </summary>
	public enum CrossPlotAxisType
	{
		/// <summary>
		/// Bit flags; All_Axis (15) is the OR of the four single axes.
		/// </summary>
		X_Axis = 1,
		Y_Axis = 2,
		Z1_Axis = 4,
		Z2_Axis = 8,
		All_Axis = 15
	}
}
