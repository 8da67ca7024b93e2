using System;

namespace IxteVio.Carto.Factory {

    /// <summary>
    /// Constraining parameters used during StandardObjectFactory
    /// {@link org.opengis.referencing.SearchObject} that applies to all Projection Transform
    /// methods. There are additional Projection Transform methods that are
    /// project specific.
    /// </summary>
    ///
    public class ProjectionTransformMethodConstraints : SearchConstraints {

        /// <summary>
        /// if true than the search constraints used for this object request those 
        /// transforms that are reversible (inverse = true), and if false than the 
        /// search constraints used for this object request those transforms 
        /// that are not reversible (inverse = false), else if null, than do not 
        /// use reversible in the constraints.
        /// </summary>
        public Nullable<bool> IsReversible {
            get {
                return m_isReversible;
            }
            set {
                m_isReversible = value;
            }
        }
        /// <summary>
        /// Null by default, so projection searches ignore reversibility until it is set to true or
        /// false.
        /// </summary>
        private Nullable<bool> m_isReversible = null;
    }
}
