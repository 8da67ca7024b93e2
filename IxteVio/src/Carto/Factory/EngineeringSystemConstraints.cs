/*
 * Carries optional sub-constraints for an engineering coordinate system search: a projection
 * reference, a geographic reference and a conversion. Each is stored as a plain field behind a
 * get/set property, every field starts null, and no property checks or copies the value it is
 * given.
 */
namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Factory constraint class for Engineering Coordinate Systems.
    /// <p>
    /// Area of use can be ignored.
    /// </p>
    /// </summary>
    public class EngineeringSystemConstraints : SystemSearchConstraints
    {
        /// <summary>
        /// Stays null until set. The setters also accept null, so a caller can clear a constraint
        /// after setting it.
        /// </summary>
        private ProjectionSystemConstraints m_projectionReference = null;
        private GeographicSystemConstraints m_geographicReference = null;
        private EngineeringConversionConstraints m_conversion = null;

        
        public ProjectionSystemConstraints ProjectionReference
        {
            get { return m_projectionReference; }
            set { m_projectionReference = value; }
        }

        public GeographicSystemConstraints GeographicReference
        {
            get { return m_geographicReference; }
            set { m_geographicReference = value; }
        }

        public EngineeringConversionConstraints Conversion
        {
            get { return m_conversion; }
            set { m_conversion = value; }
        }
    }
}
