namespace Callemex.Entities
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using System.Collections.Specialized;
    using System.Linq;
    using GARRALIN.Kingdom.POCO.Interfaces;

    #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DrillShow))]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ChromaAnalysis : SharedNameBase
    {
        #region Navigation Property Trackable Collections
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        internal TrackableCollection<DrillShow> DrillShows
        {
            get
            {
                if (_drillShows == null)
                {
                    _drillShows = new TrackableCollection<DrillShow>();
                   	foreach (IKingdomPocoEntity info in PocoInstanceChromaAnalysis.DrillShows)
                    	_drillShows.Add(info.GetOrCreateEntity<DrillShow>());
                   	_drillShows.CollectionChanged += FixupDrillShows;
                }
                return _drillShows;
            }
        }
        private TrackableCollection<DrillShow> _drillShows;

        #endregion

        #region Instance handling

        /// <summary>
        /// Perform initialization operations.
        /// </summary>
        internal override void CustomInitialization()
        {
           	if((int)PocoInstance.Id < 1) //if id is not assigned yet
        		PocoInstance.NameSpaceName = _NameSpaceCondition;
        }

        /// <summary>
        /// when this type of object executes a query, it should be of type ChromaAnalysis
        /// </summary>
        internal static string _NameSpaceCondition = typeof(ChromaAnalysis).Name;

        /// <summary>
        /// Gets the POCO instance as ChromaAnalysis
        /// </summary>
        /// <value>ChromaAnalysis</value>
        internal GARRALIN.Kingdom.POCO.ChromaAnalysis PocoInstanceChromaAnalysis
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.ChromaAnalysis; }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<ChromaAnalysis, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<ChromaAnalysis>, originalExpression as System.Linq.Expressions.Expression<Func<ChromaAnalysis, TResult>>, currentAuthorId);
        }
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<ChromaAnalysis, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<ChromaAnalysis>, null, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ChromaAnalysis();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        /// <summary>
        /// Initializes a new ChromaAnalysis object.
        /// </summary>
        public ChromaAnalysis()
            : base()
        {
            InitializeNewEntity();
        }
        /// <summary>
        /// Initializes a new ChromaAnalysis object, passing in the POCO object.
        /// </summary>
        internal ChromaAnalysis(GARRALIN.Kingdom.POCO.SharedNameBase poco)
            : base() 
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.ChromaAnalysis;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        /// <summary>
        /// Initializes a new ChromaAnalysis object, passing in the CRUD value.
        /// </summary>
        public ChromaAnalysis(CRUDOption option)
            : base()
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

        #endregion


        #region Metadata

    	public override string EntitySetName
    	{
    	    get
    	    {
    	        return "SharedNameBaseSet";
    	    }
    	}

    	protected override void ClearNavigationProperties()
    	{
    		base.ClearNavigationProperties();
    	}

    	public override IEnumerable<ICallemexEntity> AllNavigationEntities
    	{
    		get
    		{
    			List<ICallemexEntity> result = new List<ICallemexEntity>();
    			result.AddRange(base.AllNavigationEntities);
    			if(!DrillShows.IsNullOrEmpty())
    				result.AddRange(DrillShows);
    			return result;
    		}
    	}

    	internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
    	{
    		if (IsEntityValid)
    		{
    			String parentType = patentEntity.GetType().Name;
    			String childeType = GetType().Name;
				String error = String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, parentType, childeType);
				errorHandler(this, new System.Data.ConstraintException(error));
    		}
    	}

        #endregion

        #region FixUp Relationship

        /// <summary>
        /// FixUp On Add or Remove, Sets the Reference child id this parent.
        /// </summary>
    	/// <param name="id">parent id</param>
    	internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (DrillShow childDrillShows in DrillShows.ToList())
            	childDrillShows.ChromaAnalysisId = id > 0 ? (int?)id : null;
        }

    	/// <summary>
        /// Fixup on collection changed of DrillShows
        /// </summary>
        private void FixupDrillShows(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (DrillShow item in e.NewItems)
                {
                    PocoInstanceChromaAnalysis.DrillShows.Add(item.PocoInstance);
                    item.ChromaAnalysis = this;
                    FixupChangeTrackerForAddedItemOneToMany(item,"DrillShows");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillShow item in e.OldItems)
                {
                    PocoInstanceChromaAnalysis.DrillShows.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ChromaAnalysis, this))
                    {
                        item.ChromaAnalysis = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillShows");
                }
            }
        }


        #endregion

        #region Cloning

        /// <summary>
        /// Update update existing entity's properties. Call this method to update existing
        /// entities's properties if you want to preserve it's state, otherwise you will lose
        /// entity's state and all custom properties and everything will be updated.
        /// </summary>
        /// <param name="context">ObjectContext must be of CallemexContext type.</param>
        /// <param name="pocoContext">Underlying poco context</param>
        /// <param name="entities">List of entities to update properties</param>
    	/// <param name="currentAuthorId">Id of the user who is doing action</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, Int32 currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

    		List<Int32> searchedIds = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.SharedNameBase> loadedEntities = pocoContext.SharedNameBaseSet
                                .AsNoTracking()
                                .WhereIn(e => e.Id, searchedIds);
            Dictionary<int, GARRALIN.Kingdom.POCO.SharedNameBase> idToEntity = loadedEntities.ToDictionary(e => e.Id);
    		List<Int32> presentIds = loadedEntities.Select(e=>e.Id).ToList();
            
      		
            foreach (ChromaAnalysis canadianFormat in entities)
            {
                if (IdDoesNotExistsInDatabase(presentIds, canadianFormat))
                    continue;

                GARRALIN.Kingdom.POCO.ChromaAnalysis pocoObject = (GARRALIN.Kingdom.POCO.ChromaAnalysis)idToEntity[canadianFormat.Id];
                canadianFormat.StopTracking();
                canadianFormat.BulkActions |= BulkActionFlags.BulkLoad;
                canadianFormat.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoObject);
                canadianFormat.RemoveModifiedNavigationPropertyFromModifiedList();
                canadianFormat.StartTracking();
            }
        }

        #endregion
    }
}
