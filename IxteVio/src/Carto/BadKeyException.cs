using System;
using System.Runtime.Serialization;
using IxteVio.Carto;

namespace IxteVio.Carto {
    /// <summary>
    /// An exception that is deemed as invalid because it does not contain data
    /// that is considered legal or acceptable format or content.
    /// </summary>
    /// <since>IxteVio 1.2</since>
    /// 
    /// <version>$Revision$</version>
    [Serializable]
    public sealed class BadKeyException : CoordinateServiceException {
        private readonly string m_badKey;

        ///<summary>
        /// Constructs a new bad key exception with a simple description.
        ///</summary>
        /// <param name="badKey">
        ///is the erroneous key
        ///</param>
        public BadKeyException(string badKey):base("Invalid coordinate system key.","The key '" + badKey + "' contains an error, either in format or in content.") {
            // The key is kept as given. It is also embedded in the details message, so a null key
            // shows there as ''.
            m_badKey = badKey;
        }

        /// <summary>
        /// Constructs a new bad key exception with a simple description.
        /// </summary>
        /// <param name="badKey">
        /// is the erroneous key
        /// </param>
        /// <param name="details">Additional information that can be displayed to the user when trying to resolve the exception.</param>
        public BadKeyException(string badKey, string details):base("Invalid coordinate system key.","The key '" + badKey + "' contains an error: " + details) {
            m_badKey = badKey;
        }

        /// <summary>
        /// Constructs a new bad key exception with a simple description.
        /// </summary>
        /// <param name="badKey">
        /// is the erroneous key
        /// </param>
        /// <param name="cause">Another exception, used for existing exception chaining.</param>
        public BadKeyException(string badKey, Exception cause):base("Invalid coordinate system key.","The key '" + badKey + "' contains an error, either in format or in content.", cause) {
            m_badKey = badKey;
        }

        // Note: The 'sealed' declaration of the class means that we do not need the
        // protected member here
        private BadKeyException(SerializationInfo info, StreamingContext context)
        : base(info, context) {
            // The key is read back under the same name that GetObjectData stores, "m_badKey". Both
            // names must change together.
            m_badKey = info.GetString("m_badKey");
        }


        /// <summary>
        /// Required for serialization.
        /// </summary>
        /// <param name="info">
        ///   <para>
        ///      The <see cref="SerializationInfo"/> to populate with data.
        ///   </para>
        /// </param>
        /// <param name="context">
        ///   <para>
        ///      The destination (see <see cref="StreamingContext"/>) for this
        ///      serialization.
        ///   </para>
        /// </param>
        public override void GetObjectData(
            SerializationInfo info, StreamingContext context) {

            base.GetObjectData(info, context);
            // The key is added after the base data so that the private deserialising constructor
            // can restore it.
            info.AddValue("m_badKey", m_badKey);
        }


        /// <summary>
        /// Get the erroneous key.
        /// </summary>
        /// <value><para>the erroneous key.</para></value>
        public string BadKey {
            get { return m_badKey; }
        }
    }
}
