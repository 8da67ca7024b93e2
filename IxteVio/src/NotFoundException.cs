using System;
using System.Runtime.Serialization;

namespace IxteVio
{
    /// <summary>
    /// Thrown when an item/object being searched for/referenced cannot 
    /// be located. 
    /// </summary>
    [Serializable]
    public class NotFoundException : GalriniaException
    {
        /// <summary>
        /// The object's name is captured as a string at construction time, so this exception never
        /// holds a reference to the missing object and can be serialized.
        /// </summary>
        private readonly String m_objectName;

        /// <summary>
        /// Create a <code>NotFoundException</code>
        /// </summary>
        /// <param name="description">Summary/general description of problem.</param>
        /// <param name="details">Details of additional information about the problem.</param>
        /// <param name="notFoundObject">The Object that caused this exception.</param>
        public NotFoundException(String description, String details, Object notFoundObject)
            : base(description, details)
        {
            // A null object is recorded as "<unknown>"; otherwise the name is whatever the
            // object's ToString returns at this moment.
            this.m_objectName = notFoundObject == null ? "<unknown>" : notFoundObject.ToString();
        }

        /// <summary>
        /// Create a <code>NotFoundException</code>
        /// </summary>
        /// <param name="description">Summary/general description of problem.</param>
        /// <param name="details">Details of additional information about the problem.</param>
        /// <param name="cause">The original cause of the exception.</param>
        /// <param name="notFoundObject">The Object that caused this exception.</param>
        public NotFoundException(String description, String details, Exception cause, Object notFoundObject)
            : base(description, details, cause)
        {
            this.m_objectName = notFoundObject == null ? "<unknown>" : notFoundObject.ToString();
        }

        /// <summary>
        /// The key read here must match the one written by GetObjectData.
        /// </summary>
        protected NotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.m_objectName = info.GetString("m_objectName");
        }

        /// <summary>
        /// Get the name of the item that was not found.
        /// </summary>
        /// <returns>The name of the item.</returns>
        public virtual String Name
        {
            get
            {
                return this.m_objectName;
            }
        }

        /// <summary>
        /// Base data is written before the name so that the message and cause survive
        /// serialization.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("m_objectName", this.m_objectName); 
        }

        public override String ToString()
        {
            // Appends the missing object's name to the standard exception text, for example "...,
            // object not found: 'Well-1'".
            return base.ToString() + ", object not found: '" + m_objectName + "'";
        }
    }
}
