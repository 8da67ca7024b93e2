#pragma warning disable 1591

namespace Callemex.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Entity;
	using System.Data.Entity.Core.Objects;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.Serialization;
	using Callemex.Data;
	using Callemex.Data.Objects;
	using Entities;
	using GARRALIN.Kingdom.POCO;
	using GARRALIN.Kingdom.POCO.Interfaces;
	using System.Data.Common;
	using System.Collections.ObjectModel;
	using System.Linq.Expressions;
	using System.ComponentModel.DataAnnotations;

    
	[System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00037-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00037-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class TSynthetic : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
	{
    	internal GARRALIN.Kingdom.POCO.TSynthetic PocoInstance;
        
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<TSynthetic, GARRALIN.Kingdom.POCO.TSynthetic, TResult>(kingdomQueryable as IKingdomQueryable<TSynthetic>, originalExpression as Expression<Func<TSynthetic, TResult>>, currentAuthorId);
		}
		
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<TSynthetic, TEntity>> nullExpression = null;
			return new SelectedKingdomQueryable<TSynthetic, GARRALIN.Kingdom.POCO.TSynthetic, TEntity>(kingdomQueryable as IKingdomQueryable<TSynthetic>, nullExpression, currentAuthorId);
		}
		
		#region Constructors
		
		private void InitializeNewEntity()
		{
        	PocoInstance = new GARRALIN.Kingdom.POCO.TSynthetic();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}
        
		public TSynthetic()
        {
			InitializeNewEntity();
        }
        
		internal TSynthetic(GARRALIN.Kingdom.POCO.TSynthetic poco)
		{
			PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}
		
		public TSynthetic(CRUDOption option)
        {
			InitializeNewEntity();
			EntityCRUDOption = option;
        }
        
		#endregion Constructors

		
		#region POCO
		
		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}
		
		#endregion POCO
		
		#region Entity Properties
        
		#region BoreholeId
		
		[DataMember]
		public int BoreholeId
		{
			get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoBoreholeId(int newValue)
		{
			PocoInstance.BoreholeId = newValue;
		}
        
		#endregion BoreholeId
		
		#region OwningAuthorId
		
		[DataMember]
		public int OwningAuthorId
		{
			get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoOwningAuthorId(int newValue)
		{
			PocoInstance.OwningAuthorId = newValue;
		}
        
		#endregion OwningAuthorId
		
		#region NameId
		
		[DataMember]
		public int NameId
		{
			get { return GetPropertyValue("NameId", PocoInstance.NameId); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("NameId", NameId, value, PocoInstance.NameId, SetPocoNameId, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoNameId(int newValue)
		{
			PocoInstance.NameId = newValue;
		}
        
		#endregion NameId
		
		#region ContextId
		
		[DataMember]
		public int? ContextId
		{
			get { return GetPropertyValue("ContextId", PocoInstance.ContextId); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("ContextId", ContextId, value, PocoInstance.ContextId, SetPocoContextId, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoContextId(int? newValue)
		{
			PocoInstance.ContextId = newValue;
		}
        
		#endregion ContextId
		
		#region StartTime
		
		[DataMember]
		public double? StartTime
		{
			get { return GetPropertyValue("StartTime", PocoInstance.StartTime); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "StartTime", StartTime, value, PocoInstance.StartTime, SetPocoStartTime, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoStartTime(double? newValue)
		{
			PocoInstance.StartTime = newValue;
		}
        
		#endregion StartTime
		
		#region Shift
		
		[DataMember]
		public double? Shift
		{
			get { return GetPropertyValue("Shift", PocoInstance.Shift); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "Shift", Shift, value, PocoInstance.Shift, SetPocoShift, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoShift(double? newValue)
		{
			PocoInstance.Shift = newValue;
		}
        
		#endregion Shift
		
		#region SampleRate
		
		[DataMember]
		public double? SampleRate
		{
			get { return GetPropertyValue("SampleRate", PocoInstance.SampleRate); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "SampleRate", SampleRate, value, PocoInstance.SampleRate, SetPocoSampleRate, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoSampleRate(double? newValue)
		{
			PocoInstance.SampleRate = newValue;
		}
        
		#endregion SampleRate
		
		#region PackedData
		
		[DataMember]
		public byte[] PackedData
		{
			get { return GetPropertyValue("PackedData", PocoInstance.PackedData); }
			set 
			{ 
				ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, SetPocoPackedData, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoPackedData(byte[] newValue)
		{
			PocoInstance.PackedData = newValue;
		}
        
		#endregion PackedData
		
		#region DataMin
		
		[DataMember]
		public double? DataMin
		{
			get { return GetPropertyValue("DataMin", PocoInstance.DataMin); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "DataMin", DataMin, value, PocoInstance.DataMin, SetPocoDataMin, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataMin(double? newValue)
		{
			PocoInstance.DataMin = newValue;
		}
        
		#endregion DataMin
		
		#region DataMax
		
		[DataMember]
		public double? DataMax
		{
			get { return GetPropertyValue("DataMax", PocoInstance.DataMax); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "DataMax", DataMax, value, PocoInstance.DataMax, SetPocoDataMax, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataMax(double? newValue)
		{
			PocoInstance.DataMax = newValue;
		}
        
		#endregion DataMax
		
		#region DataMean
		
		[DataMember]
		public double? DataMean
		{
			get { return GetPropertyValue("DataMean", PocoInstance.DataMean); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "DataMean", DataMean, value, PocoInstance.DataMean, SetPocoDataMean, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataMean(double? newValue)
		{
			PocoInstance.DataMean = newValue;
		}
        
		#endregion DataMean
		
		#region DataStandardDeviation
		
		[DataMember]
		public double? DataStandardDeviation
		{
			get { return GetPropertyValue("DataStandardDeviation", PocoInstance.DataStandardDeviation); }
			set 
			{ 
				ValidateNullableDoubleProperty(false, "DataStandardDeviation", DataStandardDeviation, value, PocoInstance.DataStandardDeviation, SetPocoDataStandardDeviation, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataStandardDeviation(double? newValue)
		{
			PocoInstance.DataStandardDeviation = newValue;
		}
        
		#endregion DataStandardDeviation
		
		#region DataStorageFormat
		
		[DataMember]
		public int? DataStorageFormat
		{
			get { return GetPropertyValue("DataStorageFormat", PocoInstance.DataStorageFormat); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("DataStorageFormat", DataStorageFormat, value, PocoInstance.DataStorageFormat, SetPocoDataStorageFormat, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataStorageFormat(int? newValue)
		{
			PocoInstance.DataStorageFormat = newValue;
		}
        
		#endregion DataStorageFormat
		
		#region DataCount
		
		[DataMember]
		public int? DataCount
		{
			get { return GetPropertyValue("DataCount", PocoInstance.DataCount); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("DataCount", DataCount, value, PocoInstance.DataCount, SetPocoDataCount, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoDataCount(int? newValue)
		{
			PocoInstance.DataCount = newValue;
		}
        
		#endregion DataCount
		
		#region FilePath
		
		[DataMember]
		public string FilePath
		{
			get { return GetPropertyValue("FilePath", PocoInstance.FilePath); }
			set 
			{ 
				ValidateStringProperty("FilePath", FilePath, value, PocoInstance.FilePath, true, -1, false, SetPocoFilePath, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoFilePath(string newValue)
		{
			PocoInstance.FilePath = newValue;
		}
        
		#endregion FilePath
		
		#region ModelNumber
		
		[DataMember]
		public int? ModelNumber
		{
			get { return GetPropertyValue("ModelNumber", PocoInstance.ModelNumber); }
			set 
			{ 
				ValidateIntNonReferenceIdProperty("ModelNumber", ModelNumber, value, PocoInstance.ModelNumber, SetPocoModelNumber, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoModelNumber(int? newValue)
		{
			PocoInstance.ModelNumber = newValue;
		}
        
		#endregion ModelNumber
		
		#region CreateById
		
		[DataMember]
		public int? CreateById
		{
			get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
			internal set 
			{ 
				ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoCreateById(int? newValue)
		{
			PocoInstance.CreateById = newValue;
		}
        
		#endregion CreateById
		
		#region CreateDate
		
		[DataMember]
		public DateTime? CreateDate
		{
			get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
			internal set 
			{ 
				ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoCreateDate(DateTime? newValue)
		{
			PocoInstance.CreateDate = newValue;
		}
        
		#endregion CreateDate
		
		#region LastModifyById
		
		[DataMember]
		public int? LastModifyById
		{
			get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
			internal set 
			{ 
				ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoLastModifyById(int? newValue)
		{
			PocoInstance.LastModifyById = newValue;
		}
        
		#endregion LastModifyById
		
		#region LastModifyDate
		
		[DataMember]
		public DateTime? LastModifyDate
		{
			get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
			internal set 
			{ 
				ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { } , () => {} );
			} 
		}
		
		private void SetPocoLastModifyDate(DateTime? newValue)
		{
			PocoInstance.LastModifyDate = newValue;
		}
        
		#endregion LastModifyDate
        
		#endregion Entity Properties
		
		#region EntitySet
		
		public override string EntitySetName 
		{
			get
			{
				return "TSyntheticSet";
			} 
		}
		
		#endregion EntitySet
       
		#region Navigation Properties
		
		public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
		{
			get
			{
				return new List<Callemex.Data.Objects.ICallemexEntity>();
			}
		}
		
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if (this.IsEntityValid)
			{	
				string message = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				errorHandler(this, new ConstraintException(message));
              return;
			}
		}
		
		protected override void ClearNavigationProperties()
		{
		}
		
		#endregion
		
#region Queryable Support

        private static Dictionary<string, string> _dBAttributeColumnPairs =
          new Dictionary<String, String>()
          {
             {"ModelNumber", "ModelNumber"},
             {"PackedData", "PACKEDDATA"},
             {"DataCount", "Data_NUM_PTS"},
             {"DataStorageFormat", "Data_STG_FMT"},
             {"DataStandardDeviation", "Data_StdDev"},
             {"DataMean", "Data_Mean"},
             {"DataMax", "Data_Max"},
             {"DataMin", "Data_Min"},
             {"ContextId", "ContextID"},
             {"NameId", "NameID"},
             {"OwningAuthorId", "OwningAuthorID"},
             {"BoreholeId", "BoreholeID"},
             {"Id", "ID"},
             {"SampleRate", "SampleRate"},
             {"Shift", "Shift"},
             {"StartTime", "StartTime"},
             {"FilePath", "FilePath"},
             {"CreateById", "CreateByID"},
             {"CreateDate", "CreateDate"},
             {"LastModifyById", "LastModifyByID"},
             {"LastModifyDate", "LastModifyDate"}
          };
                
 	   internal override string EntityQueryTableName 
       {
            get 
            {
                return "T_Synthetic";
            }
        }
        
 		internal override string EntityQueryOracleTableName 
        {
            get 
            {
                return "T_SYNTHETIC";
            }
        }
        
        internal override Dictionary<string, string> DBAttributeColumnPairs 
        {
            get 
            { 
                return _dBAttributeColumnPairs;
            }
        }
                
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TSynthetic).ToList().AsDataReader();
        }
 
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
			if( entities == null || entities.Count() == 0 || pocoContext == null)
			{
				return;		
			}

			List<int> ids = entities.Select(e => e.Id).ToList();
			var result = pocoContext.TSyntheticSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.TSynthetic> newEntities = result.ToDictionary(e => (
				e.Id));
			List<int> existingIds = result.Select( e => e.Id).ToList();
            foreach( TSynthetic entity in entities )
            {
                if (IdDoesNotExistsInDatabase(existingIds, entity))
                {
                    continue;
                }
				var poco = newEntities[entity.Id];
				entity.StopTracking();
				entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
				entity.StartTracking();
            }
        }

        #endregion

		internal void ValidateEntity()
		{

		}


		#region IEntityWithAuditUserInfo Members

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

		#endregion //IEntityWithAuditUserInfo Members

        #region Property Names

        public static class PropertyName
        {
             public const string Id = "Id";
             public const string BoreholeId = "BoreholeId";
             public const string OwningAuthorId = "OwningAuthorId";
             public const string NameId = "NameId";
             public const string ContextId = "ContextId";
             public const string StartTime = "StartTime";
             public const string Shift = "Shift";
             public const string SampleRate = "SampleRate";
             public const string PackedData = "PackedData";
             public const string DataMin = "DataMin";
             public const string DataMax = "DataMax";
             public const string DataMean = "DataMean";
             public const string DataStandardDeviation = "DataStandardDeviation";
             public const string DataStorageFormat = "DataStorageFormat";
             public const string DataCount = "DataCount";
             public const string FilePath = "FilePath";
             public const string ModelNumber = "ModelNumber";
             public const string CreateById = "CreateById";
             public const string CreateDate = "CreateDate";
             public const string LastModifyById = "LastModifyById";
             public const string LastModifyDate = "LastModifyDate";
        }
        #endregion  //Property Names

	}
}
