namespace FENVITEC.IP.Charting.CrossPlot
{
	/// <summary>
	/// Cross plot data display type.
	/// </summary>
	public enum FrequencyDisplayType
	{
		/// <summary>
		/// Symbols.
		/// </summary>
		Symbols = 0,

		/// <summary>
		/// Color cells.
		/// </summary>
		ColorCells = 1
	}
}
