using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Properties;
using Callemex;

namespace Callemex.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ZoneAttributeDefinition))]
    [KnownType(typeof(ZoneInterval))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ZoneAttributeDate : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor, IZoneAttribute
	{
        internal GARRALIN.Kingdom.POCO.ZoneAttributeDate PocoInstance;

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {
		  { "ZoneAttributeDefinitionId", true },
		  { "ZoneIntervalId", true }
		};

		/// <summary>
        /// this method can be called to get an instance of the ZoneAttributeDate entity using the overloaded linq extension methods.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable,
            System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneAttributeDate, GARRALIN.Kingdom.POCO.ZoneAttributeDate, TResult>(
                kingdomQueryable as IKingdomQueryable<ZoneAttributeDate>, originalExpression as System.Linq.Expressions.Expression<Func<ZoneAttributeDate, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// this method can be called to get an instance of the ZoneAttributeDate entity using the overloaded linq extension methods.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneAttributeDate, GARRALIN.Kingdom.POCO.ZoneAttributeDate, TEntity>(kingdomQueryable as IKingdomQueryable<ZoneAttributeDate>,
                (System.Linq.Expressions.Expression<Func<ZoneAttributeDate, TEntity>>)null, currentAuthorId);
        }
        #region Construction and Initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="ZoneAttributeDate"/> class.
		/// </summary>
		/// <remarks>This constructor is for internal use only.</remarks>
		private void InitializeNewEntity()
		{
		  PocoInstance = new GARRALIN.Kingdom.POCO.ZoneAttributeDate();
		  base.BaseInitialize(
		    PocoInstance,
		    Callemex.Data.Objects.ObjectState.Added,
		      CRUDOption.Create);
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneAttributeDate" /> class.
        /// </summary>
        public ZoneAttributeDate()
        {
          InitializeNewEntity();
        }

		/// <summary>
        /// Initializes a new instance of the <see cref="ZoneAttributeDate" /> class.
        /// </summary>
        /// <remarks>This constructor is for internal use only.</remarks>
        internal ZoneAttributeDate(GARRALIN.Kingdom.POCO.ZoneAttributeDate poco)
        {
          PocoInstance = poco;
          base.BaseInitialize(
            poco,
            Callemex.Data.Objects.ObjectState.Unchanged,
            CRUDOption.None);
        }

        /// <summary>
		/// Supported only for very limited scenarios i.e. passing in CRUDOption.AllowDelete only
        /// </summary>
        /// <remarks>This constructor is for internal use only.</remarks>
        public ZoneAttributeDate(CRUDOption option)
        {
          InitializeNewEntity();
          base.EntityCRUDOption = option;
        }

        /// <summary>
        /// please refer ICallemexPocoEntity in CallemexEntity.cs
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        #endregion

        #region Primitive Properties
		[System.ComponentModel.DisplayName(@"zone attribute id")]
        [DataMember]
        public int ZoneAttributeDefinitionId
		{
			get
			{
                return GetPropertyValue<int>(PropertyName.ZoneAttributeDefinitionId, PocoInstance.ZoneAttributeDefinitionId);
			}
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.ZoneAttributeDefinitionId, this.ZoneAttributeDefinitionId, value, PocoInstance.ZoneAttributeDefinitionId, newValue => { PocoInstance.ZoneAttributeDefinitionId = newValue; }
                    , newValue => { }, () => { }, newValue => ResetZoneAttributeDefinition(newValue));
                
            }
		}

        private void ResetZoneAttributeDefinition(int newValue)
        {
            if (IsDeserializing) { return; }
            if (ZoneAttributeDefinition != null && ZoneAttributeDefinition.Id != newValue)
            {
                if (ZoneAttributeDefinition.Id > 0 || !newValue.IsNull())
                {
                    ZoneAttributeDefinition = null;
                }
            }
        }

		[System.ComponentModel.DisplayName(@"zone interval id")]
        [DataMember]
        public int ZoneIntervalId
		{
			get
			{
                return GetPropertyValue<int>(PropertyName.ZoneIntervalId, PocoInstance.ZoneIntervalId);
			}
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.ZoneIntervalId, this.ZoneIntervalId, value, PocoInstance.ZoneIntervalId, newValue => { PocoInstance.ZoneIntervalId = newValue; }
                    , newValue => { }, () => { }, newValue => ResetZoneInterval(newValue));
                
            }
		}

        private void ResetZoneInterval(int newValue)
        {
            if (IsDeserializing) { return; }
            if (ZoneInterval != null && ZoneInterval.Id != newValue)
            {
                if (ZoneInterval.Id > 0 || !newValue.IsNull())
                {
                    ZoneInterval = null;
                }
            }
        }

		[System.ComponentModel.DisplayName(@"zone attribute value (type of date)")]
        [DataMember]
        public DateTime? Value
		{
			get
			{
                return GetPropertyValue<DateTime?>(PropertyName.Value, PocoInstance.Value);
			}
            set
            {
                ValidateDateTimeProperty(PropertyName.Value, this.Value, value, PocoInstance.Value, newValue => { PocoInstance.Value = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[System.ComponentModel.DisplayName(@"comment notes")]
        [DataMember]
        public string Comments
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.Comments, PocoInstance.Comments);
			}
            set
            {
                ValidateStringProperty(PropertyName.Comments, this.Comments, value, PocoInstance.Comments, true, 255, false, newValue => { PocoInstance.Comments = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        public DateTime? CreateDate
		{
			get
			{
                return GetPropertyValue<DateTime?>(PropertyName.CreateDate, PocoInstance.CreateDate);
			}
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate, newValue => { PocoInstance.CreateDate = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        public string CreateBy
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.CreateBy, PocoInstance.CreateBy);
			}
            internal set
            {
                ValidateStringProperty(PropertyName.CreateBy, this.CreateBy, value, PocoInstance.CreateBy, true, -1, false, newValue => { PocoInstance.CreateBy = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        public DateTime? LastModifyDate
		{
			get
			{
                return GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
			}
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate, newValue => { PocoInstance.LastModifyDate = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        public string LastModifyBy
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.LastModifyBy, PocoInstance.LastModifyBy);
			}
            internal set
            {
                ValidateStringProperty(PropertyName.LastModifyBy, this.LastModifyBy, value, PocoInstance.LastModifyBy, true, -1, false, newValue => { PocoInstance.LastModifyBy = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        public string QualityCodeMarker
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.QualityCodeMarker, PocoInstance.QualityCodeMarker);
			}
            set
            {
                ValidateStringProperty(PropertyName.QualityCodeMarker, this.QualityCodeMarker, value, PocoInstance.QualityCodeMarker, true, 255, false, newValue => { PocoInstance.QualityCodeMarker = newValue; }
                    , newValue => { }, () => { });
                
            }
		}

		[DataMember]
        internal int ZoneId
		{
			get
			{
                return GetPropertyValue<int>(PropertyName.ZoneId, PocoInstance.ZoneId);
			}
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ZoneId, this.ZoneId, value, PocoInstance.ZoneId, newValue => { PocoInstance.ZoneId = newValue; }
                    , newValue => { }, () => { }); 
                
            }
		}

		[DataMember]
        public int OwningAuthorId
		{
			get
			{
                return GetPropertyValue<int>(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId);
			}
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, this.OwningAuthorId, value, PocoInstance.OwningAuthorId, newValue => { PocoInstance.OwningAuthorId = newValue; }
                    , newValue => OnOwningAuthorIdChanging(newValue), () => { }); 
                
            }
		}

		private void OnOwningAuthorIdChanging(int value)
        {
		Callemex.ExtensionMethods.ValidateSettingOfAuthorId(this, value, PocoInstance.OwningAuthorId, "OwningAuthorId");

        }

		[DataMember]
        public int? CreateById
		{
			get
			{
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
			}
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, PocoInstance.CreateById, newValue => { PocoInstance.CreateById = newValue; }
                    , newValue => { }, () => { }); 
                
            }
		}

		[DataMember]
        public int? LastModifyById
		{
			get
			{
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
			}
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, PocoInstance.LastModifyById, newValue => { PocoInstance.LastModifyById = newValue; }
                    , newValue => { }, () => { }); 
                
            }
		}

        #endregion

		#region Child Entities
		#endregion

		#region Parent Entities
        #endregion

        #region Navigation Properties
		[DataMember]
		public ZoneAttributeDefinition ZoneAttributeDefinition
		{
			get
			{
                if(_zoneAttributeDefinition == null && PocoInstance.ZoneAttributeDefinition != null)
                    _zoneAttributeDefinition = ExtensionMethods.GetOrCreateEntity<ZoneAttributeDefinition>(PocoInstance.ZoneAttributeDefinition);
				return _zoneAttributeDefinition;
			}
			set
			{
			  if (!ReferenceEquals(ZoneAttributeDefinition, value) ||
                    (value == null))
				{
                    var previousValue = this._zoneAttributeDefinition;
                    this._zoneAttributeDefinition = value;
                    PocoInstance.ZoneAttributeDefinition = (value == null) ? null : value.PocoInstance;
                    FixupZoneAttributeDefinition(previousValue);
                    OnNavigationPropertyChanged(@"ZoneAttributeDefinition");
				}
			}
		}
		private ZoneAttributeDefinition _zoneAttributeDefinition;

		[DataMember]
		public ZoneInterval ZoneInterval
		{
			get
			{
                if(_zoneInterval == null && PocoInstance.ZoneInterval != null)
                    _zoneInterval = ExtensionMethods.GetOrCreateEntity<ZoneInterval>(PocoInstance.ZoneInterval);
				return _zoneInterval;
			}
			set
			{
			  if (!ReferenceEquals(ZoneInterval, value) ||
                    (value == null))
				{
                    var previousValue = this._zoneInterval;
                    this._zoneInterval = value;
                    PocoInstance.ZoneInterval = (value == null) ? null : value.PocoInstance;
                    FixupZoneInterval(previousValue);
                    OnNavigationPropertyChanged(@"ZoneInterval");
				}
			}
		}
		private ZoneInterval _zoneInterval;
        #endregion

        #region Complex Properties
        #endregion

        #region OnEntityLoaded

        #endregion

        #region Methods
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();
            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

        internal static ZoneAttributeDate CreateEntityAsDeleted(Int32 id)
        {
            var entity = new ZoneAttributeDate { Id=id,};
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get { return "ZoneAttributeDateSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> list = new List<ICallemexEntity>();
                if (ZoneAttributeDefinition.IsNotNull())
                    list.Add(ZoneAttributeDefinition);
                if (ZoneInterval.IsNotNull())
                    list.Add(ZoneInterval);
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string childEntityName = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(childEntityName));
            }
        }

        protected override void ClearNavigationProperties()
        {
            ZoneAttributeDefinition = null;
            ZoneInterval = null;
        }

        private void FixupZoneAttributeDefinition(ZoneAttributeDefinition previousValue)
        {
            if (IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.ZoneAttributeDates.Remove(this);
            }
            
            if (ZoneAttributeDefinition != null)
            {
                ZoneAttributeDefinition.ZoneAttributeDates.Add(this);
                ZoneAttributeDefinitionId = ZoneAttributeDefinition.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ZoneAttributeDefinition")
                    && (ChangeTracker.OriginalValues["ZoneAttributeDefinition"] == ZoneAttributeDefinition))
                {
                    ChangeTracker.OriginalValues.Remove("ZoneAttributeDefinition");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ZoneAttributeDefinition", previousValue);
                }
                if ((ZoneAttributeDefinition != null) && !ZoneAttributeDefinition.ChangeTracker.ChangeTrackingEnabled)
                {
                    ZoneAttributeDefinition.StartTracking();
                }
            }
        }
        
        private void FixupZoneInterval(ZoneInterval previousValue)
        {
            if (IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.ZoneAttributeDates.Remove(this);
            }
            
            if (ZoneInterval != null)
            {
                ZoneInterval.ZoneAttributeDates.Add(this);
                ZoneIntervalId = ZoneInterval.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ZoneInterval")
                    && (ChangeTracker.OriginalValues["ZoneInterval"] == ZoneInterval))
                {
                    ChangeTracker.OriginalValues.Remove("ZoneInterval");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ZoneInterval", previousValue);
                }
                if ((ZoneInterval != null) && !ZoneInterval.ChangeTracker.ChangeTrackingEnabled)
                {
                    ZoneInterval.StartTracking();
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return    this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));


        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            
            if (!ValidateNaturalKey(@"ZoneAttributeDate.ZoneAttributeDefinitionId", this.ZoneAttributeDefinitionId))
            {
                return false;
            }

            if (!ValidateNaturalKey(@"ZoneAttributeDate.ZoneIntervalId", this.ZoneIntervalId))
            {
                return false;
            }

            return true;
        }

		internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// Generates a string corresponding to the composite keys.  You should only call this after 
        /// checking whether the composite keys are complete.  The result is a string of all keys joined together to 
        /// give uniqueness.
        /// </summary>
        /// <returns>Concatenated string of all of the ForeignKeyIds joined to the natural key</returns>
        internal override string GetCompositekeysString()
        {
            StringBuilder _allCompositekeys = new StringBuilder();
            string delimiter = "";
            
            _allCompositekeys.Append(delimiter);
            if (ZoneAttributeDefinitionId.IsNotNull()) { _allCompositekeys.Append(ZoneAttributeDefinitionId.ToString(CultureInfo.InvariantCulture)); }
            delimiter = ":";
            

            _allCompositekeys.Append(delimiter);
            if (ZoneIntervalId.IsNotNull()) { _allCompositekeys.Append(ZoneIntervalId.ToString(CultureInfo.InvariantCulture)); }
            delimiter = ":";
            

            return (_allCompositekeys.ToString());
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() {
					PropertyName.ZoneAttributeDefinitionId, 
					PropertyName.ZoneIntervalId, 
				 });
            }
        }

        /// <summary>
        /// This method is called when the Id of the entity is set by BulkLoad and the Id is a RefId.
        /// This method should contain logic to update the other Ids of the entity Graph i.e. AssociationReferenceIds
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                string queryStr = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"
              SELECT av.ID, av.ZoneAttribDef2ID, av.ZoneIntervalID,
              av.DateValue as Value, av.Comments, av.ZoneID, av.OwningAuthorID,
              av.CreateDate, av.CreateBy, av.LastModifyDate, av.LastModifyBy, av.CreateByID, av.LastModifyByID, av.QualityCodeMarker
              FROM T_ZoneIntervalAV2 AS av
              INNER JOIN T_ZoneInterval   AS iv ON av.ZoneIntervalID   = iv.ID
              INNER JOIN T_ZoneAttribDef2 AS at ON av.ZoneAttribDef2ID = at.ID AND at.VariantType = 7
            ");
                return queryStr;
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                string queryStr = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"
              SELECT AV.ID, AV.ZONEATTRIBDEF2ID, AV.ZONEINTERVALID,
              AV.DATEVALUE VALUE, AV.COMMENTS, AV.ZONEID, AV.OWNINGAUTHORID,
              AV.CREATEDATE, AV.CREATEBY, AV.LASTMODIFYDATE, AV.LASTMODIFYBY, AV.CREATEBYID, AV.LASTMODIFYBYID, AV.QUALITYCODEMARKER
              FROM T_ZONEINTERVALAV2 AV
              INNER JOIN T_ZONEINTERVAL   IV ON AV.ZONEINTERVALID   = IV.ID
              INNER JOIN T_ZONEATTRIBDEF2 AT ON AV.ZONEATTRIBDEF2ID = AT.ID AND AT.VARIANTTYPE = 7
            ");
                return queryStr;
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {
			{  "OwningAuthorId", "OwningAuthorID" },
			{  "ZoneId", "ZoneID" },
			{  "QualityCodeMarker", "QualityCodeMarker" },
			{  "LastModifyBy", "LastModifyBy" },
			{  "LastModifyDate", "LastModifyDate" },
			{  "CreateBy", "CreateBy" },
			{  "CreateDate", "CreateDate" },
			{  "Comments", "Comments" },
			{  "ZoneAttributeDefinitionId", "ZoneAttribDef2ID" },
			{  "ZoneIntervalId", "ZoneIntervalID" },
			{  "Id", "ID" },
			{  "Value", "Value" },
			{  "CreateById", "CreateByID" },
			{  "LastModifyById", "LastModifyByID" },
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as ZoneAttributeDate).ToList().AsDataReader();
        }

        /// <summary>
        /// Remove the prop name of navigation property before saving. This is required to make save work for navigation property scenarios.
        /// </summary>
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("ZoneAttributeDefinition"))
                    this.ChangeTracker.OriginalValues.Remove("ZoneAttributeDefinition");
            if (ChangeTracker.OriginalValues.ContainsKey("ZoneInterval"))
                    this.ChangeTracker.OriginalValues.Remove("ZoneInterval");
        }

        /// <summary>
        /// Indicates if the entity is a view or not
        /// </summary>
        public override bool IsView
        {
            get {return true;}
        }

        /// <summary>
        /// Copies the stored database values into the unmodified properties of the given entities that exist in the database.
        /// </summary>
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context,
            KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) { return; }
            List<int> sourceEntityIds = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.ZoneAttributeDateSet.AsNoTracking().WhereIn(e => e.Id, sourceEntityIds);
            Dictionary<int, GARRALIN.Kingdom.POCO.ZoneAttributeDate> dbEntityDictionary = dbEntities.ToDictionary(e => (e.Id));
            List<int> dbIds = dbEntities.Select(e => e.Id).ToList();

            foreach (ZoneAttributeDate entityInSourceContext in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIds, entityInSourceContext))
                {
                    continue;
                }
                var entityInTargetContext = dbEntityDictionary[entityInSourceContext.Id];
                entityInSourceContext.StopTracking();
                entityInSourceContext.BulkActions |= BulkActionFlags.BulkLoad;
                entityInSourceContext.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entityInTargetContext);
                
                entityInSourceContext.RemoveModifiedNavigationPropertyFromModifiedList();
                entityInSourceContext.StartTracking();
           }
        }

        internal void ValidateEntity()
		{
		    OnOwningAuthorIdChanging(OwningAuthorId);
		}
        #endregion

        #region IEntityWithAuditUserInfo memebers

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

        #region CustomInitialization
        /// <summary>
        /// This method is called after the constructors have completed execution.
        /// </summary>
        internal override void CustomInitialization()
        {
            base.AllowedPublicAuthor = true;
        }
        #endregion

        /// <summary>
        /// Determines whether this instance has a value.
        /// </summary>
        /// <returns>True if it has a value, otherwise false.</returns>
        public bool HasValue()
        {
            return Value.HasValue;
        }

        /// <summary>
        /// Sets the zone attribute value based on the attribute type (date).
        /// </summary>
        /// <returns></returns>
        ZoneAttributeValues IZoneAttribute.SetZoneAttributeValue()
        {
            return new ZoneAttributeValues
            {
                DoubleValue = (double)-1e+35f,
                StringValue = string.Empty,
                DateTimeValue = Value
            };
        }

        /// <summary>
        /// Gets the zone id.
        /// </summary>
        int IZoneAttribute.ZoneId
        {
            get { return ZoneId; }
        }

        /// <summary>
        /// Names of attributes that can be set in k-builds DLL to a project collection
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Resource methods nested in property name by design")]
        public static class PropertyName
        {
            /// <summary>
            /// The strongly-typed property name for the id property
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// The strongly-typed property name for the zoneattributedefinitionid property
            /// </summary>
            public const string ZoneAttributeDefinitionId = "ZoneAttributeDefinitionId";
            /// <summary>
            /// The strongly-typed property name for the zoneintervalid property
            /// </summary>
            public const string ZoneIntervalId = "ZoneIntervalId";
            /// <summary>
            /// The strongly-typed property name for the value property
            /// </summary>
            public const string Value = "Value";
            /// <summary>
            /// The strongly-typed property name for the comments property
            /// </summary>
            public const string Comments = "Comments";
            /// <summary>
            /// The strongly-typed property name for the createdate property
            /// </summary>
            public const string CreateDate = "CreateDate";
            /// <summary>
            /// The strongly-typed property name for the createby property
            /// </summary>
            public const string CreateBy = "CreateBy";
            /// <summary>
            /// The strongly-typed property name for the lastmodifydate property
            /// </summary>
            public const string LastModifyDate = "LastModifyDate";
            /// <summary>
            /// The strongly-typed property name for the lastmodifyby property
            /// </summary>
            public const string LastModifyBy = "LastModifyBy";
            /// <summary>
            /// The strongly-typed property name for the qualitycodemarker property
            /// </summary>
            public const string QualityCodeMarker = "QualityCodeMarker";
            /// <summary>
            /// The strongly-typed property name for the zoneid property
            /// </summary>
            public const string ZoneId = "ZoneId";
            /// <summary>
            /// The strongly-typed property name for the owningauthorid property
            /// </summary>
            public const string OwningAuthorId = "OwningAuthorId";
            /// <summary>
            /// The strongly-typed property name for the createbyid property
            /// </summary>
            public const string CreateById = "CreateById";
            /// <summary>
            /// The strongly-typed property name for the lastmodifybyid property
            /// </summary>
            public const string LastModifyById = "LastModifyById";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() {
			ZoneAttributeDefinitionId, ZoneIntervalId, 
			});
        }
    }
}
