namespace FENVITEC.IP.Charting.CrossPlot
{
	/// <summary>
	/// Integer location.
	/// </summary>
	public struct RecInt
	{
		/// <summary>
		/// X cordinate.
		/// </summary>
		public int X;
		/// <summary>
		/// Y cordinate.
		/// </summary>
		public int Y;
	}
}
