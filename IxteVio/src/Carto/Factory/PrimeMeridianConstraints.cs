namespace IxteVio.Carto.Factory
{
	using IxteVio.Unit ;

	/// <summary> Defines restrictions for prime meridians.</summary>
	public class PrimeMeridianConstraints
		: SearchConstraints
	{
		/// <summary>
		/// Both limits start as null, which means no bound is set on that side.
		/// </summary>
		private DoubleQuantity m_minimumGreenwichLongitude ;
		private DoubleQuantity m_maximumGreenwichLongitude ;

		/// <summary>
		/// The minimum value for the greenwich longitude.
		/// </summary>
		public DoubleQuantity MinimumGreenwichLongitude
		{
			get { return m_minimumGreenwichLongitude; }
			set { m_minimumGreenwichLongitude = value; }
		}

		/// <summary>
		/// The maximum value for the greenwich longitude.
		/// </summary>
		public DoubleQuantity MaximumGreenwichLongitude
		{
			get { return m_maximumGreenwichLongitude; }
			set { m_maximumGreenwichLongitude = value; }
		}
	}
}
