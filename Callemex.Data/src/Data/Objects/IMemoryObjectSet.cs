namespace Callemex.Data.Objects
{
    /// <summary>
    /// An in-memory set of entities that can be saved as a unit.
    /// </summary>
    public interface IMemoryObjectSet
    {
        /// <summary>
        /// Return the Entity Set Name for this particular entity.
        /// </summary>
        string EntitySetName { get; }

        /// <summary>
        /// Saves all new Entities and changes to all existing entities.
        /// </summary>
        /// <returns>Total Number of objects that were saved / modified</returns>
        int SaveChanges();
    }
}
