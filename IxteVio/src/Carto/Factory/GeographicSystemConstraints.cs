namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// A focused search constraint that allows searching, by authority
    /// code, for a IGeographicSystem containing that IGeodeticDatum or
    /// IPrimeMeridian.
    /// 
    /// <p>New constants may be added over time. Applications using this class
    /// should always be prepared to deal with unknown constants, either by
    /// ignoring them or by exiting gracefully.
    /// 
    /// <p>This search constraint can be applied to search at any level of the
    /// IParameterValue hierarchy.
    /// </summary>
    public class GeographicSystemConstraints : SystemSearchConstraints
    {
        /// <summary>
        /// Null means the datum places no restriction; a value limits the search to geographic
        /// systems with a matching datum.
        /// </summary>
        private GeodeticDatumConstraints m_datum;

        /// <returns> the GeodeticDatum constraint. </returns>
        /// <seealso cref="IxteVio.Carto.IGeographicSystem.Datum"/>
        public GeodeticDatumConstraints Datum
        {
            get
            {
                return this.m_datum;
            }
            set
            {
                this.m_datum = value;
            }
        }
    }
}
