using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using Callemex.Data.Objects;

namespace Callemex.Entities
{

	#region Entity Class
    /// <summary>
    /// ZoneAttributeFloats
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(ZoneAttributeDefinition))]
    [KnownType(typeof(ZoneInterval))]
    [TableGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ZoneAttributeFloat : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo, Callemex.Data.Objects.ICallemexEntityWithOwningAuthor, IZoneAttribute
    {
        #region instance pointer

        internal GARRALIN.Kingdom.POCO.ZoneAttributeFloat PocoInstance;

        #endregion

        #region GetInstance

        /// <summary>
        /// To be used internally (in Callemex.Entities)
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="kingdomQueryable"></param>
        /// <param name="originalExpression"></param>
		/// <param name="currentAuthorId"></param>
        /// <returns></returns>
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new Callemex.SelectedKingdomQueryable<ZoneAttributeFloat, GARRALIN.Kingdom.POCO.ZoneAttributeFloat, TResult>(
            kingdomQueryable as Callemex.IKingdomQueryable<ZoneAttributeFloat>,
            originalExpression as Expression<Func<ZoneAttributeFloat, TResult>>,
            currentAuthorId);
        }

		/// <summary>
		/// To be used internally (in Callemex.Entities)
		/// </summary>
		/// <typeparam name="TEntity"></typeparam>
		/// <param name="kingdomQueryable"></param>
		/// <param name="currentAuthorId"></param>
		/// <returns></returns>
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<ZoneAttributeFloat, TEntity>> originalExpression = null;
            return new Callemex.SelectedKingdomQueryable<ZoneAttributeFloat, GARRALIN.Kingdom.POCO.ZoneAttributeFloat, TEntity>(
            kingdomQueryable as Callemex.IKingdomQueryable<ZoneAttributeFloat>,
            originalExpression,
            currentAuthorId);
        }

        #endregion

        #region Constructors
		private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ZoneAttributeFloat();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ZoneAttributeFloat(): base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Object Creation
        /// </summary>
        /// <param name="poco"></param>
        internal ZoneAttributeFloat(GARRALIN.Kingdom.POCO.ZoneAttributeFloat poco) : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public ZoneAttributeFloat(CRUDOption option): base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }


        #endregion

         #region IPocoObject Members

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        #endregion


		#region Properties

                ///<summary>
        ///Data member(NotNullable Property).
        ///</summary>
        [DisplayName("zone attribute id")]
        [System.Runtime.Serialization.DataMember]
        public int ZoneAttributeDefinitionId
        {
			
            get
            {
                return GetPropertyValue<int>("ZoneAttributeDefinitionId", PocoInstance.ZoneAttributeDefinitionId);
            }
            set
            {                     
                _dbCompositeKeysString = null;                
                ValidateIntReferenceIdProperty("ZoneAttributeDefinitionId", ZoneAttributeDefinitionId, value, PocoInstance.ZoneAttributeDefinitionId, (newValue) => PocoInstance.ZoneAttributeDefinitionId = newValue, resetReference: newValue => ResetZoneAttributeDefinition(newValue));              
            }
        }

        private void ResetZoneAttributeDefinition(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ZoneAttributeDefinition != null && ZoneAttributeDefinition.Id != newValue)
            {
                if (ZoneAttributeDefinition.Id > 0 || !newValue.IsNull())
                {
                    ZoneAttributeDefinition = null;
                }
            }
        }

        
        ///<summary>
        ///Data member(NotNullable Property).
        ///</summary>
        [DisplayName("zone interval id")]
        [System.Runtime.Serialization.DataMember]
        public int ZoneIntervalId
        {
			
            get
            {
                return GetPropertyValue<int>("ZoneIntervalId", PocoInstance.ZoneIntervalId);
            }
            set
            {                     
                _dbCompositeKeysString = null;                
                ValidateIntReferenceIdProperty("ZoneIntervalId", ZoneIntervalId, value, PocoInstance.ZoneIntervalId, (newValue) => PocoInstance.ZoneIntervalId = newValue, resetReference: newValue => ResetZoneInterval(newValue));              
            }
        }

        private void ResetZoneInterval(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ZoneInterval != null && ZoneInterval.Id != newValue)
            {
                if (ZoneInterval.Id > 0 || !newValue.IsNull())
                {
                    ZoneInterval = null;
                }
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [DisplayName("zone attribute value (type of float)")]
        [System.Runtime.Serialization.DataMember]
        public double? Value
        {
			
            get
            {
                return GetPropertyValue<double?>("Value", PocoInstance.Value);
            }
            set
            {                
			    ValidateNullableDoubleProperty(false, "Value", Value, value, PocoInstance.Value, (newValue) => PocoInstance.Value = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [DisplayName("comment notes")]
        [System.Runtime.Serialization.DataMember]
        public string Comments
        {
			
            get
            {
                return GetPropertyValue<string>("Comments", PocoInstance.Comments);
            }
            set
            {                
			    ValidateStringProperty("Comments", Comments, value, PocoInstance.Comments, true, 255, false, (newValue) => PocoInstance.Comments = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime? CreateDate
        {
			            
            get
            {
                return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate);
            }            
			internal set
            {                
			    ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) => PocoInstance.CreateDate = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public string CreateBy
        {
			            
            get
            {
                return GetPropertyValue<string>("CreateBy", PocoInstance.CreateBy);
            }            
			internal set
            {                
			    ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, -1, false, (newValue) => PocoInstance.CreateBy = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime? LastModifyDate
        {
			            
            get
            {
                return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate);
            }            
			internal set
            {                
			    ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => PocoInstance.LastModifyDate = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public string LastModifyBy
        {
			            
            get
            {
                return GetPropertyValue<string>("LastModifyBy", PocoInstance.LastModifyBy);
            }            
			internal set
            {                
			    ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, -1, false, (newValue) => PocoInstance.LastModifyBy = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public string QualityCodeMarker
        {
			
            get
            {
                return GetPropertyValue<string>("QualityCodeMarker", PocoInstance.QualityCodeMarker);
            }
            set
            {                
			    ValidateStringProperty("QualityCodeMarker", QualityCodeMarker, value, PocoInstance.QualityCodeMarker, true, 255, false, (newValue) => PocoInstance.QualityCodeMarker = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NotNullable Property).
        ///</summary>
		[System.Runtime.Serialization.DataMember]
        internal int ZoneId
        {
			
            get
            {
                return GetPropertyValue<int>("ZoneId", PocoInstance.ZoneId);
            }
            set
            {                
				ValidateIntNonReferenceIdProperty("ZoneId", ZoneId, value, PocoInstance.ZoneId, (newValue) => PocoInstance.ZoneId = newValue);              
            }
        }
        
        
        ///<summary>
        ///Data member(NotNullable Property).
        ///</summary>
		[System.Runtime.Serialization.DataMember]
        public int OwningAuthorId
        {
            get
            {
                return GetPropertyValue<int>("OwningAuthorId", PocoInstance.OwningAuthorId);
            }
            internal set
            {                
				ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, (newValue) => PocoInstance.OwningAuthorId = newValue, newValue => OnOwningAuthorIdChanging( newValue));             
			}
        }

		private void OnOwningAuthorIdChanging(int value)
		{
			this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
		}
        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public int? CreateById
        {
			
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {                
				ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) => PocoInstance.CreateById = newValue);              
            }
        }

        
        ///<summary>
        ///Data member(NullableProperty).
        ///</summary>
        [System.Runtime.Serialization.DataMember]
        public int? LastModifyById
        {
			
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {                
				ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) => PocoInstance.LastModifyById = newValue);              
            }
        }


        #endregion

        #region Navigation Properties
        
        [System.Runtime.Serialization.DataMember] 
        public ZoneAttributeDefinition ZoneAttributeDefinition
        {
            get
            {
                if (_zoneAttributeDefinition == null && PocoInstance.ZoneAttributeDefinition != null)
                {
                    _zoneAttributeDefinition = ExtensionMethods.GetOrCreateEntity<ZoneAttributeDefinition>(PocoInstance.ZoneAttributeDefinition);
                }
                return _zoneAttributeDefinition;
            }
            set
            {
                    if (ZoneAttributeDefinition != value || value == null)
                    {
                        var previousValue = _zoneAttributeDefinition;
                        _zoneAttributeDefinition = value;
                        PocoInstance.ZoneAttributeDefinition = (value == null) ? null : value.PocoInstance;
						FixupZoneAttributeDefinition(previousValue);
						OnNavigationPropertyChanged("ZoneAttributeDefinition");
                    }
            }
        }
        
        private ZoneAttributeDefinition _zoneAttributeDefinition;
        
        
        [System.Runtime.Serialization.DataMember] 
        public ZoneInterval ZoneInterval
        {
            get
            {
                if (_zoneInterval == null && PocoInstance.ZoneInterval != null)
                {
                    _zoneInterval = ExtensionMethods.GetOrCreateEntity<ZoneInterval>(PocoInstance.ZoneInterval);
                }
                return _zoneInterval;
            }
            set
            {
                    if (ZoneInterval != value || value == null)
                    {
                        var previousValue = _zoneInterval;
                        _zoneInterval = value;
                        PocoInstance.ZoneInterval = (value == null) ? null : value.PocoInstance;
						FixupZoneInterval(previousValue);
						OnNavigationPropertyChanged("ZoneInterval");
                    }
            }
        }
        
        private ZoneInterval _zoneInterval;
        
        #endregion

        
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();            
            var list = new Collection<CallemexEntity>();
            foreach (var id in ids)
                list.Add(CreateEntityAsDeleted(id));            
            return list;

        }

        internal static ZoneAttributeFloat CreateEntityAsDeleted(int id)
        {
            var entity = new ZoneAttributeFloat { Id = id };
            entity.MarkAsDeleted();                    
            return entity;
        }
        

        public override string EntitySetName
        {
            get { return "ZoneAttributeFloatSet"; }
        }
        

        
        public override IEnumerable<Data.Objects.ICallemexEntity> AllNavigationEntities
        {
        
            get
            {
                List<Data.Objects.ICallemexEntity> list = new List<Data.Objects.ICallemexEntity>();
                if (ZoneAttributeDefinition.IsNotNull())
                    list.Add(ZoneAttributeDefinition);
                if (ZoneInterval.IsNotNull())
                    list.Add(ZoneInterval);                				                   
                return list;
            }
        }


        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Callemex.Entities.Properties.Resources.InvalidParent,
                patentEntity.GetType().Name,
                this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMsg));
            }
        }

        protected override void ClearNavigationProperties()
        {
            
            ZoneAttributeDefinition = null;
                        
            ZoneInterval = null;
                    }


        #region Association Fixup
        
        
        private void FixupZoneAttributeDefinition(ZoneAttributeDefinition previousValue)
        {
			if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.ZoneAttributeFloats.Remove(this);
            }

            if (ZoneAttributeDefinition != null)
            {
                ZoneAttributeDefinition.ZoneAttributeFloats.Add(this);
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
                if (ZoneAttributeDefinition != null && !ZoneAttributeDefinition.ChangeTracker.ChangeTrackingEnabled)
                {
					ZoneAttributeDefinition.StartTracking();
                }
            }
        }
        
        private void FixupZoneInterval(ZoneInterval previousValue)
        {
			if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.ZoneAttributeFloats.Remove(this);
            }

            if (ZoneInterval != null)
            {
                ZoneInterval.ZoneAttributeFloats.Add(this);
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
                if (ZoneInterval != null && !ZoneInterval.ChangeTracker.ChangeTrackingEnabled)
                {
					ZoneInterval.StartTracking();
                }
            }
        }


        #endregion
        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        private static readonly Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory
           = new Dictionary<string, bool>{
           {"ZoneAttributeDefinitionId", true},
           {"ZoneIntervalId", true},
		   };
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ZoneAttributeDefinitionId = "ZoneAttributeDefinitionId";
            public const string ZoneIntervalId = "ZoneIntervalId";
            public const string Value = "Value";
            public const string Comments = "Comments";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string QualityCodeMarker = "QualityCodeMarker";
            public const string ZoneId = "ZoneId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(
            new List<string>(
                    new string[] { "ZoneAttributeDefinitionId", "ZoneIntervalId" }));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
                            if (!ValidateNaturalKey("ZoneAttributeFloat.ZoneAttributeDefinitionId", ZoneAttributeDefinitionId)) return false;
                                        if (!ValidateNaturalKey("ZoneAttributeFloat.ZoneIntervalId", ZoneIntervalId)) return false;
                        
            
            return true;
            
        }
        
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            else
            {
                return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
            }

        }

        internal override string GetCompositekeysString()
        {            
            var sb = new StringBuilder();
            var separator = "";
            sb.Append(separator);
            if (ZoneAttributeDefinitionId.IsNotNull())
                sb.Append(ZoneAttributeDefinitionId.ToString(CultureInfo.InvariantCulture));
            separator = ":";
            sb.Append(separator);
            if (ZoneIntervalId.IsNotNull())
                sb.Append(ZoneIntervalId.ToString(CultureInfo.InvariantCulture));
            separator = ":";
            return sb.ToString();
        }
        
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { 
                return new ReadOnlyCollection<string>(new List<string>
                { 
                    "ZoneAttributeDefinitionId" , "ZoneIntervalId" 
                });
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }


        #region SQL Query support for ZoneAttributeFloat

        internal override string EntityQueryTableName
        {
            get
            {
                const string SqlQuerystring = @"
              SELECT av.ID, av.ZoneAttribDef2ID, av.ZoneIntervalID,
              av.AttrValue, av.Comments, av.ZoneID, av.OwningAuthorID,
              av.CreateDate, av.CreateBy, av.CreateByID, av.LastModifyDate, av.LastModifyBy, av.LastModifyByID, av.QualityCodeMarker
              FROM T_ZoneIntervalAV2 AS av
              INNER JOIN T_ZoneInterval   AS iv ON av.ZoneIntervalID = iv.ID
              INNER JOIN T_ZoneAttribDef2 AS at ON av.ZoneAttribDef2ID = at.ID AND at.VariantType = 5
            ";
                return SqlQuerystring;
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                const string SqlQuerystring = @"
              SELECT AV.ID, AV.ZONEATTRIBDEF2ID, AV.ZONEINTERVALID,
              AV.ATTRVALUE, AV.COMMENTS, AV.ZONEID, AV.OWNINGAUTHORID,
              AV.CREATEDATE, AV.CREATEBY, AV.CREATEBYID, AV.LASTMODIFYDATE, AV.LASTMODIFYBY, AV.LASTMODIFYBYID, AV.QUALITYCODEMARKER
              FROM T_ZONEINTERVALAV2 AV
              INNER JOIN T_ZONEINTERVAL   IV ON AV.ZONEINTERVALID = IV.ID
              INNER JOIN T_ZONEATTRIBDEF2 AT ON AV.ZONEATTRIBDEF2ID = AT.ID AND AT.VARIANTTYPE = 5
            ";
                return SqlQuerystring;
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{ { "OwningAuthorId" , "OwningAuthorID" }, { "ZoneId" , "ZoneID" }, { "QualityCodeMarker" , "QualityCodeMarker" }, { "LastModifyBy" , "LastModifyBy" }, { "LastModifyDate" , "LastModifyDate" }, { "CreateBy" , "CreateBy" }, { "CreateDate" , "CreateDate" }, { "Comments" , "Comments" }, { "ZoneAttributeDefinitionId" , "ZoneAttribDef2ID" }, { "ZoneIntervalId" , "ZoneIntervalID" }, { "Id" , "ID" }, { "Value" , "AttrValue" }, { "CreateById" , "CreateByID" }, { "LastModifyById" , "LastModifyByID" } };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            IEnumerable<ZoneAttributeFloat> callemexEntities = entities.Select(e => e as ZoneAttributeFloat).ToList();
            return callemexEntities.AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("ZoneAttributeDefinition"))
            {
                ChangeTracker.OriginalValues.Remove("ZoneAttributeDefinition");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("ZoneInterval"))
            {
                ChangeTracker.OriginalValues.Remove("ZoneInterval");
            }
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();

            var pocoDataSet = pocoContext.ZoneAttributeFloatSet
                .AsNoTracking()
                .WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.ZoneAttributeFloat> pocoEntitiesDict = pocoDataSet.ToDictionary(e => e.Id);
            var existingIds = pocoDataSet.Select(e => e.Id).ToList();

            foreach (ZoneAttributeFloat e in entities)
            {
                // Only update the data for entites that exists in the database
                if (!IdDoesNotExistsInDatabase(existingIds, e))
                {
                    var pocoEntity = pocoEntitiesDict[e.Id];
                    e.StopTracking(); // Avoid change-tracking while setting the values from POCO.
                    e.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity) ;
                    e.RemoveModifiedNavigationPropertyFromModifiedList();
                    e.StartTracking();  
                }
            }
        }
        #endregion

		void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

		internal void ValidateEntity()
		{
			this.OnOwningAuthorIdChanging(this.OwningAuthorId);
		}
		
		internal override void CustomInitialization()
        {
            AllowedPublicAuthor = true;
        }

        public bool HasValue()
        {
            return Value.HasValue ? !Converter.IsCallemexNull(Value.Value) : false;
        }


        ZoneAttributeValues IZoneAttribute.SetZoneAttributeValue()
        {
            return new ZoneAttributeValues()
            {
                 DoubleValue = Value
                ,StringValue = string.Empty
                ,DateTimeValue = Converter.DefaultDateTime
            };
        }

        int IZoneAttribute.ZoneId
        {
            get { return this.ZoneId; }
        }
    }
	#endregion

}
