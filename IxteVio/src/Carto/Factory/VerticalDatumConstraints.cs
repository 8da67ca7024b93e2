namespace IxteVio.Carto.Factory
{
	/// <summary>Defines restrictions for datums.</summary>
	public class VerticalDatumConstraints
		: SearchConstraints
	{
		/// <summary>
		/// This starts as null, which means the area of use is not restricted.
		/// </summary>
		private AreaConstraints m_areaOfUse;

		///<summary>The area of use.</summary>
		public AreaConstraints AreaOfUse
		{
			get { return this.m_areaOfUse; }
			set { this.m_areaOfUse = value; }
		}
	}
}
