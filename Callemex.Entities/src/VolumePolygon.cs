namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Constants;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// Contains properties related to a polygon.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Volume))]
    [TableGuid("{70A00114-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00114-1D5F-11D1-8BD2-006008A4FABF}")]
    public class VolumePolygon : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Properties
        
        #region Basic Properties
        internal GARRALIN.Kingdom.POCO.VolumePolygon PocoInstance;

        #region PolygonId
        /// <summary>
        /// 'TKS polygon Id'.
        /// </summary>
        [DisplayName("TKS polygon Id")]
        [DataMember]
        public int PolygonId
        {
            get
            {
                return GetPropertyValue("PolygonId", PocoInstance.PolygonId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("PolygonId", PolygonId, value, PocoInstance.PolygonId, SetPocoPolygonId, _ => { }, () => { });
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.PolygonId' property.
        /// </summary>
        /// <remarks>'TKS polygon Id'. This method will not check for any condition.</remarks>
        private void SetPocoPolygonId(int newValue)
        {
            PocoInstance.PolygonId = newValue;
        }
        #endregion
        #region VolumeId
        /// <summary>
        /// 'Parent volume key'.
        /// </summary>
        [DisplayName("Parent volume key")]
        [DataMember]
        public int VolumeId
        {
            get
            {
                return GetPropertyValue("VolumeId", PocoInstance.VolumeId);
            }
            set
            {
                ValidateIntReferenceIdProperty("VolumeId", VolumeId, value, PocoInstance.VolumeId, SetPocoVolumeId, _ => { }, () => { }, newValue => ResetVolume(newValue));
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.VolumeId' property.
        /// </summary>
        /// <remarks>'Parent volume key'. This method will not check for any condition.</remarks>
        private void SetPocoVolumeId(int newValue)
        {
            PocoInstance.VolumeId = newValue;
        }

        /// <summary>
        /// Clears the 'Volume' navigation property when it no longer matches the new key.
        /// </summary>
        private void ResetVolume(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Volume != null && Volume.Id != newValue)
            {
                if (Volume.Id > 0 || !newValue.IsNull())
                {
                    Volume = null;
                }
            }
        }
        #endregion
        #region CreateById
        /// <summary>
        /// 'Create by'.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, _ => { }, () => { });
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.CreateById' property.
        /// </summary>
        /// <remarks>'Create by'. This method will not check for any condition.</remarks>
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        #endregion
        #region CreateDate
        /// <summary>
        /// 'Create date'.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, _ => { }, () => { });
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.CreateDate' property.
        /// </summary>
        /// <remarks>'Create date'. This method will not check for any condition.</remarks>
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        #endregion
        #region LastModifyById
        /// <summary>
        /// 'Last Host ID'.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, _ => { }, () => { });
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.LastModifyById' property.
        /// </summary>
        /// <remarks>'Last Host ID'. This method will not check for any condition.</remarks>
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        #endregion
        #region LastModifyDate
        /// <summary>
        /// 'Last modify date'.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, _ => { }, () => { });
            }
        }

        /// <summary>
        /// Sets the new 'PocoInstance.LastModifyDate' property.
        /// </summary>
        /// <remarks>'Last modify date'. This method will not check for any condition.</remarks>
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion
        #region Volume Navigation Properties
        private Volume _volume;
        /// <summary>
        /// 'Volume' (without set isWiringConstraintEnabled).
        /// </summary>
        [DataMember]
        public Volume Volume
        {
            get
            {
                if(_volume == null && PocoInstance.Volume != null)
                {
                    _volume = PocoInstance.Volume.GetOrCreateEntity<Volume>();
                }
                return _volume;
            }
            set
            {
                if(Volume != value || value == null)
                {
                    var previousValue = _volume;
                    _volume = value;
                    PocoInstance.Volume = value == null ? null : value.PocoInstance;
                    FixupVolume(previousValue);
                    OnNavigationPropertyChanged("Volume");
                }
            }
        }
        #endregion
        #endregion

        #region Crud Methods
        
        #region Primitive Gets and Sets
        #endregion
        #endregion

        #region Static CreateEntityAsDeleted
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) return new Collection<CallemexEntity>();
            var entities = new Collection<CallemexEntity>();
            foreach(var item in ids)
            {
                entities.Add(CreateEntityAsDeleted(item));
            }
            return entities;
        }

        internal static VolumePolygon CreateEntityAsDeleted(int id)
        {
            var entity = new VolumePolygon
            {
                Id = id
            };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region EntitySetName and AllNavigationEntities
        /// <summary>
        /// The set name.
        /// </summary>
        public override string EntitySetName
        {
            get
            { 
                return "VolumePolygonSet";
            }
        }

        ///<summary>Gets the reference navigation entities.</summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        { 
            get
            {
                var nevigationEntities = new List<ICallemexEntity>();
                if (Volume.IsNotNull())
                {
                    nevigationEntities.Add(Volume);
                }
                return nevigationEntities;
            }
        }
        #endregion
        #region MarkSelfAndAllChildInvalid

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var error = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }
        #endregion
        #region ClearNavigationProperties
        /// <summary>
        /// This method is for unit test.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            Volume = null;
        }
        #endregion
        #region FixupVolume
        private void FixupVolume(Volume previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.Polygons.Remove(this);
            }

            if (Volume != null)
            {
                Volume.Polygons.Add(this);
                VolumeId = Volume.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Volume") && ChangeTracker.OriginalValues["Volume"] == (object)Volume)
                {
                    ChangeTracker.OriginalValues.Remove("Volume");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Volume", previousValue);
                }
                if (Volume != null && !Volume.ChangeTracker.ChangeTrackingEnabled)
                {
                    Volume.StartTracking();
                }
            }
        }
        #endregion
        #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #region Bulk
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
                                                               {
                                                                   {PropertyName.VolumeId, "VolumeID"},
                                                                   {PropertyName.PolygonId, "PolygonID"},
                                                                   {PropertyName.Id, "ID"},
                                                                   {PropertyName.CreateById, "CreateByID"},
                                                                   {PropertyName.CreateDate, "CreateDate"},
                                                                   {PropertyName.LastModifyById, "LastModifyByID"},
                                                                   {PropertyName.LastModifyDate, "LastModifyDate"},
                                                               };

        internal override string EntityQueryTableName
        {
            get { return "T_VolumePolygon"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_VOLUMEPOLYGON"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e=>e as VolumePolygon).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Volume"))
            {
                ChangeTracker.OriginalValues.Remove("Volume");
            }
        }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();
            var querableContext = pocoContext.VolumePolygonSet.AsNoTracking();
            var pocoQuery = querableContext.WhereIn(e => e.Id, ids);
            var finalLookup = pocoQuery.ToDictionary(e => e.Id);
            var existsIds = pocoQuery.Select(e => e.Id).ToList();

			foreach(VolumePolygon item in entities)
			{
				if(IdDoesNotExistsInDatabase(existsIds, item)) continue;
				var wiringPoco = finalLookup[item.Id];
				
                item.StopTracking();

                item.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

				item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(wiringPoco);

                item.RemoveModifiedNavigationPropertyFromModifiedList();
				item.StartTracking();
			}
        }
        #endregion

        #region Validation Methods
        /// <summary>
        /// Validates the entity.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        #endregion

        #region Entity Methods
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        #region Static Methods
        #endregion

        #region GetLazyInstance
        /// <summary>
        /// Gets the lazy load instance.
        /// </summary>
        /// <seealso cref="Callemex.CallemexEntity"></seealso>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumePolygon, GARRALIN.Kingdom.POCO.VolumePolygon, TResult>(kingdomQueryable as IKingdomQueryable<VolumePolygon>, originalExpression as Expression<Func<VolumePolygon, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<VolumePolygon, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<VolumePolygon, GARRALIN.Kingdom.POCO.VolumePolygon, TEntity>(kingdomQueryable as IKingdomQueryable<VolumePolygon>, originalExpression, currentAuthorId);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialize a new instance.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.VolumePolygon();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VolumePolygon"/> class.
        /// </summary>
        public VolumePolygon()
            : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        internal VolumePolygon(GARRALIN.Kingdom.POCO.VolumePolygon poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VolumePolygon"/> class with the specified crud option.
        /// This constructor is used for unit testing only. It will not write anything to the database.
        /// <param name="option">The crud option of the new object instance.</param>
        /// </summary>
        public VolumePolygon(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion
        #region ICallemexPocoEntity
        /// <summary>
        /// Returns the internal <see cref="IKingdomPocoEntity">IKingdomPocoEntity</see>.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }
        #endregion

        internal override void CustomInitialization()
        {
            if(PocoInstance.Id <= 0)
            {
                PocoInstance.Id = ProEConstants.DefaultId;
                PocoInstance.PolygonId = ProEConstants.InvalidId;
            }
        }

        public VolumePolygon CreateCopy()
        {
            var item = new VolumePolygon();
            item.PolygonId = PolygonId;
            return item;
        } 

        #region PropertyName
        /// <summary>
        /// The property names of the entity.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string PolygonId = "PolygonId";
            public const string VolumeId = "VolumeId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
        #endregion
    }
}
