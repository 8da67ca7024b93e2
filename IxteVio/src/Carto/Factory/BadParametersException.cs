using System;
using System.Runtime.Serialization;

namespace IxteVio.Carto.Factory {

    /// <summary>
    /// An Exception to indicate that there was a problem with the request for
    /// coordinate system parameters.  Either some required parameters were not 
    /// supplied (in which case they are included in the message) or some of the
    /// supplied parameters are/contain values inappropriate for any sensible 
    /// coordinate system (in which case they are also included).
    /// </summary>
    ///
    [Serializable]
    public sealed class BadParametersException : CoordinateServiceException {

        /// <summary>
        /// Both references are kept as given, and either may be null.
        /// </summary>
        private readonly string[] m_missing;
        private readonly IParameterSet m_bad;

        /// <summary>
        /// Constructs a BadCoordinateSystemParametersException.
        /// </summary>
        /// <param name="missing"> array of parameters that were not passed. </param>
        /// <param name="bad"> set of parameters that are inappropriate, or null if none.
        /// </param>
        public BadParametersException( string[] missing, IParameterSet bad )
            : base("Invalid coordinate system parameters specified.", "Some of the given parameters are either bad or missing.") {
            m_missing = missing;
            m_bad = bad;
        }

        /// <summary>
        /// Constructs a BadCoordinateSystemParametersException.
        /// </summary>
        /// <param name="missing"> array of parameters that were not passed. </param>
        /// <param name="bad"> set of parameters that are inappropriate, or null if none.
        /// </param>
        /// <param name="cause"> Throwable that caused this exception or null </param>
        public BadParametersException( string[] missing, IParameterSet bad, Exception cause )
            : base("Invalid coordinate system parameters specified.", "Some of the given parameters are either bad or missing.", cause) {
            m_missing = missing;
            m_bad = bad;
        }

        #region Serialization

        // This constructor is needed for serialization. 
        private BadParametersException( SerializationInfo info, StreamingContext context )
            : base( info, context ) {

            // Only the missing list is restored. Bad is always null on a deserialized instance,
            // because it is never written.
            m_missing = (string[]) info.GetValue( "m_missing", typeof( System.Array ) );
            m_bad = null;
        }

        public override void GetObjectData( SerializationInfo info, StreamingContext context ) {
            base.GetObjectData( info, context );
            // Must use the same key and type as the deserializing constructor, or the missing list
            // is lost on a round trip.
            info.AddValue( "m_missing", m_missing, typeof( System.Array ) );
        }

        #endregion

        /// <summary>
        /// Gets the set of inappropriate parameters or null if none.
        /// </summary>
        /// 
        public IParameterSet Bad {
            get {
                return m_bad;
            }
        }

        /// <summary>
        /// Gets the list of missing parameters or null if none.
        /// </summary>
        /// 
        public string[] Missing {
            get {
                return m_missing;
            }
        }

    }
}
