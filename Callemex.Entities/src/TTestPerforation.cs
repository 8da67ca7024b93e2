namespace Callemex.Entities
{
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.CodeDom.Compiler;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;

    [DataContract(IsReference = true)]
    [TableGuidAttribute("{70A00520-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00520-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    #region TTestPerforation Entity

    internal class TTestPerforation : CallemexEntity, IEntityWithAuditUserInfo
    {
    internal global::GARRALIN.Kingdom.POCO.TTestPerforation PocoInstance;	
	private void InitializeNewEntity()
	{
		this.PocoInstance = new global::GARRALIN.Kingdom.POCO.TTestPerforation();
		BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
	}
	
	public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
	{
		return new SelectedKingdomQueryable<TTestPerforation, GARRALIN.Kingdom.POCO.TTestPerforation, TResult>((kingdomQueryable as IKingdomQueryable<TTestPerforation>), (originalExpression as Expression<Func<TTestPerforation, TResult>>), currentAuthorId);
	}
	
	public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
	{
		Expression<Func<TTestPerforation, TEntity>> originalExpression = null;
		return new SelectedKingdomQueryable<TTestPerforation, GARRALIN.Kingdom.POCO.TTestPerforation, TEntity>((kingdomQueryable as IKingdomQueryable<TTestPerforation>), originalExpression, currentAuthorId);
	}	
	
	/// <summary>
	/// Default constructor.
	/// </summary>
	public TTestPerforation():base()
    {
		InitializeNewEntity();
		
    }
	
	internal TTestPerforation(GARRALIN.Kingdom.POCO.TTestPerforation poco):base()
    {
		this.PocoInstance = poco;
		BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		
    }
    
	public TTestPerforation(CRUDOption option)
    {
		InitializeNewEntity();
		this.EntityCRUDOption = option;
    }
    
	
    internal override IKingdomPocoEntity ICallemexPocoEntity
    {
		get { return this.PocoInstance; }
    }	

    [DataMember]
	public System.Nullable<System.Int32> LoadFormat
	{
        get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat); }
        set { ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => { }, () => { });}
	}	
	private void SetPocoLoadFormat(System.Nullable<System.Int32> newValue) {
		PocoInstance.LoadFormat = newValue;
	}
    [DataMember]
	public System.Nullable<System.Double> StartDepth
	{
        get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
        set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => { });}
	}	
	private void SetPocoStartDepth(System.Nullable<System.Double> newValue) {
		PocoInstance.StartDepth = newValue;
	}
    [DataMember]
	public System.Nullable<System.Double> EndDepth
	{
        get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
        set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => { });}
	}	
	private void SetPocoEndDepth(System.Nullable<System.Double> newValue) {
		PocoInstance.EndDepth = newValue;
	}
    [DataMember]
	public System.Nullable<System.Int32> TestOfInitialPotentialOrProductionId
	{
        get { return GetNullableIdValue("TestOfInitialPotentialOrProductionId", PocoInstance.TestOfInitialPotentialOrProductionId); }
        set { ValidateIntNonReferenceIdProperty("TestOfInitialPotentialOrProductionId", TestOfInitialPotentialOrProductionId, value, PocoInstance.TestOfInitialPotentialOrProductionId, SetPocoTestOfInitialPotentialOrProductionId, newValue => { }, () => { });}
	}	
	private void SetPocoTestOfInitialPotentialOrProductionId(System.Nullable<System.Int32> newValue) {
		PocoInstance.TestOfInitialPotentialOrProductionId = newValue;
	}
    [DataMember]
	public System.Nullable<System.Int32> ObservationNumber
	{
        get { return GetPropertyValue("ObservationNumber", PocoInstance.ObservationNumber); }
        set { ValidateIntNonReferenceIdProperty("ObservationNumber", ObservationNumber, value, PocoInstance.ObservationNumber, SetPocoObservationNumber, newValue => { }, () => { });}
	}	
	private void SetPocoObservationNumber(System.Nullable<System.Int32> newValue) {
		PocoInstance.ObservationNumber = newValue;
	}
    [DataMember]
	public System.Nullable<System.Int32> PerforationStatusId
	{
        get { return GetNullableIdValue("PerforationStatusId", PocoInstance.PerforationStatusId); }
        set { ValidateIntNonReferenceIdProperty("PerforationStatusId", PerforationStatusId, value, PocoInstance.PerforationStatusId, SetPocoPerforationStatusId, newValue => { }, () => { });}
	}	
	private void SetPocoPerforationStatusId(System.Nullable<System.Int32> newValue) {
		PocoInstance.PerforationStatusId = newValue;
	}
    [DataMember]
	public System.String Comment
	{
        get { return GetPropertyValue("Comment", PocoInstance.Comment); }
        set { ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, newValue => { }, () => { });}
	}	
	private void SetPocoComment(System.String newValue) {
		PocoInstance.Comment = newValue;
	}
    [DataMember]
	public DateTime? StartDate
	{
        get { return GetPropertyValue("StartDate", PocoInstance.StartDate); } 
        set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => { }); }
	}	
	private void SetPocoStartDate(DateTime? newValue) {
		PocoInstance.StartDate = newValue;
	}
    [DataMember]
	public DateTime? EndDate
	{
        get { return GetPropertyValue("EndDate", PocoInstance.EndDate); } 
        set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => { }); }
	}	
	private void SetPocoEndDate(DateTime? newValue) {
		PocoInstance.EndDate = newValue;
	}
    [DataMember]
	public System.String Summary
	{
        get { return GetPropertyValue("Summary", PocoInstance.Summary); }
        set { ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, newValue => { }, () => { });}
	}	
	private void SetPocoSummary(System.String newValue) {
		PocoInstance.Summary = newValue;
	}
    [DataMember]
	public System.Nullable<System.Int32> CreateById
	{
        get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
		internal set	 { ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });}
	}	
	private void SetPocoCreateById(System.Nullable<System.Int32> newValue) {
		PocoInstance.CreateById = newValue;
	}
    [DataMember]
	public DateTime? CreateDate
	{
        get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); } 
        internal set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { }); }
	}	
	private void SetPocoCreateDate(DateTime? newValue) {
		PocoInstance.CreateDate = newValue;
	}
    [DataMember]
	public System.Nullable<System.Int32> LastModifyById
	{
        get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
		internal set	 { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });}
	}	
	private void SetPocoLastModifyById(System.Nullable<System.Int32> newValue) {
		PocoInstance.LastModifyById = newValue;
	}
    [DataMember]
	public DateTime? LastModifyDate
	{
        get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); } 
        internal set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { }); }
	}	
	private void SetPocoLastModifyDate(DateTime? newValue) {
		PocoInstance.LastModifyDate = newValue;
	}
    /// <summary>
    /// Property to be used when calling Audit Rules
    /// </summary>
    public override string EntitySetName
    {
        get
        {
            return "TTestPerforationSet";
        }
    }
	public override IEnumerable<ICallemexEntity> AllNavigationEntities
	{
		get
		{
			return new List<ICallemexEntity>(  );
		}
	}
	
	/// <summary>
	/// This method will mark the current entity valid or invalid based on its parent.
	/// </summary>
	internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity,Action<CallemexEntity,Exception> errorHandler)
	{
		//if its already invalid then its been taken care of elsewhere
		if (IsEntityValid)
		{
			string message = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
			errorHandler(this, new ConstraintException(message));
		}
	}

	#region Navigation Property Clears
	protected override void ClearNavigationProperties()
	{
		
	}
		#endregion //Navigation Property Clears

	internal override string EntityQueryTableName
	{
		get
		{
			return "T_BHETestIpPerf";
		}
	}

	internal override string EntityQueryOracleTableName
	{
		get
		{
			return "T_BHETESTIPPERF";
		}
	}

	internal override Dictionary<string, string> DBAttributeColumnPairs
	{
		get { return _dBAttributeColumnPairs; }
	}

	// Dictionary to be used by the ClearChangeTracking Trigger class for reverting back the original values 
	private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
	{
		{"EndDate","EventDateEnd"},
		{"StartDate","EventDateBegin"},
		{"Comment","TextBody"},
		{"PerforationStatusId","PerfStatusID"},
		{"ObservationNumber","ObsNumber"},
		{"TestOfInitialPotentialOrProductionId","BHETestIpID"},
		{"Id","ID"},
		{"Summary","Summary"},
		{"EndDepth","EndDepth"},
		{"StartDepth","StartDepth"},
		{"LoadFormat","LoadFormat"},
		{"CreateById","CreateByID"},
		{"CreateDate","CreateDate"},
		{"LastModifyById","LastModifyByID"},
		{"LastModifyDate","LastModifyDate"},
	};

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return entities.Select( e => e as TTestPerforation ).ToList().AsDataReader();
		}
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null)
				return;

			List<int> idList = entities.Select(e => e.Id).ToList();
			var bulkLoadResult = pocoContext.TTestPerforationSet.AsNoTracking().WhereIn(e => e.Id, idList);

			//because linq to entity queries are lazy, store off the result in a dictionary to find after
			var bulkLoadResultDictionary = bulkLoadResult.ToDictionary(e => e.Id);

			//additionally store the list of ints that are the id for each result.
			//This is being done because the poco select doesn't work for R12
			//and we need this to manually clear the IDs of each child entity
			List<int> bulkLoadResultIdList = bulkLoadResult.Select(e => e.Id).ToList();

			foreach (TTestPerforation entity in entities)
			{
				if (!IdDoesNotExistsInDatabase(bulkLoadResultIdList, entity))
				{
					var dataResult = bulkLoadResultDictionary[entity.Id];
					entity.StopTracking();
					entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
					entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dataResult);
					//after is done, clear all the modified flag that are navigation properties
					entity.RemoveModifiedNavigationPropertyFromModifiedList();
					entity.StartTracking();
				}
			}
		}

	
		internal void ValidateEntity()
		{
					}

        #region IEntityWithAuditUserInfo implementation

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

    public static class PropertyName
    {
	    public const string Id = "Id"; 
	    public const string LoadFormat = "LoadFormat"; 
	    public const string StartDepth = "StartDepth"; 
	    public const string EndDepth = "EndDepth"; 
	    public const string TestOfInitialPotentialOrProductionId = "TestOfInitialPotentialOrProductionId"; 
	    public const string ObservationNumber = "ObservationNumber"; 
	    public const string PerforationStatusId = "PerforationStatusId"; 
	    public const string Comment = "Comment"; 
	    public const string StartDate = "StartDate"; 
	    public const string EndDate = "EndDate"; 
	    public const string Summary = "Summary"; 
	    public const string CreateById = "CreateById"; 
	    public const string CreateDate = "CreateDate"; 
	    public const string LastModifyById = "LastModifyById"; 
	    public const string LastModifyDate = "LastModifyDate";
    }
	}
	#endregion
}
