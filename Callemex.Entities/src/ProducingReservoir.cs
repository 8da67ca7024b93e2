using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Files;
namespace Callemex.Entities
{
    /// <summary>
    /// The object representing the <see cref="ProducingReservoir"/> entity
    /// </summary>
    /// <remarks>
    /// This entity is the root of a graph containing ProducingReservoir and its associated entities: see <see cref="ProducingReservoir.AllNavigationEntities"/>.
    /// </remarks>
    [ObjectGuid("{5664E850-CE92-4834-A531-A6B108A0FB64}")]
    [TableGuid("{5664E850-CE92-4834-A531-A6B108A0FB64}")]
    [KnownType(typeof(ProductionVolumeCumulative))]
    [KnownType(typeof(ProductionDispositionHistory))]
    [KnownType(typeof(ProductionVolumeHistory))]
    [KnownType(typeof(ProductionImportedCumulative))]
    [KnownType(typeof(ProductionCumulativeCustomized))]
    [KnownType(typeof(ProductionCumulativeTotal))]
    [DataContract(IsReference = true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class ProducingReservoir : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.ProducingReservoir PocoInstance;

        #region Callemex Primitive Entity Constructors

        /// <summary>
        /// Returns an instance of a SelectedKingdomQueryable with this entity as the root of the selection expression.
        /// </summary>
        override public ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
          return new SelectedKingdomQueryable<ProducingReservoir, GARRALIN.Kingdom.POCO.ProducingReservoir, TResult>(kingdomQueryable as IKingdomQueryable<ProducingReservoir>, originalExpression as Expression<Func<ProducingReservoir, TResult>>, currentAuthorId );
        }

        /// <summary>
        /// Returns an instance of a SelectedKingdomQueryable with this entity as the root of the selection expression.
        /// </summary>
        override public ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
          Expression<Func<ProducingReservoir, TEntity>> originalExpression = null;
          return new SelectedKingdomQueryable<ProducingReservoir, GARRALIN.Kingdom.POCO.ProducingReservoir, TEntity>(kingdomQueryable as IKingdomQueryable<ProducingReservoir>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.ProducingReservoir();
            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new ProducingReservoir object.
        /// </summary>
        public ProducingReservoir() 
        {
            InitializeNewEntity();
        }

        internal ProducingReservoir(GARRALIN.Kingdom.POCO.ProducingReservoir poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// Initializes a new ProducingReservoir object per the specified CRUDOption.
        /// </summary>
        public ProducingReservoir(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;

        }
        #endregion

        #region ICallemexPocoEntity
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion

        #region Primitive Properties

        
        /// <summary>
        /// A string property value.
        /// <para>
        /// This string content of the ProducingReservoir name
        /// </para>
        /// <para>
        /// Max length: 255
        /// </para>
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Name, this.PocoInstance.Name);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateStringProperty(PropertyName.Name, Name, value, this.PocoInstance.Name, false, 255, false, SetPocoName, delegate { }, delegate { });
            }
        }
        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        
        /// <summary>
        /// A nullable datetime property value.
        /// <para>
        /// Date of the discovery of the ProducingReservoir
        /// </para>
        /// </summary>
        [DataMember]
        public DateTime? DiscoveryDate
        {
            get
            {
               return GetPropertyValue<DateTime?>(PropertyName.DiscoveryDate, this.PocoInstance.DiscoveryDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.DiscoveryDate, DiscoveryDate, value, this.PocoInstance.DiscoveryDate, SetPocoDiscoveryDate, delegate { }, delegate { });
            }
        }
        private void SetPocoDiscoveryDate(DateTime? newValue)
        {
            this.PocoInstance.DiscoveryDate = newValue;
        }

        
        /// <summary>
        /// A string property value.
        /// <para>
        /// This string content of the ProducingReservoir discovery information
        /// </para>
        /// <para>
        /// Max length: 4000
        /// </para>
        /// </summary>
        [DataMember]
        public string Description
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Description, this.PocoInstance.Description);
            }
            set
            {
                ValidateStringProperty(PropertyName.Description, Description, value, this.PocoInstance.Description, true, 4000, false, SetPocoDescription, delegate { }, delegate { });
            }
        }
        private void SetPocoDescription(string newValue)
        {
            this.PocoInstance.Description = newValue;
        }

        
        /// <summary>
        /// The foreign key property value.
        /// <para>
        /// Create ById Exists
        /// </para>
        /// </summary>
        /// <remarks>
        /// This property is reserved for the navigation relationship CreateByUser.
        /// </remarks>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, delegate { }, delegate { }); 
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        
        /// <summary>
        /// A nullable datetime property value.
        /// <para>
        /// Create date
        /// </para>
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
               return GetPropertyValue<DateTime?>(PropertyName.CreateDate, this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, delegate { }, delegate { });
            }
        }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        
        /// <summary>
        /// The foreign key property value.
        /// <para>
        /// Last Modify ById Exists
        /// </para>
        /// </summary>
        /// <remarks>
        /// This property is reserved for the navigation relationship LastModifyByUser.
        /// </remarks>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, delegate { }, delegate { }); 
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        
        /// <summary>
        /// A nullable datetime property value.
        /// <para>
        /// Last Modify Date
        /// </para>
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
               return GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, delegate { }, delegate { });
            }
        }
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }


        #endregion

        #region Navigation Properties

        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionVolumeCumulative> _productionVolumeCumulatives;
        [DataMember]
        internal TrackableCollection<ProductionVolumeCumulative> ProductionVolumeCumulatives
        {
            get
            {
                if (_productionVolumeCumulatives == null)
                {
                    _productionVolumeCumulatives = new TrackableCollection<ProductionVolumeCumulative>();
                    foreach (var item in this.PocoInstance.ProductionVolumeCumulatives)
                    {
                        _productionVolumeCumulatives.Add(item.GetOrCreateEntity<ProductionVolumeCumulative>());
                    }
                    _productionVolumeCumulatives.CollectionChanged += FixupProductionVolumeCumulatives;
                }
                return _productionVolumeCumulatives;
            }
        }
        
        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionDispositionHistory> _productionDispositionHistories;
        [DataMember]
        internal TrackableCollection<ProductionDispositionHistory> ProductionDispositionHistories
        {
            get
            {
                if (_productionDispositionHistories == null)
                {
                    _productionDispositionHistories = new TrackableCollection<ProductionDispositionHistory>();
                    foreach (var item in this.PocoInstance.ProductionDispositionHistories)
                    {
                        _productionDispositionHistories.Add(item.GetOrCreateEntity<ProductionDispositionHistory>());
                    }
                    _productionDispositionHistories.CollectionChanged += FixupProductionDispositionHistories;
                }
                return _productionDispositionHistories;
            }
        }
        
        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionVolumeHistory> _productionVolumeHistories;
        [DataMember]
        internal TrackableCollection<ProductionVolumeHistory> ProductionVolumeHistories
        {
            get
            {
                if (_productionVolumeHistories == null)
                {
                    _productionVolumeHistories = new TrackableCollection<ProductionVolumeHistory>();
                    foreach (var item in this.PocoInstance.ProductionVolumeHistories)
                    {
                        _productionVolumeHistories.Add(item.GetOrCreateEntity<ProductionVolumeHistory>());
                    }
                    _productionVolumeHistories.CollectionChanged += FixupProductionVolumeHistories;
                }
                return _productionVolumeHistories;
            }
        }
        
        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionImportedCumulative> _productionImportedCumulatives;
        [DataMember]
        internal TrackableCollection<ProductionImportedCumulative> ProductionImportedCumulatives
        {
            get
            {
                if (_productionImportedCumulatives == null)
                {
                    _productionImportedCumulatives = new TrackableCollection<ProductionImportedCumulative>();
                    foreach (var item in this.PocoInstance.ProductionImportedCumulatives)
                    {
                        _productionImportedCumulatives.Add(item.GetOrCreateEntity<ProductionImportedCumulative>());
                    }
                    _productionImportedCumulatives.CollectionChanged += FixupProductionImportedCumulatives;
                }
                return _productionImportedCumulatives;
            }
        }
        
        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionCumulativeCustomized> _productionCumulativeCustomizeds;
        [DataMember]
        internal TrackableCollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds
        {
            get
            {
                if (_productionCumulativeCustomizeds == null)
                {
                    _productionCumulativeCustomizeds = new TrackableCollection<ProductionCumulativeCustomized>();
                    foreach (var item in this.PocoInstance.ProductionCumulativeCustomizeds)
                    {
                        _productionCumulativeCustomizeds.Add(item.GetOrCreateEntity<ProductionCumulativeCustomized>());
                    }
                    _productionCumulativeCustomizeds.CollectionChanged += FixupProductionCumulativeCustomizeds;
                }
                return _productionCumulativeCustomizeds;
            }
        }
        
        /// <summary>
        /// Target Role Name: ProducingReservoir
        /// Multiplicity: ZeroToMany
        /// </summary>
        private TrackableCollection<ProductionCumulativeTotal> _productionCumulativeTotals;
        [DataMember]
        internal TrackableCollection<ProductionCumulativeTotal> ProductionCumulativeTotals
        {
            get
            {
                if (_productionCumulativeTotals == null)
                {
                    _productionCumulativeTotals = new TrackableCollection<ProductionCumulativeTotal>();
                    foreach (var item in this.PocoInstance.ProductionCumulativeTotals)
                    {
                        _productionCumulativeTotals.Add(item.GetOrCreateEntity<ProductionCumulativeTotal>());
                    }
                    _productionCumulativeTotals.CollectionChanged += FixupProductionCumulativeTotals;
                }
                return _productionCumulativeTotals;
            }
        }
        
        #endregion

        #region Methods

        public override string EntitySetName
        {
            get { return "ProducingReservoirSet"; }
        }

        /// <summary>The collection of all entities associated with this ProducingReservoir</summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> all = new List<ICallemexEntity>();
                                              
                if (!ProductionVolumeCumulatives.IsNullOrEmpty())
                {
                    all.AddRange(ProductionVolumeCumulatives);
                }
                
                                  
                if (!ProductionDispositionHistories.IsNullOrEmpty())
                {
                    all.AddRange(ProductionDispositionHistories);
                }
                
                                  
                if (!ProductionVolumeHistories.IsNullOrEmpty())
                {
                    all.AddRange(ProductionVolumeHistories);
                }
                
                                  
                if (!ProductionImportedCumulatives.IsNullOrEmpty())
                {
                    all.AddRange(ProductionImportedCumulatives);
                }
                
                                  
                if (!ProductionCumulativeCustomizeds.IsNullOrEmpty())
                {
                    all.AddRange(ProductionCumulativeCustomizeds);
                }
                
                                  
                if (!ProductionCumulativeTotals.IsNullOrEmpty())
                {
                    all.AddRange(ProductionCumulativeTotals);
                }
                
                return all;
            }
        }        
        
        
        /// <summary>
        /// Marks the entity ProducingReservoir as invalid because one of its ancestors is not valid
        /// </summary> 
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if ( this.IsEntityValid )
            {
                string message = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler( this, new ConstraintException(message));
            }
        }

        /// <summary>Nulls out all of the entity's navigation properties, effectively clearing out the object graph.</summary>
        /// <remarks>
        /// All children and the whole branch leading to each child will be nulled.  Does not mark this as deleted.
        /// Used by base Dispose.
        /// </remarks>
        protected override void ClearNavigationProperties()
        {
                        
        }
        #region Relationship Fixup

        private void FixupProductionVolumeCumulatives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionVolumeCumulative item in e.NewItems)
                {
                    this.PocoInstance.ProductionVolumeCumulatives.Add((GARRALIN.Kingdom.POCO.ProductionVolumeCumulative)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionVolumeCumulatives");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionVolumeCumulative item in e.OldItems)
                {
                    this.PocoInstance.ProductionVolumeCumulatives.Remove((GARRALIN.Kingdom.POCO.ProductionVolumeCumulative)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionVolumeCumulatives");
                }
            }
        }
        private void FixupProductionDispositionHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionDispositionHistory item in e.NewItems)
                {
                    this.PocoInstance.ProductionDispositionHistories.Add((GARRALIN.Kingdom.POCO.ProductionDispositionHistory)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionDispositionHistory item in e.OldItems)
                {
                    this.PocoInstance.ProductionDispositionHistories.Remove((GARRALIN.Kingdom.POCO.ProductionDispositionHistory)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
        }
        private void FixupProductionVolumeHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionVolumeHistory item in e.NewItems)
                {
                    this.PocoInstance.ProductionVolumeHistories.Add((GARRALIN.Kingdom.POCO.ProductionVolumeHistory)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionVolumeHistory item in e.OldItems)
                {
                    this.PocoInstance.ProductionVolumeHistories.Remove((GARRALIN.Kingdom.POCO.ProductionVolumeHistory)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }
        }
        private void FixupProductionImportedCumulatives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionImportedCumulative item in e.NewItems)
                {
                    this.PocoInstance.ProductionImportedCumulatives.Add((GARRALIN.Kingdom.POCO.ProductionImportedCumulative)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionImportedCumulative item in e.OldItems)
                {
                    this.PocoInstance.ProductionImportedCumulatives.Remove((GARRALIN.Kingdom.POCO.ProductionImportedCumulative)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }
        }
        private void FixupProductionCumulativeCustomizeds(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionCumulativeCustomized item in e.NewItems)
                {
                    this.PocoInstance.ProductionCumulativeCustomizeds.Add((GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeCustomizeds");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeCustomized item in e.OldItems)
                {
                    this.PocoInstance.ProductionCumulativeCustomizeds.Remove((GARRALIN.Kingdom.POCO.ProductionCumulativeCustomized)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeCustomizeds");
                }
            }
        }
        private void FixupProductionCumulativeTotals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (ProductionCumulativeTotal item in e.NewItems)
                {
                    this.PocoInstance.ProductionCumulativeTotals.Add((GARRALIN.Kingdom.POCO.ProductionCumulativeTotal)item.PocoInstance);
                    item.ProducingReservoir = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeTotal item in e.OldItems)
                {
                    this.PocoInstance.ProductionCumulativeTotals.Remove((GARRALIN.Kingdom.POCO.ProductionCumulativeTotal)item.PocoInstance);
                    if (ReferenceEquals(item.ProducingReservoir, this))
                    {
                        item.ProducingReservoir = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }
        }
        #endregion
          
        
        #endregion

        #region Natural Key
      
        #region Property Name Class
        /// <summary>
        /// This class contains the ProducingReservoir property names
        /// </summary>
        public static class PropertyName
        {
            
            /// <summary>
            /// The ProducingReservoir Id property
            /// </summary>
        	public const string Id = "Id";
            
            /// <summary>
            /// The ProducingReservoir Name property
            /// </summary>
        	public const string Name = "Name";
            
            /// <summary>
            /// The ProducingReservoir DiscoveryDate property
            /// </summary>
        	public const string DiscoveryDate = "DiscoveryDate";
            
            /// <summary>
            /// The ProducingReservoir Description property
            /// </summary>
        	public const string Description = "Description";
            
            /// <summary>
            /// The ProducingReservoir CreateById property
            /// </summary>
        	public const string CreateById = "CreateById";
            
            /// <summary>
            /// The ProducingReservoir CreateDate property
            /// </summary>
        	public const string CreateDate = "CreateDate";
            
            /// <summary>
            /// The ProducingReservoir LastModifyById property
            /// </summary>
        	public const string LastModifyById = "LastModifyById";
            
            /// <summary>
            /// The ProducingReservoir LastModifyDate property
            /// </summary>
        	public const string LastModifyDate = "LastModifyDate";
                        
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new[] { "Name" }));
        }
        #endregion

        #region Natural Key Is Modified
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        #endregion

        #region Is Natural Key Entity Properties Valid
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
                        
            if (!ValidateNaturalKey("ProducingReservoir.Name", Name))
            {
                return false;
            }
                     
            return true;
        }
        #endregion

        #region Is Natural Key and Required Property

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()        
        {            
                                  
            { PropertyName.Name, true},                                        
        };	                    

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion

        #region Natural Key String         
        #region CompositeKeys String
        internal override string GetCompositekeysString()
        {
            var strBldr = new StringBuilder();
            string delimiter = "";

            strBldr.Append(delimiter);
            if (Name.IsNotNull())
            {
                strBldr.Append(Name.ToString(CultureInfo.InvariantCulture));
            }            
            delimiter = ":";
            
            return strBldr.ToString();
        }

        /// <summary>
        /// Gets a collection of strings representing the CompositeKeys..
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>
                {
                    PropertyName.Name,
                });
            }
        }
        #endregion
        #endregion
        #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
                                  
            foreach (var item in ProductionVolumeCumulatives.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                               
            foreach (var item in ProductionDispositionHistories.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                               
            foreach (var item in ProductionVolumeHistories.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                               
            foreach (var item in ProductionImportedCumulatives.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                               
            foreach (var item in ProductionCumulativeCustomizeds.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                               
            foreach (var item in ProductionCumulativeTotals.ToList())
            {
                item.ProducingReservoirId = (id <= 0) ? (int?) null: id;
            }
                       }

        #region IO help methods and properties

                                                                                              
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ProducingReservoir"; 
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_PRODUCINGRESERVOIR"; 
            }
        }

        /// <summary>
        /// POCO Property PropertyName to database table column name map.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{
            { "Id", "ID" },{ "Description", "Description" },{ "DiscoveryDate", "DiscoveryDate" },{ "Name", "Name" },{ "CreateById", "CreateByID" },{ "CreateDate", "CreateDate" },{ "LastModifyById", "LastModifyByID" },{ "LastModifyDate", "LastModifyDate" }        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as ProducingReservoir).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            
        }
		                                                                                                                                                            
        
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, System.Collections.Generic.List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            
            
            var allEntityIds = entities.Select(e => e.Id).ToList();

            var dbEntsQueryable = pocoContext.ProducingReservoirSet.AsNoTracking().WhereIn(e => e.Id, allEntityIds);

            var dbEntidToPocoMap = dbEntsQueryable.ToDictionary(e => e.Id);
            var existingDbEntIds = dbEntsQueryable.Select(e => e.Id).ToList();

            foreach (ProducingReservoir entity in entities)
            {
                if ( IdDoesNotExistsInDatabase(existingDbEntIds, entity) )
                {
                    continue;
                }
                
                var dbentPoco = dbEntidToPocoMap[entity.Id];

                //Stop tracking as we are going to be using the POCO from the DB for which we don't want change tracked anyway.  We just want the changetracker on the entity to get the graph into the correct state
                entity.StopTracking();
                
                //Setting this up so we don't try to audit inside CallemexOutputDbContext.SaveChanges          
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                
                //Copy all the props of poco from the DB.  Then push them into the entity so they reflect the current state of the DB.  We don't care how they
                //differ from what the entity originally was from the original fetch.
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbentPoco);
                
                //There are no FK IDs on the entity to set...
                
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                //Enable change tracking to put the entity back to original state.  Needed from HERE to the end of the foreach to prevent the
                //Explicit Backing Field of a UDT based TableEntity from been flaged as modified!!!
                entity.StartTracking();
            }
        }
        
        #region Validate Entity

        internal void ValidateEntity()
        {
        
        }
        
        #endregion

        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

    }
}
