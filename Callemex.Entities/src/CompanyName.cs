using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Objects.DataClasses;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    #region Contexts
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(CompletionPacker))]
    [KnownType(typeof(DrillMudReport))]
    [KnownType(typeof(DrillCasing))]
    [KnownType(typeof(CoreDescription))]
    [KnownType(typeof(CoreRecoveryOperation))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class CompanyName : SharedNameBase
    {
        
    
    	#region Extended Properties
    	#endregion
    	#region Additional Linq Methods
    	#endregion
    	#region Additional Methods
        /// <summary>
        /// Condition, which determine, which entities map to this entity type.
        /// </summary>
        internal static string _NameSpaceCondition = "Company";
        internal override void CustomInitialization()
        {
            if (this.PocoInstance.Id <= 0)
            {
                this.PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }
        internal new GARRALIN.Kingdom.POCO.CompanyName PocoInstanceCompanyName
        {
            get { return this.PocoInstance as GARRALIN.Kingdom.POCO.CompanyName; }
        }
    	public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity , TResult>> originalExpression, int currentAuthorId)
        {
             var pp = new SelectedKingdomQueryable<CompanyName,GARRALIN.Kingdom.POCO.SharedNameBase , TResult>(kingdomQueryable as IKingdomQueryable<CompanyName>, originalExpression as Expression<Func<CompanyName, TResult>>, currentAuthorId);
            return pp;
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<CompanyName, TEntity>> pp = null;
	        var singlePp = new SelectedKingdomQueryable<CompanyName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<CompanyName>, pp, currentAuthorId);
            return singlePp;
        }
    	#endregion

        #region Entity Factory Method

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.CompanyName();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added);
        }
    	/// <summary>
    	/// Default Constructor, which is required by the data contract. All entities must have this contructor.
    	/// </summary>
    	 public CompanyName() : base()
        {
            InitializeNewEntity();
        }
        internal CompanyName(GARRALIN.Kingdom.POCO.SharedNameBase poco): base()
        {
            this.PocoInstance = poco as GARRALIN.Kingdom.POCO.CompanyName;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        /// <param name="option">CRUD option to initialize entity state.</param>
        public CompanyName(Callemex.Entities.CRUDOption option) : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
		#endregion

	
		#region Extended Methods
        #endregion

        #region Navigation Initialization for Eager-Loading
        #endregion

        #region Collection Properties
        [DataMember]
        internal TrackableCollection<CompletionPacker> CompletionPackers
        {
            get
            {
                if (_completionPackers == null)
                {
                    _completionPackers = new TrackableCollection<CompletionPacker>();
                  	foreach (var entity in PocoInstanceCompanyName.CompletionPackers)
                    {
                        _completionPackers.Add(entity.GetOrCreateEntity<CompletionPacker>());
                    }
                    _completionPackers.CollectionChanged += FixupCompletionPackers;
                }
                return _completionPackers;
            }

        }
        private TrackableCollection<CompletionPacker> _completionPackers;

        [DataMember]
        internal TrackableCollection<DrillMudReport> DrillMudReports
        {
            get
            {
                if (_drillMudReports == null)
                {
                    _drillMudReports = new TrackableCollection<DrillMudReport>();
                  	foreach (var entity in PocoInstanceCompanyName.DrillMudReports)
                    {
                        _drillMudReports.Add(entity.GetOrCreateEntity<DrillMudReport>());
                    }
                    _drillMudReports.CollectionChanged += FixupDrillMudReports;
                }
                return _drillMudReports;
            }

        }
        private TrackableCollection<DrillMudReport> _drillMudReports;

        [DataMember]
        internal TrackableCollection<DrillCasing> DrillCasings
        {
            get
            {
                if (_drillCasings == null)
                {
                    _drillCasings = new TrackableCollection<DrillCasing>();
                  	foreach (var entity in PocoInstanceCompanyName.DrillCasings)
                    {
                        _drillCasings.Add(entity.GetOrCreateEntity<DrillCasing>());
                    }
                    _drillCasings.CollectionChanged += FixupDrillCasings;
                }
                return _drillCasings;
            }

        }
        private TrackableCollection<DrillCasing> _drillCasings;

        [DataMember]
        internal TrackableCollection<CoreDescription> CoreDescriptions
        {
            get
            {
                if (_coreDescriptions == null)
                {
                    _coreDescriptions = new TrackableCollection<CoreDescription>();
                  	foreach (var entity in PocoInstanceCompanyName.CoreDescriptions)
                    {
                        _coreDescriptions.Add(entity.GetOrCreateEntity<CoreDescription>());
                    }
                    _coreDescriptions.CollectionChanged += FixupCoreDescriptions;
                }
                return _coreDescriptions;
            }

        }
        private TrackableCollection<CoreDescription> _coreDescriptions;

        [DataMember]
        internal TrackableCollection<CoreRecoveryOperation> CoreRecoveryOperations
        {
            get
            {
                if (_coreRecoveryOperations == null)
                {
                    _coreRecoveryOperations = new TrackableCollection<CoreRecoveryOperation>();
                  	foreach (var entity in PocoInstanceCompanyName.CoreRecoveryOperations)
                    {
                        _coreRecoveryOperations.Add(entity.GetOrCreateEntity<CoreRecoveryOperation>());
                    }
                    _coreRecoveryOperations.CollectionChanged += FixupCoreRecoveryOperations;
                }
                return _coreRecoveryOperations;
            }

        }
        private TrackableCollection<CoreRecoveryOperation> _coreRecoveryOperations;
        #endregion

	#region Entity Recursive Traversing Related
        #endregion

	#region Entity Misc
        #region Kingdom ObjectSet Name

    	public override string EntitySetName
        {
            get
            {
                return "SharedNameBaseSet";
            }
        }
        #endregion

			/// <summary>
        /// Return all child entities
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                list.AddRange(base.AllNavigationEntities);
                if (!CompletionPackers.IsNullOrEmpty())
                    list.AddRange(CompletionPackers);
                if (!DrillMudReports.IsNullOrEmpty())
                    list.AddRange(DrillMudReports);
                if (!DrillCasings.IsNullOrEmpty())
                    list.AddRange(DrillCasings);
                if (!CoreDescriptions.IsNullOrEmpty())
                    list.AddRange(CoreDescriptions);
                if (!CoreRecoveryOperations.IsNullOrEmpty())
                    list.AddRange(CoreRecoveryOperations);
                return list;
            }
        }
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (!this.IsEntityValid)
                return;
            var msg = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
            errorHandler(this, new System.Data.ConstraintException(msg));
        }
        /// <summary>
        /// Sets all navigation properties that are not contained in the model to null.
        /// </summary>
    	protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        #region Fixup Methods
        #endregion
        #endregion

        #region Association Fixup

        private void FixupCompletionPackers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (CompletionPacker item in e.NewItems)
                {
                    PocoInstanceCompanyName.CompletionPackers.Add(item.PocoInstance);
                    item.CompanyName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionPackers");

                }
            }

            if (e.OldItems != null)
            {
                foreach (CompletionPacker item in e.OldItems)
                {
                    PocoInstanceCompanyName.CompletionPackers.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CompanyName, this))
                    {
                        item.CompanyName = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionPackers");
                }
            }
        }

        private void FixupDrillMudReports(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (DrillMudReport item in e.NewItems)
                {
                    PocoInstanceCompanyName.DrillMudReports.Add(item.PocoInstance);
                    item.CompanyName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillMudReports");

                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillMudReport item in e.OldItems)
                {
                    PocoInstanceCompanyName.DrillMudReports.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CompanyName, this))
                    {
                        item.CompanyName = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "DrillMudReports");
                }
            }
        }

        private void FixupDrillCasings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (DrillCasing item in e.NewItems)
                {
                    PocoInstanceCompanyName.DrillCasings.Add(item.PocoInstance);
                    item.CompanyName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillCasings");

                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillCasing item in e.OldItems)
                {
                    PocoInstanceCompanyName.DrillCasings.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CompanyName, this))
                    {
                        item.CompanyName = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "DrillCasings");
                }
            }
        }

        private void FixupCoreDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (CoreDescription item in e.NewItems)
                {
                    PocoInstanceCompanyName.CoreDescriptions.Add(item.PocoInstance);
                    item.CompanyName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreDescriptions");

                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreDescription item in e.OldItems)
                {
                    PocoInstanceCompanyName.CoreDescriptions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CompanyName, this))
                    {
                        item.CompanyName = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "CoreDescriptions");
                }
            }
        }

        private void FixupCoreRecoveryOperations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (CoreRecoveryOperation item in e.NewItems)
                {
                    PocoInstanceCompanyName.CoreRecoveryOperations.Add(item.PocoInstance);
                    item.CompanyName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreRecoveryOperations");

                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreRecoveryOperation item in e.OldItems)
                {
                    PocoInstanceCompanyName.CoreRecoveryOperations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CompanyName, this))
                    {
                        item.CompanyName = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "CoreRecoveryOperations");
                }
            }
        }
        #endregion

        #region Association Referential Id Update
    	internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        	foreach (var child in CompletionPackers.ToList())
            {
                child.CompanyId = id <=0 ? null : (int?)id;
            }
        	foreach (var child in DrillMudReports.ToList())
            {
                child.CompanyNameId = id <=0 ? null : (int?)id;
            }
        	foreach (var child in DrillCasings.ToList())
            {
                child.CompanyNameId = id <=0 ? null : (int?)id;
            }
        	foreach (var child in CoreDescriptions.ToList())
            {
                child.CompanyNameId = id <=0 ? null : (int?)id;
            }
        	foreach (var child in CoreRecoveryOperations.ToList())
            {
                child.CompanyNameId = id <=0 ? null : (int?)id;
            }
        }
        #endregion
        
	#region Table Bulk Load
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var idList = entities.Select(e => e.Id).ToList();
            var entityValues = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, idList);
            var entityValuesDic = entityValues.ToDictionary(e => e.Id);
            var idListFromDb = entityValues.Select(e => e.Id).ToList();
        	foreach (CompanyName entity in entities)
            {
                if(!IdDoesNotExistsInDatabase(idListFromDb, entity))
                {
                var dbEntity = (GARRALIN.Kingdom.POCO.CompanyName)entityValuesDic[entity.Id];
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
                }
            }
        }
        #endregion
    }
    #endregion

}
