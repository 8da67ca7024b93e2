using System;
using System.Runtime.Serialization;

namespace IxteVio.Carto
{
    /// <summary>
    /// Thrown when a coordinate system exchange fails because the
    /// data does not conform to the expected format.
    /// </summary>
    [Serializable]
    public class IncompatibleFormatException : CoordinateServiceException
    {
        /// <summary>
        /// Kept separately from the message text so callers can read the expected format without
        /// parsing the message.
        /// </summary>
        private readonly String m_supportedFormat;
        
        /// <summary>
        /// Create a <code>IncompatibleFormatException</code> 
        /// </summary>
        /// <param name="supportedFormat"> the format that was expected to be received. </param>
        public IncompatibleFormatException(String supportedFormat)
            : base("Could not import/export to an incompatible format.", "Expected format: " + supportedFormat )
        {
            // Both the message detail and the field keep the raw argument, so a null format shows
            // up as "Expected format: " followed by nothing.
            this.m_supportedFormat = supportedFormat;
        }

        /// <summary>
        /// Create a <code>IncompatibleFormatException</code>
        /// </summary>
        /// <param name="supportedFormat"> the format that was expected to be received. </param>
        /// <param name="details">Details of additional information about the problem.</param>
        public IncompatibleFormatException(String supportedFormat, String details)
            : base( "Problem importing/exporting system information for format '" + supportedFormat + "'", details )
        {
            this.m_supportedFormat = supportedFormat;
        }

        /// <summary>
        /// Create a <code>IncompatibleFormatException</code>
        /// </summary>
        /// <param name="supportedFormat"> the format that was expected to be received. </param>
        /// <param name="cause">The original cause of the exception.</param>
        public IncompatibleFormatException(String supportedFormat, Exception cause)
            : base("Could not import/export to an incompatible format.", "Expected format: " + supportedFormat, cause)
        {
            this.m_supportedFormat = supportedFormat;
        }

        /// <summary>
        /// Create a <code>IncompatibleFormatException</code>
        /// </summary>
        /// <param name="supportedFormat"> the format that was expected to be received. </param>
        /// <param name="details">Details of additional information about the problem.</param>
        /// <param name="cause">The original cause of the exception.</param>
        public IncompatibleFormatException(String supportedFormat, String details, Exception cause)
            : base("Problem importing/exporting system information for format '" + supportedFormat + "'", details, cause)
        {
            this.m_supportedFormat = supportedFormat;
        }

        /// <summary>
        /// Deserialization constructor; the key it reads must match the name written in
        /// GetObjectData.
        /// </summary>
        protected IncompatibleFormatException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            this.m_supportedFormat = info.GetString("m_supportedFormat");
        }

        /// <summary>
        /// The base data must be written first so that the exception message and cause still
        /// round-trip.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData( info, context );
            
            // The key "m_supportedFormat" must stay in step with the one read by the
            // deserialization constructor, or stored exceptions will fail to load.
            info.AddValue("m_supportedFormat", this.m_supportedFormat);
         }

        /// <summary>
        /// Get the expected/supported format.
        /// </summary>
        /// <returns>The format name.</returns>
        public virtual String SupportedFormat
        {
            get
            {
                return this.m_supportedFormat;
            }
        }
    }
}
