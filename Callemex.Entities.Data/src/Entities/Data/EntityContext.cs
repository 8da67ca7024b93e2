/*
 * Keeps a set of entities and answers queries on it by change-tracking state and by type.
 * ApplyChanges walks an entity's navigation graph and adds every entity it can reach, and the
 * other add methods insert single entities or create id-only entities with a chosen state. Every
 * query keeps entities whose state shares a bit with the requested state. Queries return lazy
 * sequences that read the set when enumerated, so changing the set while one is being enumerated
 * will throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    public class EntityContext
    {
        /// <summary>
        /// Membership and duplicate checks use the set's equality for ICallemexEntity, so an entity
        /// counted as equal to one already present is not added again.
        /// </summary>
        internal HashSet<ICallemexEntity> ObjectsInContext;

        public EntityContext()
        {
            this.ObjectsInContext = new HashSet<ICallemexEntity>();
        }

        public void ApplyChanges(ICallemexEntity entity)
        {
            RecursiveAddObject(entity);
        }

        public void ClearContext()
        {
            this.ObjectsInContext.Clear();
        }


        public void InternalApplyChanges(ICallemexEntity entity)
        {
            ObjectsInContext.Add(entity);
        }



        /// <summary>
        /// Adding the entity before visiting its navigation entities makes an already-present
        /// entity stop the walk, so cycles in the graph end instead of recursing forever.
        /// </summary>
        private void RecursiveAddObject(ICallemexEntity entity)
        {
            if (ObjectsInContext.Contains(entity))
            {
                return;
            }
            ObjectsInContext.Add(entity);

            foreach (ICallemexEntity navigationEntity in entity.AllNavigationEntities)
            {
                RecursiveAddObject(navigationEntity);
            }
        }

        /// <summary>
        /// Creates a bare entity carrying only the id and state, with no other data loaded.
        /// </summary>
        internal T CreateEntryInContextWithId<T>(ObjectState entityState, int id) where T : CallemexEntity, new()
        {
            var newEntity = new T();
            newEntity.InternalSetId(id);
            newEntity.ChangeTracker.State = entityState;

            ObjectsInContext.Add(newEntity);

            return newEntity;
        }


        /// <summary>
        /// With ids [1, 2, 3] and an entity of exact type T with Id 2 already present, entity 2 is
        /// marked Deleted and new Deleted entities are created for 1 and 3.
        /// </summary>
        public void AddDeletedEntitiesToContextById<T>(List<int> ids) where T : CallemexEntity, new()
        {
            var existingEntities = ObjectsInContext.Where((ICallemexEntity e) =>
                {
                    return e.GetType() == typeof(T);
                }
             ).Where((e) => { return ids.Contains(e.Id); }).ToList();

            foreach (var entity in existingEntities)
            {
                entity.ChangeTracker.State = ObjectState.Deleted;
            }

            // Except yields distinct values, so an id listed twice creates only one new entity.
            foreach (var id in ids.Except(existingEntities.Select((e) => { return e.Id; })))
            {
                var newEntity = new T();
                newEntity.InternalSetId(id);
                newEntity.ChangeTracker.State = ObjectState.Deleted;

                ObjectsInContext.Add(newEntity);
            }            
        }


        public IEnumerable<ICallemexEntity> GetObjectStateEntries(ObjectState entityState)
        {

            // The state is tested with a bitwise AND, so a combined value such as Added | Modified
            // matches entities in either state.
            return ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; });
        }

        public bool Contains(CallemexEntity result)
        {
            return this.ObjectsInContext.Contains(result);
        }

        public void Remove(ICallemexEntity entity)
        {
            this.ObjectsInContext.Remove(entity);
        }

        public IEnumerable<ICallemexEntity> GetObjectStateEntries()
        {
            // Uses the union of these four states, so an entity whose state shares no bit with
            // them is left out.
            const ObjectState entityState = ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified | ObjectState.Deleted;
            return ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; });
        }

        public IEnumerable<T> GetObjectStateEntries<T>(ObjectState entityState)
        {            
            // Matches the exact runtime type only, so subclasses of T are excluded; the cast goes
            // through object because T is unconstrained.
            return
                ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; })
                    .Where((e) => { return e.GetType() == typeof(T); })
                    .Select((e) => { return (T)(object)e; });
        }

        public IEnumerable<T> GetObjectStateEntries<T>()
        {
            const ObjectState entityState = ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified | ObjectState.Deleted;
            return
                ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; })
                    .Where((e) => { return e.GetType() == typeof(T); })
                    .Select((e) => { return (T)(object)e; });
        }

        /// <summary>
        /// Unlike the exact-type queries above, OfType also returns entities of types derived from
        /// T.
        /// </summary>
        internal IEnumerable<T> GetObjectStateEntriesOfType<T>(ObjectState entityState)
        {
            return ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; }).OfType<T>();
        }

        public IEnumerable<T> GetValidEntriesOfObjectStateOfType<T>(ObjectState entityState) where T : CallemexEntity
        {            
            // Also drops entities whose IsEntityValid is false.
            return ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; }).OfType<T>().Where((e)=>{return e.IsEntityValid;});
        }

        internal IEnumerable<CallemexEntity> GetValidEntriesOfObjectState(ObjectState entityState)
        {
            return ObjectsInContext.Where((e) => { return (e.ChangeTracker.State & entityState) != 0; }).OfType<CallemexEntity>().Where((e) => { return e.IsEntityValid; });
        }

        internal void DetachAllDeletedEntities()
        {
            // Uses an exact equality test rather than the bitwise check, so only valid entities
            // whose state is Deleted and nothing else are removed.
            var deletedEntries = ObjectsInContext.Where((e) => { return e.ChangeTracker.State == ObjectState.Deleted; }).Where((e)=>{return e.IsEntityValid;}).ToList();
            foreach (var deletedEntry in deletedEntries)
            {
                ObjectsInContext.Remove(deletedEntry);
            }
        }
    }
}
