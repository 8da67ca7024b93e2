#pragma warning disable 1591

using System;
using System.Data.Entity;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    #region Enums

    #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [global::System.Runtime.Serialization.KnownType(typeof(DrillShow))]

	public class ShowSourceType : SharedNameBase
    {
        #region Instance

        internal override void CustomInitialization()
		{        
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
	    }

        internal global::GARRALIN.Kingdom.POCO.ShowSourceType PocoInstanceShowSourceType
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.ShowSourceType; }
        }

        public override global::Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, 
            global::System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
             return new Callemex.SelectedKingdomQueryable<ShowSourceType, global::GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<ShowSourceType>,
                        originalExpression as global::System.Linq.Expressions.Expression<System.Func<ShowSourceType, TResult>>, currentAuthorId);
        }

		public override global::Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
            global::System.Linq.Expressions.Expression<System.Func<ShowSourceType, TEntity>> selectExp = default(global::System.Linq.Expressions.Expression<System.Func<ShowSourceType, TEntity>>); 
            return new Callemex.SelectedKingdomQueryable<ShowSourceType, global::GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<ShowSourceType>,
                        selectExp, currentAuthorId); 
		}

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ShowSourceType();
            BaseInitialize(PocoInstance, global::Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Constructor called by user.
        /// </summary>
        public ShowSourceType()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// This constructor is for proxy or library internal use only. Users should never call this constructor.
        /// </summary>
        internal ShowSourceType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.ShowSourceType;
            BaseInitialize(poco, global::Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public ShowSourceType(CRUDOption option)
        {
            InitializeNewEntity(); 
            EntityCRUDOption = option;
        }

        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }


        #endregion

        #region Primitive Properties
	
        internal static string _NameSpaceCondition = "ShowSourceType";

        #endregion
        
        #region Navigation Properties

        private Callemex.Data.Objects.TrackableCollection<DrillShow> _drillShows;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        internal Callemex.Data.Objects.TrackableCollection<DrillShow> DrillShows
        {
            get
            {
                if (_drillShows == null)
                {
                    _drillShows = new Callemex.Data.Objects.TrackableCollection<DrillShow>();
                    foreach (global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity entityItem in PocoInstanceShowSourceType.DrillShows)
                    {
                        _drillShows.Add(entityItem.GetOrCreateEntity<global::Callemex.Entities.DrillShow>());
                    }
                    _drillShows.CollectionChanged += FixupDrillShows;
                }
                return _drillShows;
            }
        }

        #endregion

        #region Extended Navigation Properitis

        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        public override global::System.Collections.Generic.IEnumerable<global::Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            { 
                var res = new System.Collections.Generic.List<global::Callemex.Data.Objects.ICallemexEntity>(); 
            res.AddRange(base.AllNavigationEntities);
            if (!DrillShows.IsNullOrEmpty())
            {
                res.AddRange(DrillShows);
            }
            return res;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMessage = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties(); 
        }

        #endregion

        #region Association Fixup

        private void FixupDrillShows(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillShow item in e.NewItems)
                {
                    PocoInstanceShowSourceType.DrillShows.Add(item.PocoInstance);
                    item.ShowSourceType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillShows");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillShow item in e.OldItems)
                {
                    PocoInstanceShowSourceType.DrillShows.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ShowSourceType, this))
                    {
                        item.ShowSourceType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillShows");
                }
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (var item in DrillShows.ToList())
            {
                item.ShowSourceTypeId = id <= 0 ? (int?)null : id;
            }
        }

        internal override void UpdateEntitysFromDb(global::Callemex.Data.Objects.ObjectContextWrapper context,
            global::GARRALIN.Kingdom.POCO.KingdomContext pocoContext, global::System.Collections.Generic.List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = (from e in entities select e.Id).ToList();
            var pocoEntites = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);

            var all = pocoEntites.ToDictionary(e => e.Id);
            var existingIds = (from e in pocoEntites select e.Id).ToList();

            foreach (ShowSourceType e in entities)
            {
                if (IdDoesNotExistsInDatabase(existingIds, e))
                    continue;

                var dbEntity = (GARRALIN.Kingdom.POCO.ShowSourceType)all[e.Id];

                e.StopTracking();
                e.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }

         }

        #endregion

    }

}

#pragma warning restore 1591
