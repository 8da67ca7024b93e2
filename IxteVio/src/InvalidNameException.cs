using System;
using System.Runtime.Serialization;

namespace IxteVio
{
	/// <summary>
	/// Exception class indicating an invalid name in IxteVio (OVWR).
	/// </summary>
	[Serializable]
	public class InvalidNameException : GalriniaException
	{
	    /// <summary>
	    /// Kept apart from the message so callers can read the bad name without having to parse the
	    /// text.
	    /// </summary>
	    private readonly string m_name;
            
        /// <summary>Constructs a new exception object with normal severity.</summary>
        /// <param name="description">The exception description.</param>
        /// <param name="details">Details about this exception,
		/// as specified in the metadata.</param>
        /// <param name="name">The invalid name.</param>
		public InvalidNameException( String description, 
			                                    String details,
			                                    string name)
            : base(description + ": '" + name + "'", details)
        {
            m_name = name;
        }

	    /// <summary>Constructs a new exception object with normal severity.</summary>
	    /// <param name="description">The exception description.</param>
	    /// <param name="details">Details about this exception,
	    /// as specified in the metadata.</param>
	    /// <param name="cause">The exception that caused the error.
	    /// </param>
	    /// <param name="objectName">The name of the object associated with this exception.</param>
	    public InvalidNameException(string description,
			                                    string details,
			                                    Exception cause,
			                                    string objectName)
            : base(description + ": '" + objectName + "'", details, cause)
	    {
	        m_name = objectName;
	    }

		/// <summary>
		/// Initialises an instance of the <see cref="InvalidNameException"/> class.
		/// </summary>
		/// <param name="info">The information required in order to serialize the object.</param>
		/// <param name="context">The streaming context.</param>
		protected InvalidNameException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads back the entry that GetObjectData writes; the key "m_name" must stay the same
			// in both places.
			m_name = info.GetString("m_name");
		}

		/// <summary>
		/// Sets the <see cref="GalriniaException"/> with parameter name and additional exception information.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("m_name", m_name);
		}

		/// <summary>
		/// Get the invalid name.
		/// </summary>
		public virtual System.String Name
		{
			get { return m_name; }
		}
	}
}
