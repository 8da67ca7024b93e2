namespace FENVITEC.IP.Charting.ColorGridPlots
{
	/// <summary>
	/// How a grid cell's aggregated value is chosen.
	/// </summary>
	public	enum GridType
	{
		/// <summary>
		/// The grip cell aggregated value will be the average of all data in the cell.
		/// </summary>
		Average,
	
		/// <summary>
		/// The grip cell aggregated value will be the value in the middle of the cell
		/// </summary>
		MidPoint
	} 
}
