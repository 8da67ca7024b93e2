namespace Callemex.Entities.Data.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Internal bulk-save contract; the id lookup returns void, so any results can only come back
    /// through the passed entity and natural-key lists.
    /// </summary>
    internal interface IBulkSaveInternal
    {
        /// <summary>
        /// For those that are not clients (those that do not
        /// have a child collection in the entities), it's nice
        /// to have a function for verifying the entity id just
        /// before adding a row, especially on the master in a
        /// master/client pair (so there aren't clever ways to
        /// mimick the ID of another client, etc).
        /// </summary>
        void GetEntityIdsByNaturalKeys(List<CallemexEntity> entities, List<System.Tuple<string, int, int>> naturalKeysWithIdList);
    }
}
