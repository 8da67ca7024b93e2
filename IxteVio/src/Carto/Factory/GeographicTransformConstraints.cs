namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Search constraints for a geographic transformation. 
    /// The transformation search can be constrained based on the following criteria:
    /// <ul>
    /// <li>geographic area, or using an intersecting geographical region</li>
    /// <li>geographic source system</li>
    /// <li>geographic destination system</li>
    /// </ul>
    /// </summary>
    ///
    public class GeographicTransformConstraints : SearchConstraints
    {
        /// <summary>
        /// Each constraint is null until assigned. Nothing here checks that FromSystem and ToSystem
        /// differ.
        /// </summary>
        private AreaConstraints m_area;

        private GeographicSystemConstraints m_fromSystem;
    
        private GeographicSystemConstraints m_toSystem;

        /// <summary>
        /// Gets or sets the AreaConstraints.
        /// </summary>
        /// 
        public AreaConstraints Area
        {
            get
            {
                return m_area;
            }
            set
            {
                // Stored as given, so later changes to the same AreaConstraints object show
                // through here.
                m_area = value;
            }
        }

        /// <summary>
        /// Gets or sets the GeographicSystemConstraints for transform source.
        /// </summary>
        /// 
        public GeographicSystemConstraints FromSystem {
            get {
                return m_fromSystem;
            }
            set {
                m_fromSystem = value;
            }
        }

        /// <summary>
        /// Gets or sets the GeographicSystemConstraints for transform destination.
        /// </summary>
        /// 
        public GeographicSystemConstraints ToSystem {
            get {
                return m_toSystem;
            }
            set {
                m_toSystem = value;
            }
        }
    }
}
