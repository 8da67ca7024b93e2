namespace IxteVio.Carto.Factory
{
	/// <summary>Defines restrictions for conversions.</summary>
	public class EngineeringConversionConstraints
		: SearchConstraints
	{
		/// <summary>
		/// All three filters start as null until they are assigned; each is a separate restriction
		/// on the search.
		/// </summary>
		private AreaConstraints m_area;

		private EngineeringConversionMethodConstraints m_method;

		private IParameterSet m_parameters;

		/// <summary>An object describing the constraints on the conversion
        /// area of use.</summary>
		///
		/// <returns> the constraints
		public  AreaConstraints Area
		{
			get { return m_area; }
			set { m_area = value; }
		}

		/// <summary>An object describing the constraints on the conversion type.
        /// </summary>
		///
		/// <returns> the constraints
		public  EngineeringConversionMethodConstraints Method
		{
			get { return m_method; }
			set { m_method = value; }
		}
	
		/// <summary>An object describing the constraints on the conversion
        /// parameters.</summary>
		///
		/// <returns> the constraints
		public  IParameterSet Parameters
		{
			get { return m_parameters; }
			set { m_parameters = value; }
		}
	}
}
