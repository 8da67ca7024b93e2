namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Factory constraint class for simple geographic transforms.
    /// </summary>
    public class SimpleGeographicTransformConstraints : GeographicTransformConstraints
    {
        

        /// <summary>
        /// A null value here places no constraint on the transform method.
        /// </summary>
        private GeographicTransformMethodConstraints m_method = null;
         /// <summary>
         /// In order for a transform to match this parameter, the transform
         /// parameters must set exactly equal to the provided parameter set.
         /// </summary>
        private IParameterSet m_parameters = null;

        

        public GeographicTransformMethodConstraints Method
        {
            get { return m_method; }
            set { m_method = value; }
        }

        public IParameterSet Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }
    }
}
