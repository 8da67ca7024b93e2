using System.Runtime.Serialization;
using IxteVio.Metamodel;

namespace IxteVio.Data {

    /// <summary>
    /// An Exception to indicate that a required data model is not present in the
    /// current Project.
    /// </summary>
    ///
    [System.Serializable()]
    public class InvalidModelException : GalriniaException {

        private IModel m_model;

        /// <summary>
        /// Constructs a ModelNotPresentException.
        /// </summary>
        /// <param name="description">Describes the problem.</param>
        /// <param name="details">Provides additional details about the error.</param>
        /// <param name="model">
        /// Metamodel Element that ties to the error. Note that this could be null.
        /// </param>
        public InvalidModelException(string description, string details, IModel model)
            : base(description, details) {

            m_model = model;
        }

        /// <summary>
        /// Constructs a ModelNotPresentException.
        /// </summary>
        /// <param name="description">Describes the problem.</param>
        /// <param name="details">Provides additional details about the error.</param>
        /// <param name="model">
        /// Metamodel Element that ties to the error. Note that this could be null.
        /// </param>
        /// <param name="cause">Throwable that caused this exception or null</param>
        public InvalidModelException(string description, string details, IModel model, System.Exception cause) : base(description, details, cause) {
            m_model = model;
        }

        // This constructor is needed for serialization. 
        protected InvalidModelException(SerializationInfo info, StreamingContext context)
            : base(info, context) {

            // The model is not serialized, so after a round trip ModelDefinition is always null.
            m_model = null;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Adds nothing beyond the base data, which matches the deserializing constructor.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Gets the metamodel for which find failed.
        /// </summary>
       public virtual IModel ModelDefinition {
            get {
                return m_model;
            }
        }
    }
}
