using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(global::Callemex.Entities.DrillCasing))]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class CasingType : SharedNameBase
    {
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
                PocoInstance.NameSpaceName = _NameSpaceCondition;
        }
        internal POCO.CasingType PocoInstanceCasingType
        {
            get
            {
                return PocoInstance as POCO.CasingType;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CasingType, POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<CasingType>, originalExpression as System.Linq.Expressions.Expression<Func<CasingType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<CasingType, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<CasingType, POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<CasingType>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.CasingType();
            this.BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public CasingType()
        {
            this.InitializeNewEntity();
        }

        internal CasingType(POCO.SharedNameBase poco)
        {
            PocoInstance = poco as POCO.CasingType;
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public CasingType(CRUDOption option)
        {
            this.InitializeNewEntity();
            EntityCRUDOption = option;
        }
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }


        #region Navigation Properties

        [System.Runtime.Serialization.DataMember()]
        internal TrackableCollection<DrillCasing> DrillCasings
        {
            get
            {
                if (_drillCasings == null)
                {
                    _drillCasings = new TrackableCollection<DrillCasing>();
                    foreach (var item in PocoInstanceCasingType.DrillCasings) { _drillCasings.Add(item.GetOrCreateEntity<DrillCasing>()); }
                    _drillCasings.CollectionChanged += FixupDrillCasings;
                }
                return _drillCasings;
            }
        }
        private TrackableCollection<DrillCasing> _drillCasings;

        #endregion
        


        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        #region Foreign Keys


        #endregion

        /// <summary>
        /// All the direct child navigation property Callemex entities (including navigation collection enities)
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                //override here - add any navigation Callemex entities so cloning and validation will be done
                var list = new List<ICallemexEntity>();
                list.AddRange(base.AllNavigationEntities);

                if (!DrillCasings.IsNullOrEmpty()) list.AddRange(DrillCasings);

                return list;
            }
        }

        #region mark all child invalid - called when parent is marked as invalid while importing
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid == true)
            {
                var errorMsg = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMsg));
            }
        }
        #endregion
        #region Navigation Fixups

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        void FixupDrillCasings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                //Fix up parent "this.DrillCasings.CasingType <- this"
                foreach (DrillCasing item in e.NewItems)
                {
                    this.PocoInstanceCasingType.DrillCasings.Add(item.PocoInstance);
                    item.CasingType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillCasings");
                    //Don't add association reference id here - this will overwrite existing association reference id if any (references from one to many as we need to add One on many side
                }
            }
            if (e.OldItems != null)
            {
                //Fix up parent "this.DrillCasings.CasingType <- this"
                foreach (DrillCasing item in e.OldItems)
                {
                    this.PocoInstanceCasingType.DrillCasings.Remove(item.PocoInstance);
                    if (item.CasingType == this)
                    {
                        item.CasingType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillCasings");
                    //Don't remove associaiton reference id here for now - this will overwrite existing association reference id if any
                }
            }

        }

        #endregion
        #region update collection property child id
        /// <summary>
        /// required when parent id (int) is not nullable (on non nullable navigation properties)
        /// then parent id field when inserted (value added) in ancher table will be 0
        /// So we have use int way to associate child entity with the current entity
        /// we can set all child where id = 0
        /// this issue doesn't not occures when ancher side id is null - update will make it null
        /// but on not nullable with nav property (one to many) only the child id is changed with related id as this is always not nullable
        /// </summary>
        /// <param name="id"></param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (var item in DrillCasings.ToList())
                item.CasingTypeId = id <= 0 ? (int?)null : id;
        }
        #endregion


        internal static String _NameSpaceCondition = "CasingType";
        
        #region BulkLoad

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            //This method is called from the BulkGet() method
            //01. 
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;            

            //02\\. QUERY DATABASE FOR THE input entities            
            //These are the entity ids for the input entities
            var entityIds = entities.Select(e => e.Id).ToList();
            //Query the database for poco objects with database state (from the input entities list). FIRST QUERY
            var pocoEntityQuery = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            //convert the POCO objects list to list - FIRST EXECUTION, Marked .ToList
            var pocoEntities = pocoEntityQuery.ToList();


            //03. This Dictionary is used to overwrite CALLEMEX model instance with database values - (usign extension method) for en entity which are available (from DB) in kingdom/database
            var pocoEntitiesDictionary = pocoEntities.ToDictionary(e => e.Id);


            //04\\. QUERY DATABASE FOR THE EXISTING IDs for these entities
            //SECOND QUERY - the query will be combained with the previous query
            var existingIdsQuery = pocoEntityQuery.Select(e => e.Id);
            //THIRD QUERY - To check existing ids (to find out deleted id) - It combains second with first query
            var existingIds = existingIdsQuery.ToList();

            // Entities may be missing if there is a delete conflict.
            foreach (CasingType entity in entities)
            {
                if (IdDoesNotExistsInDatabase(existingIds, entity))
                    continue;

                //05. Get the database poco entity for this instance using the dictionary
                var dbEntity = (POCO.CasingType)pocoEntitiesDictionary[entity.Id];

                //06. This will disable BulkActions flags for this entity to disable posting changes to des
                //It'd internally create change tracker
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;

                //07. This will transfer values from Kingdom values to CALLEMEX values - TimeStamp will turn the State to Unchanged - this will avoid context attach for all entities here
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        #endregion
    }
}
