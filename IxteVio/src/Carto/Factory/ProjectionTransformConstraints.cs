namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// A focused search constraint that allows searching, by authority
    /// codes or parameters, for a IProjectionTransform containing that 
    /// ICoordinateTransformMethod.
    /// 
    /// <p>New constants may be added over time. Applications using this class
    /// should always be prepared to deal with unknown constants, either by
    /// ignoring them or by exiting gracefully.
    /// 
    /// <p>This search constraint can be applied to search at any level of the
    /// IParameterValue hierarchy.
    /// </summary>
    public class ProjectionTransformConstraints : SearchConstraints
    {
        /// <summary>
        /// Both constraints start out null, which places no restriction; setting one narrows the
        /// search to transforms that use that method or those parameters.
        /// </summary>
        private ProjectionTransformMethodConstraints m_method;
        private IParameterSet m_parameters;

        /// <returns> the IParameterSet constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IProjectionTransform.Parameters"/>
        public IParameterSet Parameters
        {
            get
            {
                return m_parameters;
            }
            set
            {
                m_parameters = value;
            }
        }

        /// <returns> the ProjectionTransformMethodConstraints constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IProjectionTransform.Method"/>
        public ProjectionTransformMethodConstraints Method
        {
            get
            {
                return m_method;
            }
            set
            {
                m_method = value;
            }
        }
    }
}
