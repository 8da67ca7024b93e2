namespace FENVITEC.IP.Charting.CrossPlot
{
	/// <summary>
	/// Structure for movable lines.
	/// </summary>
	public struct MovableLine
	{
		/// <summary>
		/// First end x coordinate.
		/// </summary>
		public int X1;
		/// <summary>
		/// Second end x coordinate.
		/// </summary>
		public int X2;
		/// <summary>
		/// First end y coordinate.
		/// </summary>
		public int Y1;
		/// <summary>
		/// Second end y coordinate.
		/// </summary>
		public int Y2;
		/// <summary>
		/// If the first end of the line is in tilted mode.
		/// </summary>
		public bool X1Tilted;
		/// <summary>
		/// If the second end of the line is in tilted mode.
		/// </summary>
		public bool X2Tilted;
		/// <summary>
		/// If the first end of the line is in tilted mode.
		/// </summary>
		public bool Y1Tilted;
		/// <summary>
		/// If the second end of the line is in tilted mode.
		/// </summary>
		public bool Y2Tilted;
		/// <summary>
		/// X cordinate to test x1 for tilt mode.
		/// </summary>
		public int X1Left;
		/// <summary>
		/// X cordinate to test x1 for vertical mode.
		/// </summary>
		public int X1Right;
		/// <summary>
		/// X cordinate to test x2 for tilt mode.
		/// </summary>
		public int X2Left;
		/// <summary>
		/// X cordinate to test x2 for vertical mode.
		/// </summary>
		public int X2Right;
		/// <summary>
		/// Y cordinate to test y1 for tilt mode.
		/// </summary>
		public int Y1Top;
		/// <summary>
		/// Y cordinate to test y1 for horizontal mode.
		/// </summary>
		public int Y1Bottom;
		/// <summary>
		/// Y cordinate to test y2 for tilt mode.
		/// </summary>
		public int Y2Top;
		/// <summary>
		/// Y cordinate to test y2 for horizontal mode.
		/// </summary>
		public int Y2Bottom;
	}
}
