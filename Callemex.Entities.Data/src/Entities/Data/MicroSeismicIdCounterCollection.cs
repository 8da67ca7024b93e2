/*
 * Hands out entity IDs in blocks of 100 reserved from a database table of per-entity counters.
 * SetNextID asks GetCounter for the in-memory counter keyed by the entity's object name;
 * GetCounter creates it on first use and, when its range is used up, reserves a fresh block
 * through ReserveIdRangeInDatabase. That reservation reads and advances the stored NextId in a
 * separate context built from the same connection string, then saves at once. Counters are held
 * per instance, so each collection draws from its own reserved blocks.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Linq;
    using Callemex;
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using Callemex.Entities.Data.Properties;
    using Callemex.Entities.Files;
    
    internal
      class MicroSeismicIdCounterCollection
    {
        /// <summary>
        /// One counter per entity name, found by comparing each counter's TableGuid with that name.
        /// </summary>
        private HashSet<IdCounter> _counters = new HashSet<IdCounter>();

        #region constructors
        public MicroSeismicIdCounterCollection(IMicroSeismicModelEntities context)
        {
            Context = context;
        }
        #endregion

        #region properties
        internal bool IsMemoryContext
        {
            get;
            set;
        }

        internal IMicroSeismicModelEntities Context
        {
            get;
            set;
        }
        #endregion

        #region methods
        public void SetNextID(CallemexEntity entity)
        {
            string objectName = entity.GetObjectName();
            // An entity without an object name has no counter to draw from, so it is rejected
            // before any lookup.
            if (string.IsNullOrEmpty(objectName)) { throw new InvalidOperationException(); }
            IdCounter counter = GetCounter(objectName);
            entity.SetIdAndUpdateItsAssociationReferenceId(counter.GetNext());
        }

        internal IdCounter GetCounter(string entityName)
        {
            IdCounter counter = _counters
                .Where(c => c.TableGuid == entityName)
                .FirstOrDefault();
            if (counter.IsNull())
            {
                counter = new IdCounter(entityName);
                _counters.Add(counter);
            }
            if (counter.IsRangeExhausted)
            {
                // The block size 100 here must match the step added to NextId in
                // ReserveIdRangeInDatabase, or reserved blocks would overlap or leave gaps.
                counter.SetNext(ReserveIdRangeInDatabase(entityName), 100);
            }
            return counter;
        }
        
        private int ReserveIdRangeInDatabase(string entityName)
        {
            int nextId = -1;

            using (MicroSeismicModelEntities context = GetLocalContext())
            {
                var entityTableCounter = GetEntityTableCounter(entityName, context.EntityTableInfoSet);
                if (entityTableCounter.IsNull())
                {
                    return nextId;
                }
                // A stored counter below IdCounter.MinimumId is raised first, so the first block
                // starts at the minimum.
                if (entityTableCounter.NextId < IdCounter.MinimumId)
                {
                    entityTableCounter.NextId = IdCounter.MinimumId;
                }
                nextId = entityTableCounter.NextId;
                // For example, a stored NextId of 200 gives this caller 200 and leaves 300 for the
                // next reservation.
                entityTableCounter.NextId += 100;

                // Saving at once persists the advance so the next reservation reads the new value.
                context.SaveChanges();
            }
            

            return nextId;
        }
               
        /// <summary>
        /// Don't use the context passed into the constructor to get the next ID. This will cause a conflict between contexts.
        /// This way there will not be conflict between separate MicroSeismicModelEntities contexts.
        /// </summary>
        /// <returns></returns>
        private MicroSeismicModelEntities GetLocalContext()
        {
            return new MicroSeismicModelEntities(Context.ConnectionString);
        }
        #endregion

        #region helper methods
        internal static EntityTableInfo GetEntityTableCounter(string entityName, IObjectSet<EntityTableInfo> tableNameSet)
        {
            // A missing row throws rather than returning null.
            var entityTableCounter =  tableNameSet.Where(t => t.EntityName == entityName).FirstOrDefault();
            if (entityTableCounter.IsNull())
            {
                throw new InvalidOperationException(entityName + " not found in Table Names.");
            }
            return entityTableCounter;
        }
        #endregion
    }
}
