using IxteVio.Carto.Elements;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Search constraints for a compound geographic transformation. 
    /// </summary>
    ///
    public class CompoundGeographicTransformConstraints : GeographicTransformConstraints
    { 
        /// <summary>
        /// Null until set. The array is stored by reference, not copied.
        /// </summary>
        private ISimpleGeographicTransform[] m_transformsUsed;

        /// <summary>
        /// Gets or sets the TransformsUsed.
        /// </summary>
        /// 
        public ISimpleGeographicTransform[] TransformsUsed {
            get {
                return m_transformsUsed;
            }
            set {
                m_transformsUsed = value;
            }
        }
    }
}
