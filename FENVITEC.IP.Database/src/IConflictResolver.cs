using System;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Exposes the ability to resolve a conflict in a particular way.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Text that identifies this resolver among the choices offered for a conflict.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Describes what Resolve would do, based on the well's current state.
        /// </summary>
        string GetActionDescription(IWellConflictResolverAssistant wellAssistant);

        /// <summary>
        /// Applies the resolution through the assistant, which gives access to the well.
        /// </summary>
        void Resolve(IWellConflictResolverAssistant wellAssistant);

        /// <summary>
        /// The action that this resolved performs.
        /// </summary>
        ResolverAction Action { get; }

        /// <summary>
        /// An application-level toolbox convenience representing the "details" required
        /// for the resolver to function.
        /// </summary>
        string ActionDetails { get; set; }

        /// <summary>
        /// The text displayable in the GUI to describe the value of <see cref="ActionDetails"/>
        /// </summary>
        string ActionDetailsDisplay { get; }

        /// <summary>
        /// The description of what <see cref="ActionDetails"/> are.
        /// </summary>
        string ActionDetailsDescription { get; }

        /// <summary>
        /// Is the <see cref="ActionDetails"/> in a valid state?
        /// </summary>
        /// <param name="wellAssistant">Helps the resolver perform checks on well conditions.</param>
        /// <returns>True if it's valid.</returns>
        bool AreActionDetailsValid(IWellConflictResolverAssistant wellAssistant, out string error, ConflictResolverValidationReferencePoint referencePoint);

        /// <summary>
        /// Returns a copy so that each conflict can hold its own ActionDetails without sharing
        /// state with the prototype.
        /// </summary>
        IConflictResolver Clone(IWellConflictResolverAssistant wellAssistant);
    }
}
