using System;
using IxteVio.Metamodel; 
using System.Runtime.Serialization;

namespace IxteVio.Data
{
	/// <summary>Exception class indicating an attribute problem in IxteVio (OVWR).
	/// </summary>
	[Serializable]
	public class InvalidAttributeException : GalriniaException
	{
	    /// <summary>
	    /// This field is not serialized. An exception that has been deserialized therefore always
	    /// comes back with a null AttributeDefinition.
	    /// </summary>
	    private readonly IAttributeDefinition m_attribute;

		/// <summary> Constructs a new exception object with normal severity. 
		/// </summary>
		/// <param name="description">The exception description.
		/// </param>
		/// <param name="details">Details about this exception,
		/// as specified in the metadata.
		/// </param>
		/// <param name="attribute">the attribute leading to the problem
		/// </param>
		public InvalidAttributeException(System.String description, System.String details, IAttributeDefinition attribute)
			: base(description, details)
		{
		    m_attribute = attribute;
		}

		/// <summary> Constructs a new exception object with normal severity. 
		/// </summary>
		/// <param name="description">The exception description.
		/// </param>
		/// <param name="details">Details about this exception,
		/// as specified in the metadata.
		/// </param>
		/// <param name="attribute">the attribute leading to the problem
		/// </param>
		/// <param name="cause">The exception that caused the problem
		/// </param>
		public InvalidAttributeException(System.String description, System.String details, IAttributeDefinition attribute, System.Exception cause)
			: base(description, details, cause)
		{
		    m_attribute = attribute;
		}

		/// <summary>Initialises an instance of the <see cref="InvalidAttributeException"/> class.</summary>
		/// <param name="info">The information required in order to serialize the object.</param>
		/// <param name="context">The streaming context.</param>
        protected InvalidAttributeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		    // The attribute definition is not rebuilt when the exception is deserialized.
		    m_attribute = null;
		}

		/// <summary>Sets the <see cref="GalriniaException"/> with parameter name and additional exception information.</summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only the base data is written, which is why the attribute definition is lost in
			// serialization.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Get the attribute definition.
		/// </summary>
		public virtual IAttributeDefinition AttributeDefinition
		{
			get { return m_attribute; }
		}
	}

}
