using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.CodeDom.Compiler;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;


namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(ProducingField))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public  class BasinName : SharedNameBase
    {
        private TrackableCollection<ProducingField> _producingFields;

        internal override void CustomInitialization()
        {
            if ( PocoInstance.Id <= 0 )
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        internal GARRALIN.Kingdom.POCO.BasinName PocoInstanceBasinName
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.BasinName; }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<global::Callemex.Entities.BasinName, GARRALIN.Kingdom.POCO.SharedNameBase, TResult> (kingdomQueryable as IKingdomQueryable<global::Callemex.Entities.BasinName>, originalExpression as System.Linq.Expressions.Expression<Func<global::Callemex.Entities.BasinName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {            
                        System.Linq.Expressions.Expression<Func<global::Callemex.Entities.BasinName, TEntity>> nullExpression = null;
            return new SelectedKingdomQueryable<global::Callemex.Entities.BasinName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity> (kingdomQueryable as IKingdomQueryable<global::Callemex.Entities.BasinName>, nullExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BasinName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public BasinName()
        {
            InitializeNewEntity();
        }
	
	/// <summary>
        /// Constructor which takes a poco which will become it's inner-poco. This is used by the POCO BasinName when new instances are required to be built (by 'Load', or by lazy initialization.
        /// </summary>
        internal BasinName(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.BasinName;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Construction which takes a CRUD-option to be applied to this newly created entity. When saved withing a CallemexContext, will either insert, update, or delete.
        /// </summary>
        /// <param name="option"> The CRUD option to apply to this newly created entity</param>
        public BasinName(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
 
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }            

        [DataMember]
        internal TrackableCollection<ProducingField> ProducingFields
        {
            get
            {
                if (_producingFields == null)
                {
                    _producingFields = new TrackableCollection<ProducingField>();
                    foreach (IKingdomPocoEntity item in PocoInstanceBasinName.ProducingFields)
                    {
                        _producingFields.Add(item.GetOrCreateEntity<ProducingField>());
                    }
                    _producingFields.CollectionChanged += FixupProducingFields;
                }
                return _producingFields;
            }
        }

        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        public override System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allEntities = new List<ICallemexEntity>();

                allEntities.AddRange(base.AllNavigationEntities);
                if (!ProducingFields.IsNullOrEmpty())
                    allEntities.AddRange(ProducingFields);
                return allEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {                  
            if (IsEntityValid)
            {
                string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);

                errorHandler(this, new System.Data.ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        private void FixupProducingFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProducingField item in e.NewItems)
                {
                    this.PocoInstanceBasinName.ProducingFields.Add(item.PocoInstance); 
                    item.BasinName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProducingFields");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProducingField item in e.OldItems)
                {
                    this.PocoInstanceBasinName.ProducingFields.Remove(item.PocoInstance); 
                    if (item.BasinName == this)
                    {
                        item.BasinName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProducingFields");
                }
            }
        }


        /// <summary>
        /// when 'SaveChanges' is called, and items have been added, the Ids are no longer temporary, as they are
        /// permanent after the save-changes.
        /// There entity as well as all children entities need to have their associated-Ids updated (the framework does
        /// not visit all object-graph entities on save changes.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (ProducingField item in ProducingFields.ToList())
            {
                item.BasinNameId = id > 0 ? (int?)id : null ;
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            List<int> entityIds = entities.Select(t => t.Id).ToList();

            var entitiesFromDb = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, entityIds);

            Dictionary<int, GARRALIN.Kingdom.POCO.SharedNameBase> entitiesFromDbHashedById =
                entitiesFromDb.ToDictionary(e => e.Id);

            List<int> entitiesIdsIds = entitiesFromDb.Select(e => e.Id).ToList();

            foreach (BasinName entity in entities)
            {
                if (IdDoesNotExistsInDatabase(entitiesIdsIds, entity))
                {
                    continue;
                }
                var entityInDb = (GARRALIN.Kingdom.POCO.BasinName)entitiesFromDbHashedById[entity.Id];

                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entityInDb);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        internal static string _NameSpaceCondition = "Basin";
    }
}
