using System.Collections.Generic;
using System.Linq;
using System;
using System.Linq.Expressions;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.CodeDom.Compiler;
using System.Data.Entity;
using System.Runtime.Serialization;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(CompletionSqueeze))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class SqueezeType : SharedNameBase
    {
        private TrackableCollection<CompletionSqueeze> _completionSqueezes;

        internal override void CustomInitialization()
        {
            //if POCO is created by user and is not loaded with DB then set NameSpaceName at construction-time
            //otherwise DB linq will always overwrite this value even if user changes it
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }


        #region PocoInstance
        internal GARRALIN.Kingdom.POCO.SqueezeType PocoInstanceSqueezeType
        {
            get
            {
                return PocoInstance as GARRALIN.Kingdom.POCO.SqueezeType;
            }
        }
        #endregion PocoInstance


        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SqueezeType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(
                kingdomQueryable as IKingdomQueryable<SqueezeType>, originalExpression as Expression<Func<SqueezeType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SqueezeType, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<SqueezeType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(
                kingdomQueryable as IKingdomQueryable<SqueezeType>, originalExpression, currentAuthorId);
        }

        void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SqueezeType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        public SqueezeType()
        {
            InitializeNewEntity();
        }

        internal SqueezeType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.SqueezeType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public SqueezeType(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #region Navigation Property methods

        #region many-to-one/one-to-many/one-to-one relationship
        #region One-to-Many
        [DataMember]
        internal TrackableCollection<CompletionSqueeze> CompletionSqueezes
        {
            get
            {
                if (_completionSqueezes == null)
                {
                    _completionSqueezes = new TrackableCollection<CompletionSqueeze>();
                    foreach (var pocoEntity in this.PocoInstanceSqueezeType.CompletionSqueezes)
                        _completionSqueezes.Add(pocoEntity.GetOrCreateEntity<CompletionSqueeze>());

                    _completionSqueezes.CollectionChanged += FixupCompletionSqueezes;
                }
                return _completionSqueezes;
            }
        }
        #endregion
        #endregion

        #endregion


        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        #region Navigation Entities
        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                list.AddRange(base.AllNavigationEntities);
                if (!CompletionSqueezes.IsNullOrEmpty()) list.AddRange(CompletionSqueezes);
                return list;
            }
        }
        #endregion Navigation Entities

        #region MarkSelfAndAllChildInvalid
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {

            if (IsEntityValid)
            {
                string error = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name,
                                             GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }
        #endregion MarkSelfAndAllChildInvalid

        #region Clear Navigation Methods

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();

        }
        #endregion Clear Navigation Methods

        #region Fixup
        private void FixupCompletionSqueezes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
            foreach (CompletionSqueeze item in e.NewItems)
            {
            // Set the item in the relationship.
            PocoInstanceSqueezeType.CompletionSqueezes.Add(item.PocoInstance);
            item.SqueezeType = this;

                // Add the item to the change tracker.

                    this.FixupChangeTrackerForAddedItemOneToMany(item, "CompletionSqueezes");

            }
            }

            if (e.OldItems != null)
            {
            foreach (CompletionSqueeze item in e.OldItems)
            {

            // Reset the item in the relationship.
            PocoInstanceSqueezeType.CompletionSqueezes.Remove(item.PocoInstance);

            if (item.SqueezeType == this)
            {
            item.SqueezeType = null;
            }

                // Record the removed item in the change tracker.

                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionSqueezes");
                
            }
            }
        }

        #endregion // Fixup

        #region  ICallemexEntity methods
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in CompletionSqueezes.ToList())
            {
                item.SqueezeTypeId = id <= 0 ? new int?() : id;
            }
        }
        #endregion
        #region Update Entities Db load

        /// <summary>
        /// For bulk scenario, update entities in collection from Database
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext,
            List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            //go to db
            var ids = entities.Select(e => e.Id).ToList();
            var query = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);

            var flatResults = query.ToDictionary(e => e.Id);
			var ids_db = query.Select(e => e.Id).ToList();
			
			foreach (SqueezeType entity in entities) 
			{
				if (!IdDoesNotExistsInDatabase(ids_db, entity))
				{
					var pocoEntity = ((GARRALIN.Kingdom.POCO.SqueezeType)flatResults[entity.Id]);
					entity.StopTracking();
					entity.BulkActions |= BulkActionFlags.BulkLoad;
					entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
					entity.RemoveModifiedNavigationPropertyFromModifiedList();
					entity.StartTracking();
				}
			}

        }
		
        #endregion Update Entities Db load

        internal static string _NameSpaceCondition = "SqueezeType";
    }
}
