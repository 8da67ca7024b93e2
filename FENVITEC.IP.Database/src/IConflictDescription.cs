using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Exposes a description of a conflict that has been detected and an ordered collection of
    /// possible resolvers to that conflict.
    /// </summary>
    public interface IConflictDescription
    {
        /// <summary>
        /// Suggests the ID of the slot which holds the primary conflicted entity.  This is the first entity that is involved in the conflict, and to which the conflict is related.
        /// </summary>
        int SlotId { get; }

        /// <summary>
        /// A description of the conflict.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Getter for the possible resolvers.
        /// </summary>
        IEnumerable<IConflictResolver> Resolvers { get; }

        /// <summary>
        /// The rule that this conflict described.
        /// </summary>
        ConflictRuleType Rule { get; }
    }
}
