namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010"), System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownType(typeof(Callemex.Entities.DrillShow))]
    [System.Runtime.Serialization.KnownType(typeof(Callemex.Entities.CoreSampleDescription))]
    [System.Runtime.Serialization.KnownType(typeof(Callemex.Entities.CoreDescription))]
    [System.Runtime.Serialization.KnownType(typeof(Callemex.Entities.CoreRecoveryOperation))]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ShowType : Callemex.Entities.SharedNameBase
    {
        #region Internal Methods
    
        internal override void CustomInitialization()
        {
            // following statements are required for adding operation.
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = ShowType._NameSpaceCondition;
            }
        }

        internal GARRALIN.Kingdom.POCO.ShowType PocoInstanceShowType
        {
            get
            {
                return this.PocoInstance as GARRALIN.Kingdom.POCO.ShowType;
            }
        }
        #endregion
    
        #region Factory Method
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Callemex.Entities.ShowType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.ShowType>, originalExpression as Expression<Func<Callemex.Entities.ShowType, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<Callemex.Entities.ShowType, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<Callemex.Entities.ShowType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.ShowType>, originalExpression, currentAuthorId);
        }
        #endregion
    
        #region Constructors
        private void InitializeNewEntity() 
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.ShowType();
            base.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
    
        /// <summary>
        /// Initializes a new ShowType instance.
        /// </summary>
        public ShowType()
        {
            InitializeNewEntity();
        }

        internal ShowType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            this.PocoInstance = poco as GARRALIN.Kingdom.POCO.ShowType;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new ShowType instance.
        /// </summary>
        public ShowType(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #endregion
    
        #region Properties
    
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
    	#endregion


        #region Navigation Properties
        
        [DataMember]
        internal Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillShow> DrillShows
        {
            get
            {
                if ((_drillShows == null))
                {
                    _drillShows = new Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillShow>();
                    foreach (var item in this.PocoInstanceShowType.DrillShows)
                    {
                        _drillShows.Add(item.GetOrCreateEntity<Callemex.Entities.DrillShow>());
                    }
    
                    _drillShows.CollectionChanged += FixupDrillShows;
                }
                return _drillShows;
            }
        }
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.DrillShow> _drillShows;
        
        [DataMember]
        internal Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreSampleDescription> CoreSampleDescriptions
        {
            get
            {
                if ((_coreSampleDescriptions == null))
                {
                    _coreSampleDescriptions = new Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreSampleDescription>();
                    foreach (var item in this.PocoInstanceShowType.CoreSampleDescriptions)
                    {
                        _coreSampleDescriptions.Add(item.GetOrCreateEntity<Callemex.Entities.CoreSampleDescription>());
                    }
    
                    _coreSampleDescriptions.CollectionChanged += FixupCoreSampleDescriptions;
                }
                return _coreSampleDescriptions;
            }
        }
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreSampleDescription> _coreSampleDescriptions;
        
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreDescription> CoreDescriptions
        {
            get
            {
                if ((_coreDescriptions == null))
                {
                    _coreDescriptions = new Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreDescription>();
                    foreach (var item in this.PocoInstanceShowType.CoreDescriptions)
                    {
                        _coreDescriptions.Add(item.GetOrCreateEntity<Callemex.Entities.CoreDescription>());
                    }
    
                    _coreDescriptions.CollectionChanged += FixupCoreDescriptions;
                }
                return _coreDescriptions;
            }
        }
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreDescription> _coreDescriptions;
        
        [DataMember]
        public Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreRecoveryOperation> CoreRecoveryOperations
        {
            get
            {
                if ((_coreRecoveryOperations == null))
                {
                    _coreRecoveryOperations = new Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreRecoveryOperation>();
                    foreach (var item in this.PocoInstanceShowType.CoreRecoveryOperations)
                    {
                        _coreRecoveryOperations.Add(item.GetOrCreateEntity<Callemex.Entities.CoreRecoveryOperation>());
                    }
    
                    _coreRecoveryOperations.CollectionChanged += FixupCoreRecoveryOperations;
                }
                return _coreRecoveryOperations;
            }
        }
        private Callemex.Data.Objects.TrackableCollection<Callemex.Entities.CoreRecoveryOperation> _coreRecoveryOperations;
        #endregion
    
        #region ChangeTracking
        #region Association Fixup
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public override string EntitySetName
        {
            get
            {
                return "SharedNameBaseSet";
            }
       }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavigationEntities = new List<ICallemexEntity>();
                allNavigationEntities.AddRange(base.AllNavigationEntities);
        
                if (!DrillShows.IsNullOrEmpty())
                {
                    allNavigationEntities.AddRange(DrillShows);
                }
                if (!CoreSampleDescriptions.IsNullOrEmpty())
                {
                    allNavigationEntities.AddRange(CoreSampleDescriptions);
                }
                if (!CoreDescriptions.IsNullOrEmpty())
                {
                    allNavigationEntities.AddRange(CoreDescriptions);
                }
                if (!CoreRecoveryOperations.IsNullOrEmpty())
                {
                    allNavigationEntities.AddRange(CoreRecoveryOperations);
                }
        		return allNavigationEntities;
            }       
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                Properties.Resources.InvalidParent, 
                                                patentEntity.GetType().Name, 
                                                this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
    		base.ClearNavigationProperties();
        }

        /// <summary>
        /// Fixup ShowType to DrillShow when an item is added or removed.
        /// </summary>
        private void FixupDrillShows(object sender, NotifyCollectionChangedEventArgs e)
        {
            // When deserializing, the Change Tracker will handle fixup
            if (this.IsDeserializing) 
            {
                return;
            }	
        
            if (e.NewItems != null)
            {
                foreach (Callemex.Entities.DrillShow item in e.NewItems)
                {
                    this.PocoInstanceShowType.DrillShows.Add(item.PocoInstance);
                    item.ShowType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillShows");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Callemex.Entities.DrillShow item in e.OldItems)
                {
                    this.PocoInstanceShowType.DrillShows.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ShowType, this))
                    {
                        item.ShowType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillShows");
                }
            }
        }
        /// <summary>
        /// Fixup ShowType to CoreSampleDescription when an item is added or removed.
        /// </summary>
        private void FixupCoreSampleDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            // When deserializing, the Change Tracker will handle fixup
            if (this.IsDeserializing) 
            {
                return;
            }	
        
            if (e.NewItems != null)
            {
                foreach (Callemex.Entities.CoreSampleDescription item in e.NewItems)
                {
                    this.PocoInstanceShowType.CoreSampleDescriptions.Add(item.PocoInstance);
                    item.ShowType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Callemex.Entities.CoreSampleDescription item in e.OldItems)
                {
                    this.PocoInstanceShowType.CoreSampleDescriptions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ShowType, this))
                    {
                        item.ShowType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }
        }
        /// <summary>
        /// Fixup ShowType to CoreDescription when an item is added or removed.
        /// </summary>
        private void FixupCoreDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            // When deserializing, the Change Tracker will handle fixup
            if (this.IsDeserializing) 
            {
                return;
            }	
        
            if (e.NewItems != null)
            {
                foreach (Callemex.Entities.CoreDescription item in e.NewItems)
                {
                    this.PocoInstanceShowType.CoreDescriptions.Add(item.PocoInstance);
                    item.ShowType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreDescriptions");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Callemex.Entities.CoreDescription item in e.OldItems)
                {
                    this.PocoInstanceShowType.CoreDescriptions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ShowType, this))
                    {
                        item.ShowType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreDescriptions");
                }
            }
        }
        /// <summary>
        /// Fixup ShowType to CoreRecoveryOperation when an item is added or removed.
        /// </summary>
        private void FixupCoreRecoveryOperations(object sender, NotifyCollectionChangedEventArgs e)
        {
            // When deserializing, the Change Tracker will handle fixup
            if (this.IsDeserializing) 
            {
                return;
            }	
        
            if (e.NewItems != null)
            {
                foreach (Callemex.Entities.CoreRecoveryOperation item in e.NewItems)
                {
                    this.PocoInstanceShowType.CoreRecoveryOperations.Add(item.PocoInstance);
                    item.ShowType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreRecoveryOperations");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Callemex.Entities.CoreRecoveryOperation item in e.OldItems)
                {
                    this.PocoInstanceShowType.CoreRecoveryOperations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ShowType, this))
                    {
                        item.ShowType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreRecoveryOperations");
                }
            }
        }
	    #endregion

        /// <summary>
		/// Sets the id and updates the show type id of all associated entities.
		/// </summary>
		/// <param name="id">The id.</param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in this.DrillShows.ToList())
            {
                item.ShowTypeId = id <=0 ? (int?)null : id;
            }
            foreach (var item in this.CoreSampleDescriptions.ToList())
            {
                item.ShowTypeId = id <=0 ? (int?)null : id;
            }
            foreach (var item in this.CoreDescriptions.ToList())
            {
                item.ShowTypeId = id <=0 ? (int?)null : id;
            }
            foreach (var item in this.CoreRecoveryOperations.ToList())
            {
                item.ShowTypeId = id <=0 ? (int?)null : id;
            }
        }

        #endregion

        #region BulkData Loading
        internal override void UpdateEntitysFromDb(
            Callemex.Data.Objects.ObjectContextWrapper context,
            GARRALIN.Kingdom.POCO.KingdomContext pocoContext,
            List<CallemexEntity> entities,
            int currentAuthorId)
        {
            if ((entities == null) || (entities.Count() == 0) || pocoContext == null)
                return;
            
            var ids = entities.Select(e => e.Id).ToList();
            var alpPocoEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dic = alpPocoEntities.ToDictionary(e => e.Id);
            var pocoIds = alpPocoEntities.Select(e => e.Id).ToList();
            
            // For checkin after operation complete, these entities might be delete by user.
            foreach (Callemex.Entities.ShowType e in entities)
            {
                if (IdDoesNotExistsInDatabase(pocoIds, e))
                {
                    continue;
                }
                
                GARRALIN.Kingdom.POCO.ShowType alp = (GARRALIN.Kingdom.POCO.ShowType)dic[e.Id];

                e.StopTracking();
                e.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(alp);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                
                e.StartTracking();
            }
        }
        #endregion
    
        #region Internal Data
        internal static string _NameSpaceCondition = "ShowType";
        #endregion
        #region Internal Methods
        #endregion
    }
}
