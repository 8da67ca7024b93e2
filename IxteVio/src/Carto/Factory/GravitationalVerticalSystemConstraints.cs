namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Factory constraint class for gravitational vertical systems.
    /// </summary>
    public class GravitationalVerticalSystemConstraints : SystemSearchConstraints
    {
        /// <summary>
        /// A null value here applies no vertical datum constraint.
        /// </summary>
        private VerticalDatumConstraints m_verticalDatum = null;


        public VerticalDatumConstraints VerticalDatum
        {
            get { return m_verticalDatum; }
            set { m_verticalDatum = value; }
        }
    }
}
