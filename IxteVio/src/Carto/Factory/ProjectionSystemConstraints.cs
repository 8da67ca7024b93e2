namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Constraints for a seach on a projection system. Combines
    /// projection system constraints with 
    /// {@link org.opengis.referencing.crs.GeographicCRS} search constraints for the 
    /// underlying {@link org.opengis.referencing.crs.GeographicCRS} to find a valid 
    /// {@link org.opengis.referencing.crs.ProjectedCRS} object.
    /// </summary>
    ///
    public class ProjectionSystemConstraints : SystemSearchConstraints
    {
        /// <summary>
        /// Null until set. This constrains the geographic system underneath the projection.
        /// </summary>
        private GeographicSystemConstraints m_reference;

        /// <summary>
        /// Null until set. Kept apart from Reference so that each part can be constrained on its
        /// own.
        /// </summary>
        private ProjectionConversionConstraints m_conversion;

        /// <summary>
        /// Gets or sets the GeographicSystemConstraints on which the Projection is based.
        /// </summary>
        /// 
        public GeographicSystemConstraints Reference {
            get {
                return m_reference;
            }
            set {
                m_reference = value;
            }
        }

        /// <summary>
        /// Gets or sets the ProjectionConversionConstraints which is used to convert 
        /// from 3D to 2D.
        /// </summary>
        /// 
        public ProjectionConversionConstraints Conversion {
            get {
                return m_conversion;
            }
            set {
                m_conversion = value;
            }
        }
    }
}
