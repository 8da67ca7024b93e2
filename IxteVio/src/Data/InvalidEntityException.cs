using System;
using System.Runtime.Serialization;

namespace IxteVio.Data
{
    /// <summary>
    /// An exception that indicates a problem accessing searcher definition or
    /// criteria.
    /// </summary>
    /// <since>IxteVio 1.2</since>
    /// <version>$Revision$</version>
    [Serializable]
    public class InvalidEntityException : GalriniaException
    {
        private IxteVio.Metamodel.IEntityDefinition m_entity;


        public InvalidEntityException(string description, string details, IxteVio.Metamodel.IEntityDefinition entity) : base(description, details)
        {
            m_entity = entity;
        }

        public InvalidEntityException(string description, string details, IxteVio.Metamodel.IEntityDefinition entity,Exception cause) : base (description, details,cause)
        {
            m_entity = entity;
        }

        /// <summary>
        /// The entity definition is not serialised, so after deserialisation EntityDefinition is
        /// always null.
        /// </summary>
        protected InvalidEntityException(SerializationInfo info,StreamingContext context) : base(info,context)
        {
            m_entity = null;
        }


        /// <summary>
        /// Required for serialization.
        /// </summary>
        /// <param name="info">
        ///   <para>The <see cref="SerializationInfo"/> to populate with data.</para>
        /// </param>
        /// <param name="context">
        ///   <para>The destination (see <see cref="StreamingContext"/>) for this serialization.</para>
        /// </param>
        public override void GetObjectData(SerializationInfo info,StreamingContext context)
        {
            // Only base state is written, which matches the constructor that restores the entity
            // as null.
            base.GetObjectData (info,context);
        }


        /// <summary>
        /// The entity definition that was not valid.
        /// </summary>
        public virtual IxteVio.Metamodel.IEntityDefinition EntityDefinition 
        {
            get 
            {
                return m_entity;
            }
        }
    }
}
