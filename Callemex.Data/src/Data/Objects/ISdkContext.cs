/*
 * Holds Callemex entities for saving. Entities have their changes applied into it and can be
 * queried as a whole, by type, by ObjectState, or as valid entries of a type. Single entities can
 * be removed or the whole context cleared. Bulk save outcomes are collected in BulkSaveResult, and
 * AddDeletedEntitiesToContextById takes only ids of type T.
 */
using System.Collections.Generic;
using Callemex.Entities;

namespace Callemex.Data.Objects
{
    public interface ISdkContext
    {
        void ApplyChanges(ICallemexEntity entity);
        void InternalApplyChanges(ICallemexEntity entity);
        void ClearContext();
        IEnumerable<ICallemexEntity> GetObjectStateEntries();
        IEnumerable<T> GetObjectStateEntries<T>();
        IEnumerable<T> GetObjectStateEntries<T>(ObjectState entityState);
        IEnumerable<ICallemexEntity> GetObjectStateEntries(ObjectState entityState);
        IEnumerable<T> GetValidEntriesOfObjectStateOfType<T>(ObjectState entityState) where T : CallemexEntity;
        ICollection<BulkSaveResult> BulkSaveResult { get; }

        bool Contains(CallemexEntity result);

        void Remove(ICallemexEntity entity);

        void AddDeletedEntitiesToContextById<T>(List<int> ids) where T : CallemexEntity, new();
    }
}
