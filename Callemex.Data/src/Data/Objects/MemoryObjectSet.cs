namespace Callemex.Data.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Linq;
    using System.Linq.Expressions;
    using Callemex.Entities;

    /// <summary>
    /// An entity set held in memory for a MemoryObjectContext: it is queried with LINQ to Objects,
    /// and SaveChanges drops the deleted entities and marks the rest Unchanged.
    /// </summary>
    public class MemoryObjectSet<TEntity> : IObjectSet<TEntity>, IMemoryObjectSet
        where TEntity : CallemexEntity
    {
        private readonly List<TEntity> _entities = new List<TEntity>();

        public MemoryObjectSet(MemoryObjectContext context)
        {
            Context = context;
        }

        public MemoryObjectContext Context { get; private set; }

        public string EntitySetName { get; set; }

        public EntitySet EntitySet { get; set; }

        /// <summary>
        /// A new entity is tracked as Added.
        /// </summary>
        public void AddObject(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            if (!_entities.Contains(entity))
            {
                _entities.Add(entity);
            }

            entity.ChangeTracker.State = ObjectState.Added;
        }

        /// <summary>
        /// An existing entity joins the set as Unchanged.
        /// </summary>
        public void Attach(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            if (!_entities.Contains(entity))
            {
                _entities.Add(entity);
            }

            entity.ChangeTracker.State = ObjectState.Unchanged;
        }

        /// <summary>
        /// An entity never saved leaves at once; a saved one is marked Deleted until SaveChanges.
        /// </summary>
        public void DeleteObject(TEntity entity)
        {
            if (entity.ChangeTracker.State == ObjectState.Added)
            {
                _entities.Remove(entity);
                return;
            }

            entity.ChangeTracker.State = ObjectState.Deleted;
        }

        public void Detach(TEntity entity)
        {
            _entities.Remove(entity);
        }

        /// <summary>
        /// Returns the number of entities that were added, changed or deleted.
        /// </summary>
        public int SaveChanges()
        {
            var changed = _entities.Where(e => e.ChangeTracker.State != ObjectState.Unchanged).ToList();
            foreach (var entity in changed)
            {
                if (entity.ChangeTracker.State == ObjectState.Deleted)
                {
                    _entities.Remove(entity);
                }
                else
                {
                    entity.ChangeTracker.AcceptChanges();
                }
            }

            return changed.Count;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return _entities.Where(e => e.ChangeTracker.State != ObjectState.Deleted).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression
        {
            get { return Queryable.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return Queryable.Provider; }
        }

        private IQueryable<TEntity> Queryable
        {
            get { return this.AsEnumerable().AsQueryable(); }
        }
    }
}
