namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.SqlClient;
    using System.Globalization;
	using System.Collections.ObjectModel;
    using Callemex;    
    using Callemex.Data.Objects;
    using Callemex.Data;
	using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using POCO = GARRALIN.Kingdom.POCO;

    [DataContract(IsReference = true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A0050A-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A0050A-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TTubingEquipment : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal POCO.TTubingEquipment PocoInstance;

        #region IKingdomQueryable Instance Methods

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TTubingEquipment, POCO.TTubingEquipment, TResult>(kingdomQueryable as IKingdomQueryable<TTubingEquipment>, originalExpression as Expression<Func<TTubingEquipment, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TTubingEquipment, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TTubingEquipment, POCO.TTubingEquipment, TEntity>(kingdomQueryable as IKingdomQueryable<TTubingEquipment>, originalExpression, currentAuthorId);
        }        
        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.TTubingEquipment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public TTubingEquipment()
        {
            InitializeNewEntity();
            
        }

        internal TTubingEquipment(POCO.TTubingEquipment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public TTubingEquipment(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region ICallemexPocoEntity Members

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        #endregion

        #region BoreholeId/BoreholeID Field Property

        [DataMember]
        public int? BoreholeId
        {
            get { return GetNullableIdValue("BoreholeId", PocoInstance.BoreholeId); }
            set
            {
                ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoBoreholeId(int? newValue) { PocoInstance.BoreholeId = newValue; }
        #endregion

        #region EventDateBegin/EventDateBegin Field Property

        [DataMember]
        public DateTime? EventDateBegin
        {
            get { return GetPropertyValue("EventDateBegin", PocoInstance.EventDateBegin); }
            set
            {
                ValidateDateTimeProperty("EventDateBegin", EventDateBegin, value, PocoInstance.EventDateBegin, SetPocoEventDateBegin, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoEventDateBegin(DateTime? newValue) { PocoInstance.EventDateBegin = newValue; }
        #endregion

        #region EventDateEnd/EventDateEnd Field Property

        [DataMember]
        public DateTime? EventDateEnd
        {
            get { return GetPropertyValue("EventDateEnd", PocoInstance.EventDateEnd); }
            set
            {
                ValidateDateTimeProperty("EventDateEnd", EventDateEnd, value, PocoInstance.EventDateEnd, SetPocoEventDateEnd, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoEventDateEnd(DateTime? newValue) { PocoInstance.EventDateEnd = newValue; }
        #endregion

        #region Summary/Summary Field Property

        [DataMember]
        public String Summary
        {
            get { return GetPropertyValue<String>("Summary", PocoInstance.Summary); }
            set
            {
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoSummary(String newValue) { PocoInstance.Summary = newValue; }
        #endregion

        #region LoadFormat/LoadFormat Field Property

        [DataMember]
        public Int32? LoadFormat
        {
            get { return GetPropertyValue<Int32?>("LoadFormat", PocoInstance.LoadFormat); }
            set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoLoadFormat(Int32? newValue) { PocoInstance.LoadFormat = newValue; }
        #endregion

        #region StartDepth/StartDepth Field Property

        [DataMember]
        public Double? StartDepth
        {
            get { return GetPropertyValue<Double?>("StartDepth", PocoInstance.StartDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoStartDepth(Double? newValue) { PocoInstance.StartDepth = newValue; }
        #endregion

        #region EndDepth/EndDepth Field Property

        [DataMember]
        public Double? EndDepth
        {
            get { return GetPropertyValue<Double?>("EndDepth", PocoInstance.EndDepth); }
            set
            {
                ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoEndDepth(Double? newValue) { PocoInstance.EndDepth = newValue; }
        #endregion

        #region TubingStringNo/TubingStringNo Field Property

        [DataMember]
        public Int32? TubingStringNo
        {
            get { return GetPropertyValue<Int32?>("TubingStringNo", PocoInstance.TubingStringNo); }
            set
            {
                ValidateIntNonReferenceIdProperty("TubingStringNo", TubingStringNo, value, PocoInstance.TubingStringNo, SetPocoTubingStringNo, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoTubingStringNo(Int32? newValue) { PocoInstance.TubingStringNo = newValue; }
        #endregion

        #region TubingEquipmentId/TubingEquipmentID Field Property

        [DataMember]
        public int? TubingEquipmentId
        {
            get { return GetNullableIdValue("TubingEquipmentId", PocoInstance.TubingEquipmentId); }
            set
            {
                ValidateIntNonReferenceIdProperty("TubingEquipmentId", TubingEquipmentId, value, PocoInstance.TubingEquipmentId, SetPocoTubingEquipmentId, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoTubingEquipmentId(int? newValue) { PocoInstance.TubingEquipmentId = newValue; }
        #endregion

        #region Length/Length Field Property

        [DataMember]
        public Double? Length
        {
            get { return GetPropertyValue<Double?>("Length", PocoInstance.Length); }
            set
            {
                ValidateNullableDoubleProperty(false, "Length", Length, value, PocoInstance.Length, SetPocoLength, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoLength(Double? newValue) { PocoInstance.Length = newValue; }
        #endregion

        #region Retrievable/Retrievable Field Property

        [DataMember]
        public String Retrievable
        {
            get { return GetPropertyValue<String>("Retrievable", PocoInstance.Retrievable); }
            set
            {
                ValidateStringProperty("Retrievable", Retrievable, value, PocoInstance.Retrievable, true, -1, false, SetPocoRetrievable, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoRetrievable(String newValue) { PocoInstance.Retrievable = newValue; }
        #endregion

        #region CompanyId/CompanyID Field Property

        [DataMember]
        public int? CompanyId
        {
            get { return GetNullableIdValue("CompanyId", PocoInstance.CompanyId); }
            set
            {
                ValidateIntNonReferenceIdProperty("CompanyId", CompanyId, value, PocoInstance.CompanyId, SetPocoCompanyId, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoCompanyId(int? newValue) { PocoInstance.CompanyId = newValue; }
        #endregion

        #region ModelNumberId/ModelNumberID Field Property

        [DataMember]
        public int? ModelNumberId
        {
            get { return GetNullableIdValue("ModelNumberId", PocoInstance.ModelNumberId); }
            set
            {
                ValidateIntNonReferenceIdProperty("ModelNumberId", ModelNumberId, value, PocoInstance.ModelNumberId, SetPocoModelNumberId, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoModelNumberId(int? newValue) { PocoInstance.ModelNumberId = newValue; }
        #endregion

        #region TubingEquipmentTypeId/TubEquipTypeID Field Property

        [DataMember]
        public int? TubingEquipmentTypeId
        {
            get { return GetNullableIdValue("TubingEquipmentTypeId", PocoInstance.TubingEquipmentTypeId); }
            set
            {
                ValidateIntNonReferenceIdProperty("TubingEquipmentTypeId", TubingEquipmentTypeId, value, PocoInstance.TubingEquipmentTypeId, SetPocoTubingEquipmentTypeId, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoTubingEquipmentTypeId(int? newValue) { PocoInstance.TubingEquipmentTypeId = newValue; }
        #endregion

        #region TubingSize/TubingSize Field Property

        [DataMember]
        public Double? TubingSize
        {
            get { return GetPropertyValue<Double?>("TubingSize", PocoInstance.TubingSize); }
            set
            {
                ValidateNullableDoubleProperty(false, "TubingSize", TubingSize, value, PocoInstance.TubingSize, SetPocoTubingSize, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoTubingSize(Double? newValue) { PocoInstance.TubingSize = newValue; }
        #endregion

        #region OutsideDiameter/OutsideDiam Field Property

        [DataMember]
        public Double? OutsideDiameter
        {
            get { return GetPropertyValue<Double?>("OutsideDiameter", PocoInstance.OutsideDiameter); }
            set
            {
                ValidateNullableDoubleProperty(false, "OutsideDiameter", OutsideDiameter, value, PocoInstance.OutsideDiameter, SetPocoOutsideDiameter, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoOutsideDiameter(Double? newValue) { PocoInstance.OutsideDiameter = newValue; }
        #endregion

        #region NominalInsideDiameter/NominalInsideDiam Field Property

        [DataMember]
        public Double? NominalInsideDiameter
        {
            get { return GetPropertyValue<Double?>("NominalInsideDiameter", PocoInstance.NominalInsideDiameter); }
            set
            {
                ValidateNullableDoubleProperty(false, "NominalInsideDiameter", NominalInsideDiameter, value, PocoInstance.NominalInsideDiameter, SetPocoNominalInsideDiameter, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoNominalInsideDiameter(Double? newValue) { PocoInstance.NominalInsideDiameter = newValue; }
        #endregion

        #region InsideDriftDiameter/InsideDriftDiam Field Property

        [DataMember]
        public Double? InsideDriftDiameter
        {
            get { return GetPropertyValue<Double?>("InsideDriftDiameter", PocoInstance.InsideDriftDiameter); }
            set
            {
                ValidateNullableDoubleProperty(false, "InsideDriftDiameter", InsideDriftDiameter, value, PocoInstance.InsideDriftDiameter, SetPocoInsideDriftDiameter, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoInsideDriftDiameter(Double? newValue) { PocoInstance.InsideDriftDiameter = newValue; }
        #endregion

        #region TextBody/TextBody Field Property

        [DataMember]
        public String TextBody
        {
            get { return GetPropertyValue<String>("TextBody", PocoInstance.TextBody); }
            set
            {
                ValidateStringProperty("TextBody", TextBody, value, PocoInstance.TextBody, true, -1, false, SetPocoTextBody, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoTextBody(String newValue) { PocoInstance.TextBody = newValue; }
        #endregion

        #region CreateById/CreateByID Field Property

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoCreateById(int? newValue) { PocoInstance.CreateById = newValue; }
        #endregion

        #region CreateDate/CreateDate Field Property

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoCreateDate(DateTime? newValue) { PocoInstance.CreateDate = newValue; }
        #endregion

        #region LastModifyById/LastModifyByID Field Property

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoLastModifyById(int? newValue) { PocoInstance.LastModifyById = newValue; }
        #endregion

        #region LastModifyDate/LastModifyDate Field Property

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { return; }, () => { return; });                 
   	 	    }
        }

        private void SetPocoLastModifyDate(DateTime? newValue) { PocoInstance.LastModifyDate = newValue; }
        #endregion

        #region Association Methods

        public override string EntitySetName
        {
            get { return "TTubingEquipmentSet"; }
        }

        #region AllNavigationEntities 
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> _navigationEntities = new List<ICallemexEntity>();
                return _navigationEntities;
            }
        }

        #endregion
        #region ThrowListsInvalidForAddedEntity

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
			if(this.IsEntityValid)
			{
                 string message = String.Format(CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				 errorHandler(this, new System.Data.ConstraintException(message));
			}
		
		}

        #endregion
        #region ClearNavigationProperties

        protected override void ClearNavigationProperties()
        {
        }

        #endregion
        #endregion
        
        #region TTubingEquipment-specific Query/Storage Metadata
        internal override string EntityQueryTableName
        {
            get { return "T_BHECompTubingEquip"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_BHECOMPTUBINGEQUIP"; }
        }

        private static Dictionary<String, String> _dBAttributeColumnPairs = new Dictionary<String, String>()	{ 
			{ "TubingEquipmentTypeId", "TubingEquipmentTypeID" }, 
			{ "ModelNumberId", "ModelNumberID" }, 
			{ "CompanyId", "CompanyID" }, 
			{ "TubingEquipmentId", "TubingEquipmentID" }, 
			{ "BoreholeId", "BoreholeID" }, 
			{ "Id", "ID" }, 
			{ "TextBody", "TextBody" }, 
			{ "InsideDriftDiameter", "InsideDriftDiam" }, 
			{ "NominalInsideDiameter", "NominalInsideDiam" }, 
			{ "OutsideDiameter", "OutsideDiam" }, 
			{ "TubingSize", "TubingSize" }, 
			{ "Retrievable", "Retrievable" }, 
			{ "Length", "Length" }, 
			{ "TubingStringNo", "TubingStringNo" }, 
			{ "EndDepth", "EndDepth" }, 
			{ "StartDepth", "StartDepth" }, 
			{ "LoadFormat", "LoadFormat" }, 
			{ "Summary", "Summary" }, 
			{ "EventDateEnd", "EventDateEnd" }, 
			{ "EventDateBegin", "EventDateBegin" }, 
			{ "CreateById", "CreateByID" }, 
			{ "CreateDate", "CreateDate" }, 
			{ "LastModifyById", "LastModifyByID" }, 
			{ "LastModifyDate", "LastModifyDate" }	};

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        #endregion
        #region IDataReader Creation
        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TTubingEquipment).ToList().AsDataReader<TTubingEquipment>();
        }

        #endregion
         #region Entity Refresh Methods
            /// <summary>
            /// Override to do bulk sql queries of similar rows based upon selection criteria.  If
            /// Bulk query not provided the instances will be queried back used the IKingdomContext
            /// connection wrapper which will consume a connection per instance queried because of LINQ
            /// deferred execution.
            /// </summary>
            /// <param name="entities"></param>
            /// <param name="context"></param>
            /// <param name="pocoContext"></param>
            /// <param name="currentAuthorId"></param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
        
			// to fix up unmodified tables 
			if(entities != null && entities.Count()!= 0 && pocoContext != null)
			{
				List<int> ids = entities.Select(e=>e.Id).ToList();				
	            IQueryable<GARRALIN.Kingdom.POCO.TTubingEquipment> queryByIdsResult = pocoContext.TTubingEquipmentSet.AsNoTracking().WhereIn(e=>e.Id, ids);
				
				Dictionary<int,GARRALIN.Kingdom.POCO.TTubingEquipment>instancesDictionary = queryByIdsResult.ToDictionary(e => e.Id);
				
				List<int> queryByIdsResultkeys = queryByIdsResult.Select(e=>e.Id).ToList();
				
				foreach(TTubingEquipment entity in entities)
				{
					if(!IdDoesNotExistsInDatabase(queryByIdsResultkeys, entity))
					{
						GARRALIN.Kingdom.POCO.TTubingEquipment currentEqDetailPoco = instancesDictionary[entity.Id];
						entity.StopTracking();
						entity.BulkActions |= BulkActionFlags.BulkLoad;
						entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(currentEqDetailPoco);
						entity.RemoveModifiedNavigationPropertyFromModifiedList();
						entity.StartTracking();					
					}
				
				}
			}
        }

        #endregion

        #region Validation Methods

        internal void ValidateEntity()
        {         
           
        }

        #endregion

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

        #region Property Names

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string EventDateBegin = "EventDateBegin";
            public const string EventDateEnd = "EventDateEnd";
            public const string Summary = "Summary";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TubingStringNo = "TubingStringNo";
            public const string TubingEquipmentId = "TubingEquipmentId";
            public const string Length = "Length";
            public const string Retrievable = "Retrievable";
            public const string CompanyId = "CompanyId";
            public const string ModelNumberId = "ModelNumberId";
            public const string TubingEquipmentTypeId = "TubingEquipmentTypeId";
            public const string TubingSize = "TubingSize";
            public const string OutsideDiameter = "OutsideDiameter";
            public const string NominalInsideDiameter = "NominalInsideDiameter";
            public const string InsideDriftDiameter = "InsideDriftDiameter";
            public const string TextBody = "TextBody";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        #endregion
    }

}
