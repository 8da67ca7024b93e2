#pragma warning disable 1591

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.Globalization;
    
    [TableGuid("{70A00041-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [ObjectGuidAttribute("{70A00041-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TZone : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo, Callemex.Data.Objects.ICallemexEntityWithOwningAuthor
    {
        internal GARRALIN.Kingdom.POCO.TZone PocoInstance;

        #region GetInstance
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TZone, GARRALIN.Kingdom.POCO.TZone, TResult>(kingdomQueryable as IKingdomQueryable<TZone>, originalExpression as System.Linq.Expressions.Expression<Func<TZone, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TZone, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TZone, GARRALIN.Kingdom.POCO.TZone, TEntity>(kingdomQueryable as IKingdomQueryable<TZone>, originalExpression, currentAuthorId);
        }
        
		#endregion


        #region Construction and Initialization
        #region Constructors
        /// <summary>
		/// Constructor
		/// </summary>
		private void InitializeNewEntity()
		{
		    PocoInstance = new GARRALIN.Kingdom.POCO.TZone();
			base.BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
		}
		
	    /// <summary>
        /// Default Ctor
        /// </summary>
        public TZone()
        {
            InitializeNewEntity();
        }
		
	    #region Internal Constructors
        /// <summary>
        /// Internal Constructor creates an item from the datastore. 
        /// </summary>
        /// <param name="poco">Specifies poco</param>
        internal TZone(GARRALIN.Kingdom.POCO.TZone poco)
		{
			PocoInstance = poco;
			base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}

        /// <summary>
		/// Constructor
		/// </summary>
        /// <param name="option">Specifies context opertion.</param>
        public TZone(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion
        #endregion
        #endregion
		
		#region Properties
		#region POCOPass-Throughs
	    internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        [DataMember]
        internal int? ZoneTypeNameId
        {
            get
            {
                return GetNullableIdValue("ZoneTypeNameId", PocoInstance.ZoneTypeNameId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("ZoneTypeNameId", ZoneTypeNameId, value, PocoInstance.ZoneTypeNameId, SetPocoZoneTypeNameId, newValue => { }, () => { });
            }
        }       
        private void SetPocoZoneTypeNameId(int? newValue) { PocoInstance.ZoneTypeNameId = newValue; }

        [DataMember]
        public int OwningAuthorId { get { return GetPropertyValue<int>("OwningAuthorId", PocoInstance.OwningAuthorId); } internal set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue => { }, () => { }); } }       
        private void SetPocoOwningAuthorId(int newValue) { PocoInstance.OwningAuthorId = newValue; }

        [DataMember]
        internal int NameId { get { return GetPropertyValue<int>("NameId", PocoInstance.NameId); } set { ValidateIntNonReferenceIdProperty("NameId", NameId, value, PocoInstance.NameId, SetPocoNameId, newValue => { }, () => { }); } }       
        private void SetPocoNameId(int newValue) { PocoInstance.NameId = newValue; }

        [DataMember]
        internal string Notes { get { return GetPropertyValue<string>("Notes", PocoInstance.Notes); } set { ValidateStringProperty("Notes", Notes, value, PocoInstance.Notes, true, 255, false, SetPocoNotes, newValue => { }, () => { }); } }       
        private void SetPocoNotes(string newValue) { PocoInstance.Notes = newValue; }

        [DataMember]
        internal double? UpperSurfaceDepthOffset { get { return GetPropertyValue<double?>("UpperSurfaceDepthOffset", PocoInstance.UpperSurfaceDepthOffset); } set { ValidateNullableDoubleProperty(false, "UpperSurfaceDepthOffset", UpperSurfaceDepthOffset, value, PocoInstance.UpperSurfaceDepthOffset, SetPocoUpperSurfaceDepthOffset, newValue => { }, () => { }); } }       
        private void SetPocoUpperSurfaceDepthOffset(double? newValue) { PocoInstance.UpperSurfaceDepthOffset = newValue; }

        [DataMember]
        internal int UpperSurfaceId { get { return GetPropertyValue<int>("UpperSurfaceId", PocoInstance.UpperSurfaceId); } set { ValidateIntNonReferenceIdProperty("UpperSurfaceId", UpperSurfaceId, value, PocoInstance.UpperSurfaceId, SetPocoUpperSurfaceId, newValue => { }, () => { }); } }       
        private void SetPocoUpperSurfaceId(int newValue) { PocoInstance.UpperSurfaceId = newValue; }

        [DataMember]
        internal double LowerSurfaceDepthOffset { get { return GetPropertyValue<double>("LowerSurfaceDepthOffset", PocoInstance.LowerSurfaceDepthOffset); } set { ValidateDoubleProperty("LowerSurfaceDepthOffset", LowerSurfaceDepthOffset, value, PocoInstance.LowerSurfaceDepthOffset, SetPocoLowerSurfaceDepthOffset, newValue => { }, () => { }); } }       
        private void SetPocoLowerSurfaceDepthOffset(double newValue) { PocoInstance.LowerSurfaceDepthOffset = newValue; }

        [DataMember]
        internal int LowerSurfaceId { get { return GetPropertyValue<int>("LowerSurfaceId", PocoInstance.LowerSurfaceId); } set { ValidateIntNonReferenceIdProperty("LowerSurfaceId", LowerSurfaceId, value, PocoInstance.LowerSurfaceId, SetPocoLowerSurfaceId, newValue => { }, () => { }); } }       
        private void SetPocoLowerSurfaceId(int newValue) { PocoInstance.LowerSurfaceId = newValue; }

        [DataMember]
        public int? CreateById { get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); } internal set { ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { }); } }       
        private void SetPocoCreateById(int? newValue) { PocoInstance.CreateById = newValue; }

        [DataMember]
        public DateTime? CreateDate { get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); } internal set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { }); } }       
        private void SetPocoCreateDate(DateTime? newValue) { PocoInstance.CreateDate = newValue; }

        [DataMember]
        public int? LastModifyById { get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); } internal set { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { }); } }       
        private void SetPocoLastModifyById(int? newValue) { PocoInstance.LastModifyById = newValue; }

        [DataMember]
        public DateTime? LastModifyDate { get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); } internal set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { }); } }       
        private void SetPocoLastModifyDate(DateTime? newValue) { PocoInstance.LastModifyDate = newValue; }

		#endregion
			
		#endregion
		#region Methods
		public static class PropertyName {
			public const string Id = "Id";
			public const string ZoneTypeNameId = "ZoneTypeNameId";
			public const string OwningAuthorId = "OwningAuthorId";
			public const string NameId = "NameId";
			public const string Notes = "Notes";
			public const string UpperSurfaceDepthOffset = "UpperSurfaceDepthOffset";
			public const string UpperSurfaceId = "UpperSurfaceId";
			public const string LowerSurfaceDepthOffset = "LowerSurfaceDepthOffset";
			public const string LowerSurfaceId = "LowerSurfaceId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
		}

        #region  Entity Metadata
        #endregion

        #region Association Navigation
        public override string EntitySetName { get { return "TZoneSet"; } }
		
        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities { get { return new List<Callemex.Data.Objects.ICallemexEntity>(); } }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // No child navigations to loop through to mark invalid.
            // Always mark self as invalid at end of this operation
            if (IsEntityValid == true)
                errorHandler(this, new System.Data.ConstraintException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name)));
        }

        protected override void ClearNavigationProperties() {
        }
        #endregion

        #region BulkLoad Methods
        internal override string EntityQueryTableName { get { return "T_Zone"; } }

        internal override string EntityQueryOracleTableName { get { return "T_ZONE"; } }

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as TZone).ToList().AsDataReader();
        }
        
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            //If there are no Entites to query for, then skip the DB Query
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            List<int> listIds = entities.Select(e => e.Id).ToList();
            
            // Execute one query, to get all the entities from the DB
            var pocoItemsFromDb = pocoContext.TZoneSet.AsNoTracking().WhereIn(e => e.Id, listIds);
            var pocoItemsFromDbAsDictionary = pocoItemsFromDb.ToDictionary(e => ((GARRALIN.Kingdom.POCO.KingdomPocoEntityBase)e).Id);
            var listOfIdsReturned = pocoItemsFromDb.Select(e => e.Id).ToList();

            // Find matches and put them in the Lists to be updated
            foreach (TZone entity in entities)
            {
                // Ignore Id Values that are not found in the KingdomDatabase
                if (IdDoesNotExistsInDatabase(listOfIdsReturned, entity))
                    continue;

                var pocoItemFromDB = pocoItemsFromDbAsDictionary[entity.Id];
                // IMPORTANT: Stop Change Tracking before anything Happens
                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoItemFromDB);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                // Start Change Tracking, becsause we are done Updating the Entities
                entity.StartTracking();
            } // Close - foreach (TZone entity in entities)
        } // Close  - UpdateEntitysFromDb 

        internal void ValidateEntity()
        {
        }

        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion
        #endregion

        #region Private field to lookup DBColumnName with an Attribute Name
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"LowerSurfaceId", "LowerSurfaceID"},
            {"UpperSurfaceId", "UpperSurfaceID"},
            {"NameId", "NameID"},
            {"OwningAuthorId", "OwningAuthorID"},
            {"ZoneTypeNameId", "ZoneTypeNameID"},
            {"Id", "ID"},
            {"LowerSurfaceDepthOffset", "LowerSurfaceDepthOffset"},
            {"UpperSurfaceDepthOffset", "UpperSurfaceDepthOffset"},
            {"Notes", "Notes"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
        };
        #endregion
    }
}
#pragma warning restore 1591
