namespace IxteVio.Carto
{
    /// <summary>
    /// A collection of constants related to the Carto Service.
    /// </summary>
    /// <since>IxteVio 2.6</since>
    /// <version>2.6</version>
    public sealed class CoordinateServiceConstants
    {
        /// <summary>
        /// When this constant is passed to the <tt>toWellKnownText</tt> method of
        /// <tt>IEngineeringCRSGeoCclSchema</tt> or <tt>ICRS</tt> the WKT returned
        /// will be in ESRI Well Known Text format.
        /// </summary>
        public static readonly string ESRI_WELL_KNOWN_TEXT = "ESRI WKT";

        /// <summary>
        /// When this constant is passed to the <tt>toWellKnownText</tt> method of
        /// <tt>IEngineeringCRSGeoCclSchema</tt> or <tt>ICRS</tt> the WKT returned
        /// will be returned as plain text.
        /// </summary>
        public static readonly string PLAIN_TEXT = "PlainText";
    }
}
