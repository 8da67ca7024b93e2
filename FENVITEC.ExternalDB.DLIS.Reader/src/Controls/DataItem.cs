namespace FENVITEC.ExternalDB.DLIS.Reader.Controls
{
	/// <summary>
	/// Shows the name of the dataitem and the
	/// dataitem object for a frame row.
	/// </summary>
	public class DataItem
	{
		/// <summary>
		/// Both fields start empty rather than null, so a row can bind before any value is set.
		/// </summary>
		private string name = "";
		private string values = "";

		/// <summary>
		/// DataItem data name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// DataItem value in text format.
		/// </summary>
		public string Values
		{
			get { return this.values; }
			set { this.values = value; }
		}

	}
}
