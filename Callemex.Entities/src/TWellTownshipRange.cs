namespace Callemex.Entities
{
    using Callemex.Entities.Properties;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Data.Entity;
    using System.Data.Objects;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The object representation of the TWellTownshipRange Entity.
    /// </summary>
	[System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00040-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00040-1D5F-11D1-8BD2-006008A4FABF}")]
        internal class TWellTownshipRange : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region Factory
        internal GARRALIN.Kingdom.POCO.TWellTownshipRange PocoInstance;
       
        /// <summary>
        /// One of two methods called by the ConvertTo extension method on an IKingdomQueryable entity to retreive an instance of itself as an ISelectedKingdomQueryable entity.
        /// The ExpressionUtil class will call this method when the expression result type is this entity type, i.e. "where ent => ent.Id = 5" is the expression and "TResult" is the result type.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellTownshipRange, GARRALIN.Kingdom.POCO.TWellTownshipRange, TResult>(kingdomQueryable as IKingdomQueryable<TWellTownshipRange>, originalExpression as Expression<Func<TWellTownshipRange, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// One of two methods called by the ConvertTo extension method on an IKingdomQueryable entity to retreive an instance of itself as an ISelectedKingdomQueryable entity.
        /// The ExpressionUtil class will call this method when the expression result type is not this entity type, i.e. "where ent => ent.Id = 5" and "TResult" not defined in expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TWellTownshipRange, TEntity>> expression = null;
            return new SelectedKingdomQueryable<TWellTownshipRange, GARRALIN.Kingdom.POCO.TWellTownshipRange, TEntity>(kingdomQueryable as IKingdomQueryable<TWellTownshipRange>, expression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TWellTownshipRange();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added);
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        public TWellTownshipRange() 
		{
            InitializeNewEntity();
        }

        /// <summary>
        /// The method to use to initialize a CallemexEntity with a Poco instance that is tracked by a context.
        /// </summary>
        internal TWellTownshipRange(GARRALIN.Kingdom.POCO.TWellTownshipRange poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
        
		/// <summary>
        /// This constructor can be used to create a CRUD setting on your new entity. If you pass CRUDOption.Delete, when the CallemexContext is saved changes this entity will be deleted.
        /// </summary>
        public TWellTownshipRange(CRUDOption option)
		{ 	    
		    InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return this.PocoInstance; } }

        #endregion
        #region Public Properties

        /// <summary>
        /// Get or set the WellLocationId
        /// </summary> 
        [DataMember]
        public int? WellLocationId
        { 
            get
            {
                return GetNullableIdValue(TWellTownshipRange.PropertyName.WellLocationId, this.PocoInstance.WellLocationId); 
            }

            set
            {
                ValidateIntNonReferenceIdProperty(TWellTownshipRange.PropertyName.WellLocationId, WellLocationId, value, PocoInstance.WellLocationId, SetPocoWellLocationId, (newValue) => { }, () => { });
            }
        }

        private void SetPocoWellLocationId(int? newValue)
		{
            PocoInstance.WellLocationId = newValue;
        }
        /// <summary>
        /// Get or set the TownshipNumber
        /// </summary> 
        [DataMember]
        public double? TownshipNumber
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.TownshipNumber, this.PocoInstance.TownshipNumber); 
            }

            set
            {
                ValidateNullableDoubleProperty(false, TWellTownshipRange.PropertyName.TownshipNumber, TownshipNumber, value, PocoInstance.TownshipNumber, SetPocoTownshipNumber, (newValue) => { }, () => { });
            }
        }

        private void SetPocoTownshipNumber(double? newValue)
		{
            PocoInstance.TownshipNumber = newValue;
        }
        /// <summary>
        /// Get or set the TownshipDirection
        /// </summary> 
        [DataMember]
        public string TownshipDirection
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.TownshipDirection, this.PocoInstance.TownshipDirection); 
            }

            set
            {
                ValidateStringProperty(TWellTownshipRange.PropertyName.TownshipDirection, TownshipDirection, value, PocoInstance.TownshipDirection, true, 255, false, SetPocoTownshipDirection, (newValue) => { }, () => { });
            }
        }

        private void SetPocoTownshipDirection(string newValue)
		{
            PocoInstance.TownshipDirection = newValue;
        }
        /// <summary>
        /// Get or set the RangeNumber
        /// </summary> 
        [DataMember]
        public double? RangeNumber
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.RangeNumber, this.PocoInstance.RangeNumber); 
            }

            set
            {
                ValidateNullableDoubleProperty(false, TWellTownshipRange.PropertyName.RangeNumber, RangeNumber, value, PocoInstance.RangeNumber, SetPocoRangeNumber, (newValue) => { }, () => { });
            }
        }

        private void SetPocoRangeNumber(double? newValue)
		{
            PocoInstance.RangeNumber = newValue;
        }
        /// <summary>
        /// Get or set the RangeDirection
        /// </summary> 
        [DataMember]
        public string RangeDirection
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.RangeDirection, this.PocoInstance.RangeDirection); 
            }

            set
            {
                ValidateStringProperty(TWellTownshipRange.PropertyName.RangeDirection, RangeDirection, value, PocoInstance.RangeDirection, true, 255, false, SetPocoRangeDirection, (newValue) => { }, () => { });
            }
        }

        private void SetPocoRangeDirection(string newValue)
		{
            PocoInstance.RangeDirection = newValue;
        }
        /// <summary>
        /// Get or set the SectionNumber
        /// </summary> 
        [DataMember]
        public double? SectionNumber
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.SectionNumber, this.PocoInstance.SectionNumber); 
            }

            set
            {
                ValidateNullableDoubleProperty(false, TWellTownshipRange.PropertyName.SectionNumber, SectionNumber, value, PocoInstance.SectionNumber, SetPocoSectionNumber, (newValue) => { }, () => { });
            }
        }

        private void SetPocoSectionNumber(double? newValue)
		{
            PocoInstance.SectionNumber = newValue;
        }
        /// <summary>
        /// Get or set the Spot
        /// </summary> 
        [DataMember]
        public string Spot
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.Spot, this.PocoInstance.Spot); 
            }

            set
            {
                ValidateStringProperty(TWellTownshipRange.PropertyName.Spot, Spot, value, PocoInstance.Spot, true, -1, false, SetPocoSpot, (newValue) => { }, () => { });
            }
        }

        private void SetPocoSpot(string newValue)
		{
            PocoInstance.Spot = newValue;
        }
        /// <summary>
        /// Get or set the Meridian
        /// </summary> 
        [DataMember]
        public int? Meridian
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.Meridian, this.PocoInstance.Meridian); 
            }

            set
            {
                ValidateIntNonReferenceIdProperty(TWellTownshipRange.PropertyName.Meridian, Meridian, value, PocoInstance.Meridian, SetPocoMeridian, (newValue) => { }, () => { });
            }
        }

        private void SetPocoMeridian(int? newValue)
		{
            PocoInstance.Meridian = newValue;
        }
        /// <summary>
        /// Get or set the CreateDate
        /// </summary> 
        [DataMember]
        public DateTime? CreateDate
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.CreateDate, this.PocoInstance.CreateDate); 
            }

            set
            {
                ValidateDateTimeProperty(TWellTownshipRange.PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
		{
            PocoInstance.CreateDate = newValue;
        }
        /// <summary>
        /// Get or set the CreateBy
        /// </summary> 
        [DataMember]
        public string CreateBy
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.CreateBy, this.PocoInstance.CreateBy); 
            }

            set
            {
                ValidateStringProperty(TWellTownshipRange.PropertyName.CreateBy, CreateBy, value, PocoInstance.CreateBy, true, -1, false, SetPocoCreateBy, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateBy(string newValue)
		{
            PocoInstance.CreateBy = newValue;
        }
        /// <summary>
        /// Get or set the LastModifyDate
        /// </summary> 
        [DataMember]
        public DateTime? LastModifyDate
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate); 
            }

            set
            {
                ValidateDateTimeProperty(TWellTownshipRange.PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
		{
            PocoInstance.LastModifyDate = newValue;
        }
        /// <summary>
        /// Get or set the LastModifyBy
        /// </summary> 
        [DataMember]
        public string LastModifyBy
        { 
            get
            {
                return GetPropertyValue(TWellTownshipRange.PropertyName.LastModifyBy, this.PocoInstance.LastModifyBy); 
            }

            set
            {
                ValidateStringProperty(TWellTownshipRange.PropertyName.LastModifyBy, LastModifyBy, value, PocoInstance.LastModifyBy, true, -1, false, SetPocoLastModifyBy, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyBy(string newValue)
		{
            PocoInstance.LastModifyBy = newValue;
        }
        /// <summary>
        /// Get or set the CreateById
        /// </summary> 
        [DataMember]
        public int? CreateById
        { 
            get
            {
                return GetNullableIdValue(TWellTownshipRange.PropertyName.CreateById, this.PocoInstance.CreateById); 
            }

			internal set
            {
                ValidateIntNonReferenceIdProperty(TWellTownshipRange.PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
		{
            PocoInstance.CreateById = newValue;
        }
        /// <summary>
        /// Get or set the LastModifyById
        /// </summary> 
        [DataMember]
        public int? LastModifyById
        { 
            get
            {
                return GetNullableIdValue(TWellTownshipRange.PropertyName.LastModifyById, this.PocoInstance.LastModifyById); 
            }

			internal set
            {
                ValidateIntNonReferenceIdProperty(TWellTownshipRange.PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
		{
            PocoInstance.LastModifyById = newValue;
        }
#endregion

        /// <summary>
        /// Gets the EntitySetName for this instance.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "TWellTownshipRangeSet";
            }
        }

        #region AllNavigationEntities

        /// <summary>
        /// Gets all navigation entities for this utilizing this entity instance.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var allEntities = new System.Collections.Generic.List<ICallemexEntity>
                {
                };

                return allEntities;
            }
        }

        #endregion

        #region Invalidate method

        /// <summary>
        /// Method called when entity is removed from a collection navigation property so you can mark yourself and all child entities invalid.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var constraintViolation = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(constraintViolation));
            }
        }
        #endregion

        /// <summary>
        /// Method to clear out our navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #region Underlying Db Table Properties
        internal override string EntityQueryTableName 
		{
			get { return "T_WellTwpRge"; }
		}
	
        internal override string EntityQueryOracleTableName 
		{
			get { return "T_WELLTWPRGE"; }
		}
	
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"LastModifyBy","LastModifyBy"},
            {"LastModifyDate","LastModifyDate"},
            {"CreateBy","CreateBy"},
            {"CreateDate","CreateDate"},
            {"Meridian","Meridian"},
            {"SectionNumber","SectionNum"},
            {"RangeDirection","RangeDir"},
            {"RangeNumber","RangeNum"},
            {"TownshipDirection","TownshipDir"},
            {"TownshipNumber","TownshipNum"},
            {"WellLocationId","WellLocationID"},
            {"Id","ID"},
            {"Spot","Spot"},
            {"CreateById","CreateByID"},
            {"LastModifyById","LastModifyByID"}            
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        #endregion

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TWellTownshipRange).ToList().AsDataReader();
        }

        #region UpdateLocalProperties

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var entityIds = (from e in entities select e.Id).ToList();

            var pocos = pocoContext.TWellTownshipRangeSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var pocosDic = pocos.ToDictionary(e => e.Id);
            var pocosIdList = (from e in pocos select e.Id).ToList();

            foreach (TWellTownshipRange entity in entities)
            {
                if (IdDoesNotExistsInDatabase(pocosIdList, entity))
                {
                    continue;
                }

                var poco = pocosDic[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        #endregion

        internal void ValidateEntity()
        {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
            this.LastModifyById = id;
        }

        /// <summary>
        /// The names of the properties of this entity.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string WellLocationId = "WellLocationId";
            public const string TownshipNumber = "TownshipNumber";
            public const string TownshipDirection = "TownshipDirection";
            public const string RangeNumber = "RangeNumber";
            public const string RangeDirection = "RangeDirection";
            public const string SectionNumber = "SectionNumber";
            public const string Spot = "Spot";
            public const string Meridian = "Meridian";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
        }
    }
}
