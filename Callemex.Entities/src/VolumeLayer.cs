namespace Callemex.Entities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Constants;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Entities.Properties;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Volume))]
	[KnownType(typeof(VolumeLayerResult))]
	[KnownType(typeof(VolumeLayerProperty))]
	[TableGuid("{70A00111-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00111-1D5F-11D1-8BD2-006008A4FABF}")]
	public class VolumeLayer : CallemexEntity, IEntityWithAuditUserInfo
    {
        
        #region IKingdomPocoEntity Member
        internal GARRALIN.Kingdom.POCO.VolumeLayer PocoInstance;
        #endregion
        
        #region Custom Properties/Enumerations and Methods
        #endregion
        
        public static class PropertyName
        {
            public const string Id = "Id";
			public const string LayerNumber = "LayerNumber";
			public const string IsSensitive = "IsSensitive";
			public const string UpperGridId = "UpperGridId";
			public const string LowerGridId = "LowerGridId";
			public const string FluidTypeIndex = "FluidTypeIndex";
			public const string DatumTypeIndex = "DatumTypeIndex";
			public const string IsPTZSelected = "IsPTZSelected";
			public const string VolumeId = "VolumeId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
        }
        
		#region Class Content
		
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumeLayer, global::GARRALIN.Kingdom.POCO.VolumeLayer, TResult>(kingdomQueryable as IKingdomQueryable<VolumeLayer>, originalExpression as Expression<Func<VolumeLayer, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumeLayer, global::GARRALIN.Kingdom.POCO.VolumeLayer, TEntity>(kingdomQueryable as IKingdomQueryable<VolumeLayer>, null, currentAuthorId);
        }
        
        /// <summary>
        /// Initialize Empty New Entity
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new global::GARRALIN.Kingdom.POCO.VolumeLayer();
			this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }   

        /// <summary>
        /// Create new entity
        /// </summary>
        public VolumeLayer() : base()
        {
            InitializeNewEntity();
        }   

        /// <summary>
        /// Initialize from a KingdomPoco entity
        /// </summary>
        internal VolumeLayer(GARRALIN.Kingdom.POCO.VolumeLayer poco) : base()
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Create new entity based on CRUD code
        /// </summary>
        public VolumeLayer(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

		#region Primitive Properties


        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Layer number in the volume")]
        [DataMember]
        public System.Int32 LayerNumber
        {
            get { return GetPropertyValue("LayerNumber", PocoInstance.LayerNumber); }
            set
            {
                ValidateIntNonReferenceIdProperty("LayerNumber",LayerNumber,value,PocoInstance.LayerNumber, 
					SetPocoLayerNumber, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoLayerNumber(global::System.Int32 newValue) 
		{
			PocoInstance.LayerNumber = ((global::System.Int32)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Sensitivity analysis check")]
        [DataMember]
        public string IsSensitive
        {
            get { return GetPropertyValue("IsSensitive", PocoInstance.IsSensitive); }
            set
            {
                ValidateStringProperty("IsSensitive",IsSensitive,value,PocoInstance.IsSensitive,false,-1,false, 
					SetPocoIsSensitive, 
					newValue => 
					{ }, 
					() => 
					{OnIsSensitiveChanged(); });
            }
        }
		private void OnIsSensitiveChanged()
		{
            DataChanged = true;
		}
		private void SetPocoIsSensitive(global::System.String newValue) 
		{
			PocoInstance.IsSensitive = ((global::System.String)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Upper grid Id")]
        [DataMember]
        public System.Int32 UpperGridId
        {
            get { return GetPropertyValue("UpperGridId", PocoInstance.UpperGridId); }
            set
            {
                ValidateIntNonReferenceIdProperty("UpperGridId",UpperGridId,value,PocoInstance.UpperGridId, 
					SetPocoUpperGridId, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoUpperGridId(global::System.Int32 newValue) 
		{
			PocoInstance.UpperGridId = ((global::System.Int32)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Lower grid Id")]
        [DataMember]
        public System.Int32 LowerGridId
        {
            get { return GetPropertyValue("LowerGridId", PocoInstance.LowerGridId); }
            set
            {
                ValidateIntNonReferenceIdProperty("LowerGridId",LowerGridId,value,PocoInstance.LowerGridId, 
					SetPocoLowerGridId, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoLowerGridId(global::System.Int32 newValue) 
		{
			PocoInstance.LowerGridId = ((global::System.Int32)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Fluid type")]
        [DataMember]
        public System.Int32 FluidTypeIndex
        {
            get { return GetPropertyValue("FluidTypeIndex", PocoInstance.FluidTypeIndex); }
            set
            {
                ValidateIntNonReferenceIdProperty("FluidTypeIndex",FluidTypeIndex,value,PocoInstance.FluidTypeIndex, 
					SetPocoFluidTypeIndex, 
					newValue => 
					{ OnFluidTypeIndexChanging(newValue);}, 
					() => 
					{ });
            }
        }
		private void OnFluidTypeIndexChanging(int value)
		{
            if (this.LayerProperties.Count > 0)
            {
                VolumeLayerFluidType fluidTypeValue = (VolumeLayerFluidType)value;

                switch (fluidTypeValue)
                {
                    case VolumeLayerFluidType.GasWater:
                    case VolumeLayerFluidType.GasOil:

                        if (UpperContact.MostLikely != null) { UpperContact.MostLikely = null; }
                        if (Bo.MostLikely != null) { Bo.MostLikely = null; }
                        if (Orf.MostLikely != null) { Orf.MostLikely = null; }
                        break;

                    case VolumeLayerFluidType.OilWater:

                        if (UpperContact.MostLikely != null) { UpperContact.MostLikely = null; }
                        if (Bg.MostLikely != null) { Bg.MostLikely = null; }
                        if (Grf.MostLikely != null) { Grf.MostLikely = null; }
                        if (Pressure.MostLikely != null) { Pressure.MostLikely = null; }
                        if (Temperature.MostLikely != null) { Temperature.MostLikely = null; }
                        if (Zf.MostLikely != null) { Zf.MostLikely = null; }
                        break;
                }
            }
		}
		private void SetPocoFluidTypeIndex(global::System.Int32 newValue) 
		{
			PocoInstance.FluidTypeIndex = ((global::System.Int32)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Datum type")]
        [DataMember]
        public System.Int32 DatumTypeIndex
        {
            get { return GetPropertyValue("DatumTypeIndex", PocoInstance.DatumTypeIndex); }
            set
            {
                ValidateIntNonReferenceIdProperty("DatumTypeIndex",DatumTypeIndex,value,PocoInstance.DatumTypeIndex, 
					SetPocoDatumTypeIndex, 
					newValue => 
					{ OnDatumTypeIndexChanging(newValue);}, 
					() => 
					{ });
            }
        }
		private void OnDatumTypeIndexChanging(int value)
		{
            if (this.LayerProperties.Count > 0)
            {
                if (value == (int)VolumeLayerDatumType.TvdSeismic)
                {
                    // clear negative lowerContact or negative upperContact when value is TvdSeismic
                    if (LowerContact.MostLikely != null && LowerContact.MostLikely < 0) { LowerContact.MostLikely = null; }
                    if (UpperContact.MostLikely != null && UpperContact.MostLikely < 0) { UpperContact.MostLikely = null; }
                    // clear lowerContact and upperContact if upper contact is greater than the lower contact while they are not empty and value is TvdSeismic
                    if (LowerContact.MostLikely != null && UpperContact.MostLikely != null && UpperContact.MostLikely >= LowerContact.MostLikely)
                    {
                        LowerContact.MostLikely = null;
                        UpperContact.MostLikely = null;
                    }
                }
                else
                {
                    if (LowerContact.MostLikely != null && UpperContact.MostLikely != null && UpperContact.MostLikely <= LowerContact.MostLikely)
                    {
                        LowerContact.MostLikely = null;
                        UpperContact.MostLikely = null;
                    }
                }
            }
		}
		private void SetPocoDatumTypeIndex(global::System.Int32 newValue) 
		{
			PocoInstance.DatumTypeIndex = ((global::System.Int32)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("PTZ instead of Bg")]
        [DataMember]
        public string IsPTZSelected
        {
            get { return GetPropertyValue("IsPTZSelected", PocoInstance.IsPTZSelected); }
            set
            {
                ValidateStringProperty("IsPTZSelected",IsPTZSelected,value,PocoInstance.IsPTZSelected,false,1,false, 
					SetPocoIsPTZSelected, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoIsPTZSelected(global::System.String newValue) 
		{
			PocoInstance.IsPTZSelected = ((global::System.String)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DisplayName("Parent volume key")]
        [DataMember]
        public System.Int32 VolumeId
        {
            get { return GetPropertyValue("VolumeId", PocoInstance.VolumeId); }
            set
            {
                ValidateIntReferenceIdProperty("VolumeId",VolumeId,value,PocoInstance.VolumeId, 
					SetPocoVolumeId, 
					newValue => 
					{ }, 
					() => 
					{ }, 
					newValue => 
					{ResetVolume(newValue);});
            }
        }
    private void SetPocoVolumeId(System.Int32 newValue)
    {
        PocoInstance.VolumeId = ((global::System.Int32)newValue);
    }


    private void ResetVolume(System.Int32 newValue)
    {
        if (IsDeserializing)
        {
            return;
        }

        if (this.Volume != null && this.Volume.Id != newValue && (this.Volume.Id > 0 || !newValue.IsNull()))
            this.Volume = null;
    }

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DataMember]
        public System.Int32? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById",CreateById,value,PocoInstance.CreateById, 
					SetPocoCreateById, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoCreateById(System.Int32? newValue) 
		{
			PocoInstance.CreateById = ((global::System.Int32?)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DataMember]
        public System.DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate",CreateDate,value,PocoInstance.CreateDate, 
					SetPocoCreateDate, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoCreateDate(global::System.DateTime? newValue) 
		{
			PocoInstance.CreateDate = ((global::System.DateTime?)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DataMember]
        public System.Int32? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById",LastModifyById,value,PocoInstance.LastModifyById, 
					SetPocoLastModifyById, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoLastModifyById(System.Int32? newValue) 
		{
			PocoInstance.LastModifyById = ((global::System.Int32?)newValue);
		}

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
		[DataMember]
        public System.DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate",LastModifyDate,value,PocoInstance.LastModifyDate, 
					SetPocoLastModifyDate, 
					newValue => 
					{ }, 
					() => 
					{ });
            }
        }
		private void SetPocoLastModifyDate(global::System.DateTime? newValue) 
		{
			PocoInstance.LastModifyDate = ((global::System.DateTime?)newValue);
		}



		#endregion

		#region Navigation Properties

        private Volume _volume;

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [DataMember]
        public Volume Volume
        {
            get
            {
                if (_volume == null && PocoInstance.Volume != null)
                {
                    _volume = PocoInstance.Volume.GetOrCreateEntity<global::Callemex.Entities.Volume>();
                }

                return _volume;
            }
            set
            {
                if (Volume != value || value == null)
                {
                    var previousValue = this._volume;
                    this._volume = value;
                    PocoInstance.Volume = value == null ? null : value.PocoInstance;
                    FixupVolume(previousValue);
					OnNavigationPropertyChanged("Volume");
                }
            }
        }

        private TrackableCollection<global::Callemex.Entities.VolumeLayerResult> _results;
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [DataMember]
        public TrackableCollection<Callemex.Entities.VolumeLayerResult> Results
        {
            get
            {
                if (_results == null)
                {
                    _results = new TrackableCollection<Callemex.Entities.VolumeLayerResult>();
    				foreach (var entity in PocoInstance.Results) _results.Add(entity.GetOrCreateEntity<global::Callemex.Entities.VolumeLayerResult>());
    				_results.CollectionChanged += FixupResults;
                }
                return _results;
            }
        }
        private TrackableCollection<global::Callemex.Entities.VolumeLayerProperty> _layerProperties;
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [DataMember]
        public TrackableCollection<Callemex.Entities.VolumeLayerProperty> LayerProperties
        {
            get
            {
                if (_layerProperties == null)
                {
                    _layerProperties = new TrackableCollection<Callemex.Entities.VolumeLayerProperty>();
    				foreach (var entity in PocoInstance.LayerProperties) _layerProperties.Add(entity.GetOrCreateEntity<global::Callemex.Entities.VolumeLayerProperty>());
    				_layerProperties.CollectionChanged += FixupLayerProperties;
                }
                return _layerProperties;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            Collection<CallemexEntity> deletedEntities = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                deletedEntities.Add(VolumeLayer.CreateEntityAsDeleted(id));
            }

            return deletedEntities;
        }

        internal static VolumeLayer CreateEntityAsDeleted(int id)
        {
            var deleted = new VolumeLayer() { Id = id };
            deleted.MarkAsDeleted();
            return deleted;
        }

    #endregion

        public override string EntitySetName
        {
            get { return "VolumeLayerSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allEntities = new List<ICallemexEntity>();

                if(this.Volume.IsNotNull())
                {
                    allEntities.Add(this.Volume);
                }
                
                if(!Results.IsNullOrEmpty())
                {
                    allEntities.AddRange(Results);
                }
				
                if (!LayerProperties.IsNullOrEmpty())
                {
                    allEntities.AddRange(LayerProperties);
                }
				
                return allEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (Callemex.Entities.VolumeLayerResult child in this.Results)
            {
                child.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (Callemex.Entities.VolumeLayerProperty child in this.LayerProperties)
            {
                child.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if(this.IsEntityValid)
            {
                string validationRes = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(validationRes));
            }
        }

        /// <summary>
        /// This method will try to clear and navigation properties, there could be cases where it will not success
        /// in these cases it requires clear the navigation properties manually
        /// This method will be concrete implemeted by generated code
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            this.Volume = null;
        }

        private void FixupVolume(Volume previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if ((null != previousValue))
            {
                previousValue.Layers.Remove(this);
            }

            if (Volume != null)
            {
                Volume.Layers.Add(this);
                VolumeId = Volume.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Volume") && ChangeTracker.OriginalValues["Volume"] == this.Volume)
                {
                    ChangeTracker.OriginalValues.Remove("Volume");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Volume", previousValue);
                }
                if (Volume != null && !this.Volume.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Volume.StartTracking();
                }
            }
        }

		private void FixupResults(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VolumeLayerResult item in e.NewItems)
                {
                    this.PocoInstance.Results.Add(item.PocoInstance);

                    item.Layer = this;
					this.FixupChangeTrackerForAddedItemOneToMany(item, "Results");
                }
            }

            if (e.OldItems != null)
            {
                foreach (VolumeLayerResult item in e.OldItems)
                {
                    this.PocoInstance.Results.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.Layer, this))
                    {
                        item.Layer = null;
                    }
					this.FixupChangeTrackerForRemovedItemOneToMany(item, "Results");
                }
            }
		}
		private void FixupLayerProperties(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VolumeLayerProperty item in e.NewItems)
                {
                    this.PocoInstance.LayerProperties.Add(item.PocoInstance);

                    item.Layer = this;
					this.FixupChangeTrackerForAddedItemOneToMany(item, "LayerProperties");
                }
            }

            if (e.OldItems != null)
            {
                foreach (VolumeLayerProperty item in e.OldItems)
                {
                    this.PocoInstance.LayerProperties.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.Layer, this))
                    {
                        item.Layer = null;
                    }
					this.FixupChangeTrackerForRemovedItemOneToMany(item, "LayerProperties");
                }
            }
		}

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {            
            base.SetIdAndUpdateItsAssociationReferenceId(id);
                    
            foreach (var childEntity in this.Results)
            {
                childEntity.LayerId = id;
            }
			
            foreach (var childEntity in this.LayerProperties)
            {
                childEntity.LayerId = id;
            }
			

        }
		
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_VolumeLayer";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_VOLUMELAYER";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
		{
			{"VolumeId", "VolumeID"},
			{"IsPTZSelected", "IsPTZSelected"},
			{"DatumTypeIndex", "DatumType"},
			{"FluidTypeIndex", "FluidType"},
			{"LowerGridId", "LowerGridID"},
			{"UpperGridId", "UpperGridID"},
			{"Id", "ID"},
			{"IsSensitive", "IsSensitive"},
			{"LayerNumber", "LayerNumber"},
			{"CreateById", "CreateByID"},
			{"CreateDate", "CreateDate"},
			{"LastModifyById", "LastModifyByID"},
			{"LastModifyDate", "LastModifyDate"}
		};

        internal override Dictionary<string,string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
           return (from e in entities select e as VolumeLayer).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Volume"))
            {
                ChangeTracker.OriginalValues.Remove("Volume");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntities = pocoContext.VolumeLayerSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoEntitiesDic = pocoEntities.ToDictionary(e => e.Id);
            var dbIds = pocoEntities.Select(e => e.Id).ToList();

            foreach (VolumeLayer item in entities)
            {
                if (!this.IdDoesNotExistsInDatabase(dbIds, item))
                {
                    var pocoEntity = pocoEntitiesDic[item.Id];
                    item.StopTracking();
                    item.BulkActions |= BulkActionFlags.BulkLoad;
                    item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    item.RemoveModifiedNavigationPropertyFromModifiedList();

                    item.StartTracking();
                }
            }
        }

        internal void ValidateEntity()
        {
            OnFluidTypeIndexChanging(FluidTypeIndex);
            OnDatumTypeIndexChanging(DatumTypeIndex);
        }
    
        #region IAuditableUserEntity

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

        #region Custom Optimizer Methods

        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.LayerNumber = ProEConstants.InvalidId;
                PocoInstance.UpperGridId = ProEConstants.InvalidId;
                PocoInstance.LowerGridId = ProEConstants.InvalidId;
                PocoInstance.FluidTypeIndex = (int)VolumeLayerFluidType.GasOil;
                PocoInstance.DatumTypeIndex =(int)VolumeLayerDatumType.DepthSubsea;

				PocoInstance.IsPTZSelected = ProEEntityHelper.Bool2String(false);
                PocoInstance.IsSensitive = ProEEntityHelper.Bool2String(false);
            }
        }      
        #endregion

        #region Model Include Fields

        private bool _dataChanged = false;

        /// <summary>
        /// Gets or sets whether the data in this entity has been changed or not
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return _dataChanged;
            }
            set
            {
                _dataChanged = value;
                OnPropertyChanged("DataChanged");
                // For making the Volume dirty so that the user can save the project
                if (this.Volume != null)
                {
                    this.Volume.DataChanged = true;
                }
            }
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// Gets or sets the text version of the fluid type of this layer
        /// </summary>
        internal String FluidTypeText
        {
            get
            {
                return Enum.GetName(typeof(VolumeLayerFluidType), FluidTypeIndex);
            }
            set
            {
                FluidTypeIndex = (int)Enum.Parse(typeof(VolumeLayerFluidType), value);
            }
        }

        /// <summary>
        /// Gets or sets the fluid type of this layer
        /// </summary>
        public VolumeLayerFluidType FluidType
        {
            get
            {
                return (VolumeLayerFluidType)FluidTypeIndex;
            }
            set
            {
                FluidTypeIndex = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the text version of the datum type of this layer
        /// </summary>
        internal String DatumTypeText
        {
            get
            {
                return Enum.GetName(typeof(VolumeLayerDatumType), DatumTypeIndex);
            }
            set
            {
                DatumTypeIndex = (int)Enum.Parse(typeof(VolumeLayerDatumType), value);
            }
        }

        /// <summary>
        /// Gets or sets the datum type of this layer
        /// </summary>
        public VolumeLayerDatumType DatumType
        {
            get
            {
                return (VolumeLayerDatumType)DatumTypeIndex;
            }
            set
            {
                DatumTypeIndex = (int)value;
            }
        }

        private VolumeLayerProperty _arealExtent;
        /// <summary>
        /// Gets the layer property of areal extent for this layer
        /// </summary>
        public VolumeLayerProperty ArealExtent
        {
            get
            {
                if (_arealExtent == null)
                {
                    _arealExtent = GetProperty(VolumeLayerPropertyType.ArealExtent);
                }

                return _arealExtent;
            }
        }

        private VolumeLayerProperty _thickness;
        /// <summary>
        /// Gets the layer property of thickness for this layer
        /// </summary>
        public VolumeLayerProperty Thickness
        {
            get
            {
                if (_thickness == null)
                {
                    _thickness = GetProperty(VolumeLayerPropertyType.Thickness);
                }

                return _thickness;
            }
        }

        private VolumeLayerProperty _upperContact;
        /// <summary>
        /// Gets the layer property of upper contact for this layer
        /// </summary>
        public VolumeLayerProperty UpperContact
        {
            get
            {
                if (_upperContact == null)
                {
                    _upperContact = GetProperty(VolumeLayerPropertyType.UpperContact);
                }

                return _upperContact;
            }
        }

        private VolumeLayerProperty _lowerContact;
        /// <summary>
        /// Gets the layer property of lower contact for this layer
        /// </summary>
        public VolumeLayerProperty LowerContact
        {
            get
            {
                if (_lowerContact == null)
                {
                    _lowerContact = GetProperty(VolumeLayerPropertyType.LowerContact);
                }

                return _lowerContact;
            }
        }

        private VolumeLayerProperty _ntg;
        /// <summary>
        /// Gets the layer property of Ntg for this layer
        /// </summary>
        public VolumeLayerProperty Ntg
        {
            get
            {
                if (_ntg == null)
                {
                    _ntg = GetProperty(VolumeLayerPropertyType.Ntg);
                }

                return _ntg;
            }
        }

        private VolumeLayerProperty _phi;
        /// <summary>
        /// Gets the layer property of phi for this layer
        /// </summary>
        public VolumeLayerProperty Phi
        {
            get
            {
                if (_phi == null)
                {
                    _phi = GetProperty(VolumeLayerPropertyType.Phi);
                }

                return _phi;
            }
        }

        private VolumeLayerProperty _sw;
        /// <summary>
        /// Gets the layer property of sw for this layer
        /// </summary>
        public VolumeLayerProperty Sw
        {
            get
            {
                if (_sw == null)
                {
                    _sw = GetProperty(VolumeLayerPropertyType.Sw);
                }

                return _sw;
            }
        }

        private VolumeLayerProperty _bo;
        /// <summary>
        /// Gets the layer property of bo for this layer
        /// </summary>
        public VolumeLayerProperty Bo
        {
            get
            {
                if (_bo == null)
                {
                    _bo = GetProperty(VolumeLayerPropertyType.Bo);
                }

                return _bo;
            }
        }
        private VolumeLayerProperty _bg;
        /// <summary>
        /// Gets the layer property of bg for this layer
        /// </summary>
        public VolumeLayerProperty Bg
        {
            get
            {
                if (_bg == null)
                {
                    _bg = GetProperty(VolumeLayerPropertyType.Bg);
                }

                return _bg;
            }
        }
        private VolumeLayerProperty _orf;
        /// <summary>
        /// Gets the layer property of orf for this layer
        /// </summary>
        public VolumeLayerProperty Orf
        {
            get
            {
                if (_orf == null)
                {
                    _orf = GetProperty(VolumeLayerPropertyType.Orf);
                }

                return _orf;
            }
        }

        private VolumeLayerProperty _grf;
        /// <summary>
        /// Gets the layer property of grf for this layer
        /// </summary>
        public VolumeLayerProperty Grf
        {
            get
            {
                if (_grf == null)
                {
                    _grf = GetProperty(VolumeLayerPropertyType.Grf);
                }

                return _grf;
            }
        }
    
        private VolumeLayerProperty _zf;
        /// <summary>
        /// Gets the layer property of zf for this layer
        /// </summary>
        public VolumeLayerProperty Zf
        {
            get
            {
                if (_zf == null)
                {
                    _zf = GetProperty(VolumeLayerPropertyType.Zf);
                }

                return _zf;
            }
        }

        private VolumeLayerProperty _pressure;
        /// <summary>
        /// Gets the layer property of pressure for this layer
        /// </summary>
        public VolumeLayerProperty Pressure
        {
            get
            {
                if (_pressure == null)
                {
                    _pressure = GetProperty(VolumeLayerPropertyType.Pressure);
                }

                return _pressure;
            }
        }
        private VolumeLayerProperty _temperature;
        /// <summary>
        /// Gets the layer property of temperature for this layer
        /// </summary>
        public VolumeLayerProperty Temperature
        {
            get
            {
                if (_temperature == null)
                {
                    _temperature = GetProperty(VolumeLayerPropertyType.Temperature);
                }

                return _temperature;
            }
        }
    
        internal VolumeLayerProperty GetProperty(VolumeLayerPropertyType propertyType)
        {
            VolumeLayerProperty volumeLayerProperty = this.LayerProperties.FirstOrDefault(i => i.Type == propertyType);
            if (volumeLayerProperty == null)
            {
                volumeLayerProperty = new VolumeLayerProperty();
                volumeLayerProperty.Type = propertyType;
                volumeLayerProperty.MinMaxType = VolumeLayer.GetMinMaxType(propertyType);
                volumeLayerProperty.Layer = this;
            }

            return volumeLayerProperty;
        }

        /// <summary>
        /// Gets the minMaxType of the given property type 
        /// </summary>
        public static VolumeLayerPropertyMinMaxType GetMinMaxType(VolumeLayerPropertyType propertyType)
        {
            VolumeLayerPropertyMinMaxType minMaxType = VolumeLayerPropertyMinMaxType.TriangularRange;
            switch (propertyType)
            {
                case VolumeLayerPropertyType.ArealExtent:
                case VolumeLayerPropertyType.Phi:
                    minMaxType = VolumeLayerPropertyMinMaxType.LognormalP10P90;
                    break;
                case VolumeLayerPropertyType.Thickness:
                    minMaxType = VolumeLayerPropertyMinMaxType.TriangularRange;
                    break;
                case VolumeLayerPropertyType.Ntg:
                case VolumeLayerPropertyType.Sw:
                case VolumeLayerPropertyType.Bo:
                case VolumeLayerPropertyType.Bg:
                    minMaxType = VolumeLayerPropertyMinMaxType.NormalP10P90;
                    break;
                case VolumeLayerPropertyType.Orf:
                case VolumeLayerPropertyType.Grf:
                    minMaxType = VolumeLayerPropertyMinMaxType.UniformRange;
                    break;
            }

            return minMaxType;
        }

        /// <summary>
        /// Sets the contacts of this layer
        /// </summary>
        public void SetContacts(double? lowerContact, double? upperContact)
        {
            if (lowerContact != null && upperContact != null)
            {
                if (DatumType == VolumeLayerDatumType.DepthSubsea && upperContact.Value <= lowerContact.Value)
                {
                    throw new ArgumentException(Resources.IDS_OILWATER_LESS_THAN_GASOIL);
                }
                // VolumeLayerDatumType.TvdSeismic datum is flipped of built-in Deviation Survey, 
                // the TVDSS of a Geologic layer's bottom contact that is deeper means the layer is smaller, &&
                // the TWT of a geologic layer's bottom contact that is deeper means this layer is thicker
                else if (DatumType == VolumeLayerDatumType.TvdSeismic && upperContact.Value >= lowerContact.Value)
                {
                    throw new ArgumentException(Resources.IDS_OILWATER_LESS_THAN_GASOIL);
                }
            }

            if (lowerContact != null)
            {
                if (DatumType == VolumeLayerDatumType.TvdSeismic && lowerContact.Value < 0)
                {
                    throw new ArgumentException(Resources.IDS_ENTER_A_POSITIVE_NUMBER, "lowerContact.Value");
                }

                LowerContact.MostLikely = lowerContact;
            }
            if (upperContact != null)
            {
                if (DatumType == VolumeLayerDatumType.TvdSeismic && upperContact.Value < 0)
                {
                    throw new ArgumentException(Resources.IDS_ENTER_A_POSITIVE_NUMBER, "upperContact.Value");
                }

                UpperContact.MostLikely = upperContact;
            }
        }

        /// <summary>
        /// Creates a copy of this Layer
        /// </summary>
        public VolumeLayer CreateCopy()
        {
            VolumeLayer copy  = new VolumeLayer();
            copy.LayerNumber = this.LayerNumber;
            this.CopyGeometryTo(copy);
            this.CopyPropertiesTo(copy);
            this.CopySensitivityTo(copy);
            this.CopyResultsTo(copy);
            
            return copy;
        }
        
        /// <summary>
        /// Copies the geometry of this layer to the copy
        /// </summary>
        public void CopyGeometryTo(VolumeLayer copy)
        {
            if (copy != null)
            {
                copy.UpperGridId = this.UpperGridId;
                copy.LowerGridId = this.LowerGridId;
                copy.FluidType = this.FluidType;
                copy.DatumType = this.DatumType;
                switch (this.FluidType)
                {
                    case VolumeLayerFluidType.GasOil:
                    case VolumeLayerFluidType.GasWater:
                    case VolumeLayerFluidType.OilWater:
                        this.LowerContact.CopyValueTo(copy.LowerContact);
                        break;

                    case VolumeLayerFluidType.GasOilWater:
                        this.LowerContact.CopyValueTo(copy.LowerContact);
                        this.UpperContact.CopyValueTo(copy.UpperContact);
                        break;

                    default:
                        break;
                }

                copy.DataChanged = true;
            }
        }
        /// <summary>
        /// Copies the properties of this layer to the copy
        /// </summary>
        public void CopyPropertiesTo(VolumeLayer copy)
        {
            if (copy != null)
            {
                this.ArealExtent.CopyValueTo(copy.ArealExtent);
                this.Thickness.CopyValueTo(copy.Thickness);
                this.Ntg.CopyValueTo(copy.Ntg);
                this.Phi.CopyValueTo(copy.Phi);
                this.Sw.CopyValueTo(copy.Sw);
                this.Bo.CopyValueTo(copy.Bo);
                this.Bg.CopyValueTo(copy.Bg);
                this.Orf.CopyValueTo(copy.Orf);
                this.Grf.CopyValueTo(copy.Grf);
                this.Pressure.CopyValueTo(copy.Pressure);
                this.Temperature.CopyValueTo(copy.Temperature);
                this.Zf.CopyValueTo(copy.Zf);
                copy.IsPTZSelected = this.IsPTZSelected;

                copy.DataChanged = true;
            }
        }
        /// <summary>
        /// Copies the sensitivity of this layer to the given copy
        /// </summary>
        public void CopySensitivityTo(VolumeLayer copy)
        {
            if (copy != null)
            {
                this.ArealExtent.CopySensitivityTo(copy.ArealExtent);
                this.Thickness.CopySensitivityTo(copy.Thickness);
                this.Ntg.CopySensitivityTo(copy.Ntg);
                this.Phi.CopySensitivityTo(copy.Phi);
                this.Sw.CopySensitivityTo(copy.Sw);
                this.Bo.CopySensitivityTo(copy.Bo);
                this.Bg.CopySensitivityTo(copy.Bg);
                this.Orf.CopySensitivityTo(copy.Orf);
                this.Grf.CopySensitivityTo(copy.Grf);
                copy.IsSensitive = this.IsSensitive;

                copy.DataChanged = true;
            }
        }

        /// <summary>
        /// Copies the results of this layer to the given copy
        /// </summary>
        public void CopyResultsTo(VolumeLayer copy)
        {
            if (copy != null)
            {
                foreach (VolumeLayerResult result in this.Results)
                {
                    VolumeLayerResult resultCopy = result.CreateCopy();
                    resultCopy.Layer = copy;
                }
                copy.DataChanged = true;
            }
        }
        #endregion

        #endregion
    }
}
