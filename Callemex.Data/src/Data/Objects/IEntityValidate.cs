namespace Callemex.Data.Objects
{
    /// <summary>
    /// Validity and entity set name exposed by stored entities.
    /// </summary>
    public interface IEntityValidate
    {
        /// <summary>
        /// Returns True if the entity is valid.
        /// Returns False if not.
        /// </summary>
        bool IsEntityValid { get; }

        /// <summary>
        /// Returns the name of the Entity Set when you request the entity directly
        /// e.g  AlignmentSet
        /// </summary>
        string EntitySetName { get; }
    }
}
