/*
 * Wraps a DB.ActivityType row, which is read and written through the shared SharedNameBaseSet, and
 * keeps its one-to-many link to ProductionDispositionHistory entities in step with the underlying
 * poco. A new instance creates its own poco in the Added state and stamps it with the ActivityType
 * name space. An instance built from a loaded poco wraps it as Unchanged. The
 * ProductionDispositionHistories collection is built on first use from the poco's list, and its
 * change handler then pushes later adds and removes back into the poco list, into each child's
 * back-reference and into the change tracker. Bulk loading re-reads rows without tracking and
 * copies their values into the entities while tracking is paused.
 */
namespace Callemex.Entities
{
    extern alias CallemexPocoEntitiesAlias;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    using CallemexPocoEntitiesAlias;
    using DB = CallemexPocoEntitiesAlias::GARRALIN.Kingdom.POCO;

    #region Entity Class

    /// <summary>
    /// Entity for an activity type kept in the shared name table; IsReference preserves object
    /// identity during data-contract serialization, and the KnownType entry lets history children
    /// travel with it.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProductionDispositionHistory))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ActivityType : SharedNameBase
    {
        #region Private Methods

        /// <summary>
        /// Name space value that CustomInitialization writes into pocos that have not been saved
        /// yet.
        /// </summary>
        internal static string _NameSpaceCondition = "ActivityType";

        internal override void CustomInitialization()
        {
            // Only a poco without a positive Id is treated as new, so a loaded row with Id 7 keeps
            // the name space it was stored with.
            if (PocoInstance.Id <= 0 )
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Builds a query selection over ActivityType with DB.SharedNameBase as the poco type,
        /// because these rows come from SharedNameBaseSet; the as casts yield null when the generic
        /// arguments are not ActivityType.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, 
            Expression<Func<TEntity, TResult>> originalExpression, 
            int currentAuthorId)
        {              
            return new SelectedKingdomQueryable<ActivityType, DB.SharedNameBase, TResult>(
                kingdomQueryable as IKingdomQueryable<ActivityType>, 
                originalExpression as Expression<Func<ActivityType, TResult>>, 
                currentAuthorId);
        }


        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No projection is supplied, so the selection yields whole entities.
            Expression<Func<ActivityType, TEntity>> originalExpression = null; 
            return
                new SelectedKingdomQueryable<ActivityType, DB.SharedNameBase, TEntity>(
                kingdomQueryable as IKingdomQueryable<ActivityType>, 
                originalExpression, 
                currentAuthorId);
        }

        #endregion Public Methods

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new DB.ActivityType();
            // A brand-new poco starts as Added with the Create option, so change tracking treats
            // it as a new row.
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public ActivityType()
        {
            InitializeNewEntity();
        }

        internal ActivityType(DB.SharedNameBase poco)
        {
            // The as cast leaves PocoInstance null when the poco is another SharedNameBase
            // subtype, while BaseInitialize still receives the original poco.
            PocoInstance = poco as DB.ActivityType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public ActivityType(CRUDOption option)
        {
            InitializeNewEntity();
            // Assigned after InitializeNewEntity so that the caller's option replaces the Create
            // default.
            this.EntityCRUDOption = option;
        }
        #endregion Constructors

        #region Properties

        internal override DB.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        internal DB.ActivityType PocoInstanceActivityType
        {
            get
            {
                return PocoInstance as DB.ActivityType;
            }
        }


        #endregion Properties

        #region Navigation Properties

        [DataMember]
        internal TrackableCollection<ProductionDispositionHistory> ProductionDispositionHistories
        {
            get
            {
                // Built once, on first access, by wrapping each poco child in its entity through
                // GetOrCreateEntity.
                if (this._productionDispositionHistories == null)
                {
                    this._productionDispositionHistories = new TrackableCollection<ProductionDispositionHistory>();
                    foreach (var item in this.PocoInstanceActivityType.ProductionDispositionHistories)
                    {
                        this._productionDispositionHistories.Add(item.GetOrCreateEntity<ProductionDispositionHistory>());
                    }
                    // The handler is subscribed only after the initial fill, so loading the
                    // existing children does not run the fixup and add their pocos to the poco
                    // list a second time.
                    this._productionDispositionHistories.CollectionChanged +=
                        this.FixupProductionDispositionHistories;
                }
                return this._productionDispositionHistories;
            }
        }
        private TrackableCollection<ProductionDispositionHistory> _productionDispositionHistories;

        #endregion Navigation Properties

        #region ICallemexEntity

        public override string EntitySetName
        {
            get
            {
                // Matches the set that UpdateEntitysFromDb queries, since ActivityType rows are
                // read through SharedNameBaseSet.
                return "SharedNameBaseSet";
            }
        }
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                entities.AddRange(base.AllNavigationEntities);
                // Reading the property here triggers the lazy build, so children are included even
                // if nothing accessed the collection before.
                if (!this.ProductionDispositionHistories.IsNullOrEmpty())
                {
                    entities.AddRange(ProductionDispositionHistories);
                }

                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Reports only while the entity is still valid, handing the handler a
            // ConstraintException that names the parent type and this type; the history children
            // are not visited here.
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }


        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        #endregion ICallemexEntity

        #region Fix up Methods
        private void FixupProductionDispositionHistories(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Changes made while deserializing are skipped, so rebuilding the collection touches
            // neither the poco list nor the change tracker.
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionDispositionHistory item in e.NewItems)
                {
                    // Each added child is linked three ways: its poco joins this poco's list, its
                    // ActivityType points back here, and the tracker records the add under the
                    // navigation name.
                    PocoInstanceActivityType.ProductionDispositionHistories.Add(item.PocoInstance);
                    item.ActivityType = this;

                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionDispositionHistory item in e.OldItems)
                {
                    PocoInstanceActivityType.ProductionDispositionHistories.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so a child that
                    // was already moved to another activity type keeps its new parent.
                    if (ReferenceEquals(item.ActivityType, this))
                    {
                        item.ActivityType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
        }
        #endregion

        #region Methods
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            // Iterates over a copy, so the loop is not disturbed if an assignment alters the
            // collection. The new Id becomes each child's foreign key, and a non-positive Id
            // becomes null: 15 sets ActivityTypeId to 15, while 0 or -3 set it to null.
            foreach (ProductionDispositionHistory item in this.ProductionDispositionHistories.ToList())
            {
                item.ActivityTypeId = id <= 0 ? (int?)null : id;
            }
        }
        #endregion Methods
         #region BulkLoad Methods

        internal override void UpdateEntitysFromDb(
            ObjectContextWrapper context, 
            DB.KingdomContext pocoContext, 
            List<CallemexEntity> entities, 
            int currentAuthorId)
        {
            // Nothing to refresh for a null or empty list or a missing context.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var entityIds = entities.Select(e => e.Id).ToList();

            // Reads the current rows without tracking, limited to the entities' ids, then indexes
            // them by Id and keeps the list of ids that were found.
            var sharedNameBaseSetFromDb = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            Dictionary<int, DB.SharedNameBase> sharedNameBaseFromDbDirectory = sharedNameBaseSetFromDb.ToDictionary(e => e.Id);
            List<int> preLoadIds = sharedNameBaseSetFromDb.Select(e => e.Id).ToList();

            // Each item is cast to ActivityType, so a list holding any other entity type throws
            // InvalidCastException.
            foreach (ActivityType entity in entities)
            {
                // An entity whose Id has no row in the database is left untouched.
                if (IdDoesNotExistsInDatabase(preLoadIds, entity))
                {
                    continue;
                }

                // This cast throws if the row with that Id is a different SharedNameBase subtype.
                var poco = (DB.ActivityType)sharedNameBaseFromDbDirectory[entity.Id];

                // Tracking is paused while the row's values are copied in, so the copy is not
                // recorded as user edits; the BulkLoad flag stays set on the entity after tracking
                // resumes.
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();

            }
           
        }
        #endregion BulkLoad Methods
    }
    #endregion Entity Class
}
