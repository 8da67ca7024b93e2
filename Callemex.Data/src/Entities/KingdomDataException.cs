using System;
using Callemex.Entities;

namespace Callemex.Entities
{
    /// <summary>
    /// Exception to be used in Entity validation errors
    /// </summary>
    public class KingdomDataException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KingdomDataException"/> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="entity">The entity.</param>
        public KingdomDataException(Exception innerException, CallemexEntity entity)
            : base(Properties.Resources.Entity_validation_error, innerException)
        {
            // Keeps the failing entity so handlers can reach its state and errors alongside the
            // inner exception.
            Entity = entity;
        }

        /// <summary>
        /// Gets the entity.
        /// </summary>
        public CallemexEntity Entity { get; private set; }

    }
}
