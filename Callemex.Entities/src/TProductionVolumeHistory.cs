namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using System.Globalization;
    using Callemex.Data.Objects;
    using System.Data.Objects;
    using Callemex.Configuration;
    using Callemex.Data;
    using System.Data;
    using GARRALIN.Kingdom.POCO;
    using System.Data.Entity;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContractAttribute(IsReference=true)]
    [TableGuid("{70A00058-1D5F-11D1-8BD2-006008A4FABF}")] 
    [ObjectGuid("{70A00058-1D5F-11D1-8BD2-006008A4FABF}")] 
    internal class TProductionVolumeHistory : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Ctor
        internal GARRALIN.Kingdom.POCO.TProductionVolumeHistory PocoInstance;
        
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new Callemex.SelectedKingdomQueryable<Callemex.Entities.TProductionVolumeHistory, GARRALIN.Kingdom.POCO.TProductionVolumeHistory, TResult>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.TProductionVolumeHistory>, originalExpression as Expression<Func<Callemex.Entities.TProductionVolumeHistory, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<Callemex.Entities.TProductionVolumeHistory, TEntity>> originalExpression = null;
            return new Callemex.SelectedKingdomQueryable<Callemex.Entities.TProductionVolumeHistory, GARRALIN.Kingdom.POCO.TProductionVolumeHistory, TEntity>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.TProductionVolumeHistory>, originalExpression, currentAuthorId);
        }
        
        private void InitializeNewEntity()
        {
            
            PocoInstance = new GARRALIN.Kingdom.POCO.TProductionVolumeHistory();
             
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
            this.ParentIId = "{70A00009-1D5F-11D1-8BD2-006008A4FABF}";
             this.IsCalculated = "N";
        }
 
        /// <summary>
        /// Initialize a new TProductionVolumeHistory object.
        /// </summary>
        
        public TProductionVolumeHistory() 
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Create TProductionVolumeHistory poco from query.
        /// </summary>
        internal TProductionVolumeHistory(GARRALIN.Kingdom.POCO.TProductionVolumeHistory poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initialize a new TProductionVolumeHistory object.
        /// </summary>
        /// <param name="option">Operation flags</param>
        /// <exception cref="System.ArgumentException">option is not appropriate value.</exception>
        public TProductionVolumeHistory(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Get associated poco entity
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion
        
         #region Primitive Properties
        
        /// <summary>
        /// Gets or sets the parentI id.
        /// </summary>
        /// <value>
        /// The parentI id.
        /// </value>
        /// <exception cref="System.ArgumentNullException">value;Value must not be null.</exception>
        /// <exception cref="System.ArgumentException">value;MaximumLengthValidation</exception>
        [DataMember]
        public string ParentIId
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.ParentIId, PocoInstance.ParentIId);
            }
            set
            {
                ValidateStringProperty(PropertyName.ParentIId, ParentIId, value, PocoInstance.ParentIId, true, 255, false,
                    SetPocoParentIId,
                    newValue => { },
                    () => {  });
            }
        }
		private void SetPocoParentIId(string newValue)
        {
            PocoInstance.ParentIId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the borehole id.
        /// </summary>
        /// <value>
        /// The borehole id.
        /// </value>
        [DataMember]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId,
                    SetPocoBoreholeId,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the is calculated.
        /// </summary>
        /// <value>
        /// The is calculated.
        /// </value>
        /// <exception cref="System.ArgumentNullException">value;Value must not be null.</exception>
        /// <exception cref="System.ArgumentException">value;MaximumLengthValidation</exception>
        [DataMember]
        public string IsCalculated
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.IsCalculated, PocoInstance.IsCalculated);
            }
            set
            {
                ValidateStringProperty(PropertyName.IsCalculated, IsCalculated, value, PocoInstance.IsCalculated, true, 1, false,
                    SetPocoIsCalculated,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoIsCalculated(string newValue)
        {
            PocoInstance.IsCalculated = newValue;
        }
        
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        [DataMember]
        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate,
                    SetPocoStartDate,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoStartDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.StartDate = newValue;
        }
        
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>
        /// The end date.
        /// </value>
        [DataMember]
        public global::System.Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate,
                    SetPocoEndDate,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoEndDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.EndDate = newValue;
        }
        
        /// <summary>
        /// Gets or sets the production volume.
        /// </summary>
        /// <value>
        /// The production volume.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> OilProductionVolume
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.OilProductionVolume, PocoInstance.OilProductionVolume);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.OilProductionVolume, OilProductionVolume, value, PocoInstance.OilProductionVolume,
                    SetPocoOilProductionVolume,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoOilProductionVolume(global::System.Nullable<double> newValue)
        {
            PocoInstance.OilProductionVolume = newValue;
        }
        
        /// <summary>
        /// Gets or sets the production volume2.
        /// </summary>
        /// <value>
        /// The production volume2.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> GasProductionVolume
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.GasProductionVolume, PocoInstance.GasProductionVolume);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.GasProductionVolume, GasProductionVolume, value, PocoInstance.GasProductionVolume,
                    SetPocoGasProductionVolume,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoGasProductionVolume(global::System.Nullable<double> newValue)
        {
            PocoInstance.GasProductionVolume = newValue;
        }
        
        /// <summary>
        /// Gets or sets the production volume3.
        /// </summary>
        /// <value>
        /// The production volume3.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> WaterProductionVolume
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.WaterProductionVolume, PocoInstance.WaterProductionVolume);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.WaterProductionVolume, WaterProductionVolume, value, PocoInstance.WaterProductionVolume,
                    SetPocoWaterProductionVolume,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoWaterProductionVolume(global::System.Nullable<double> newValue)
        {
            PocoInstance.WaterProductionVolume = newValue;
        }
        
        /// <summary>
        /// Gets or sets the summary.
        /// </summary>
        /// <value>
        /// The summary.
        /// </value>
        /// <exception cref="System.ArgumentNullException">value;Value must not be null.</exception>
        /// <exception cref="System.ArgumentException">value;MaximumLengthValidation</exception>
        [DataMember]
        public string Summary
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Summary, PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false,
                    SetPocoSummary,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
        
        /// <summary>
        /// Gets or sets the load format.
        /// </summary>
        /// <value>
        /// The load format.
        /// </value>
        [DataMember]
        public global::System.Nullable<int> LoadFormat
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<int>>(PropertyName.LoadFormat, PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, LoadFormat, value, PocoInstance.LoadFormat,
                    SetPocoLoadFormat,
                    newValue => { },
                    () => { });
            }
        }
		private void SetPocoLoadFormat(global::System.Nullable<int> newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }
        
        /// <summary>
        /// Gets or sets the start depth.
        /// </summary>
        /// <value>
        /// The start depth.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> StartDepth
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.StartDepth, PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth,
                    SetPocoStartDepth,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoStartDepth(global::System.Nullable<double> newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
        
        /// <summary>
        /// Gets or sets the end depth.
        /// </summary>
        /// <value>
        /// The end depth.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> EndDepth
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.EndDepth, PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth,
                    SetPocoEndDepth,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoEndDepth(global::System.Nullable<double> newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
        
        /// <summary>
        /// Gets or sets the producing field id.
        /// </summary>
        /// <value>
        /// The producing field id.
        /// </value>
        [DataMember]
        public global::System.Nullable<int> ProducingFieldId
        {
            get
            {
                return GetNullableIdValue(PropertyName.ProducingFieldId, PocoInstance.ProducingFieldId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ProducingFieldId, ProducingFieldId, value, PocoInstance.ProducingFieldId,
                    SetPocoProducingFieldId,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoProducingFieldId(global::System.Nullable<int> newValue)
        {
            PocoInstance.ProducingFieldId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the formation name id.
        /// </summary>
        /// <value>
        /// The formation name id.
        /// </value>
        [DataMember]
        public int FormationNameId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.FormationNameId, PocoInstance.FormationNameId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.FormationNameId, FormationNameId, value, PocoInstance.FormationNameId,
                    SetPocoFormationNameId,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoFormationNameId(int newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the activity type id.
        /// </summary>
        /// <value>
        /// The activity type id.
        /// </value>
        [DataMember]
        public int ActivityTypeId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.ActivityTypeId, PocoInstance.ActivityTypeId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ActivityTypeId, ActivityTypeId, value, PocoInstance.ActivityTypeId,
                    SetPocoActivityTypeId,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoActivityTypeId(int newValue)
        {
            PocoInstance.ActivityTypeId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the allowable production volume.
        /// </summary>
        /// <value>
        /// The allowable production volume.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> AllowableProductionVolume
        {
            get
            {
                return GetPropertyValueWithNegativeAsNull(PropertyName.AllowableProductionVolume, PocoInstance.AllowableProductionVolume);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.AllowableProductionVolume, AllowableProductionVolume, value, PocoInstance.AllowableProductionVolume,
                    SetPocoAllowableProductionVolume,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoAllowableProductionVolume(global::System.Nullable<double> newValue)
        {
            PocoInstance.AllowableProductionVolume = newValue;
        }
        
        /// <summary>
        /// Gets or sets the production duration.
        /// </summary>
        /// <value>
        /// The production duration.
        /// </value>
        [DataMember]
        public global::System.Nullable<double> ProductionDuration
        {
            get
            {
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ProductionDuration, PocoInstance.ProductionDuration);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.ProductionDuration, ProductionDuration, value, PocoInstance.ProductionDuration,
                    SetPocoProductionDuration,
                    newValue => { },
                    () => { });
            }
        }
		private void SetPocoProductionDuration(global::System.Nullable<double> newValue)
        {
            PocoInstance.ProductionDuration = newValue;
        }
        
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        /// <exception cref="System.ArgumentNullException">value;Value must not be null.</exception>
        /// <exception cref="System.ArgumentException">value;MaximumLengthValidation</exception>
        [DataMember]
        public string Comment
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Comment, PocoInstance.Comment);
            }
            set
            {
                ValidateStringProperty(PropertyName.Comment, Comment, value, PocoInstance.Comment, true, 255, false,
                    SetPocoComment,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
        
        /// <summary>
        /// Gets or sets the producing reservoir id.
        /// </summary>
        /// <value>
        /// The producing reservoir id.
        /// </value>
        [DataMember]
        public global::System.Nullable<int> ProducingReservoirId
        {
            get
            {
                return GetNullableIdValue(PropertyName.ProducingReservoirId, PocoInstance.ProducingReservoirId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ProducingReservoirId, ProducingReservoirId, value, PocoInstance.ProducingReservoirId,
                    SetPocoProducingReservoirId,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoProducingReservoirId(global::System.Nullable<int> newValue)
        {
            PocoInstance.ProducingReservoirId = newValue;
        }
        
        /// <summary>
        /// Gets or sets the create by id.
        /// </summary>
        /// <value>
        /// The create by id.
        /// </value>
        [DataMember]
        public global::System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById,
                    SetPocoCreateById,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoCreateById(global::System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// The create date.
        /// </value>
        [DataMember]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoCreateDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        
        /// <summary>
        /// Gets or sets the last modify by id.
        /// </summary>
        /// <value>
        /// The last modify by id.
        /// </value>
        [DataMember]
        public global::System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById,
                    SetPocoLastModifyById,
                    newValue => { },
                    () => { });
            }
        }
		private void SetPocoLastModifyById(global::System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        
        /// <summary>
        /// Gets or sets the last modify date.
        /// </summary>
        /// <value>
        /// The last modify date.
        /// </value>
        [DataMember]
        public global::System.Nullable<global::System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    newValue => { },
                    () =>  { });
            }
        }
		private void SetPocoLastModifyDate(global::System.Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Get entity set name
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "TProductionVolumeHistorySet";
            }
        }
        
        /// <summary>
        /// Gets all navigation Entities of current entity.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                return entities;
            }
        }


        /// <summary>
        /// Mark relative entitites invalid
        /// </summary>
        /// <param name="patentEntity"></param>
        /// <param name="errorHandler"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        { 
            if (IsEntityValid)
            {
                var ex = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(ex));
            }
             
            
        }

        /// <summary>
        /// Clear related navigation property for current entity
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #endregion

        #region for dataaccess support
        /// <summary>
        /// Table name for select
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ProdVolHist";
            }
        }

        /// <summary>
        /// Table name for select as oracle
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_PRODVOLHIST";
            }
        }

        /// <summary>
        /// mappings of DB Table/Column to Entity attributes
        /// [value] - DB [Table].[Column]
        /// [key] - Entity prpperty name
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
       
        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            var list = (from e in entities select e as Callemex.Entities.TProductionVolumeHistory).ToList();
            return list.AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,
           List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            //get object from DB
            var ids = entities.Select(e => e.Id).ToList();
            var setEntities = pocoContext.TProductionVolumeHistorySet.AsNoTracking().WhereIn(e => e.Id, ids);
            //build key value dictory
            var keyValues = setEntities.ToDictionary(e => e.Id);
            //get all existing id list
            var exsitingIdList = setEntities.Select(e => e.Id).ToList();
            // set properties for all entities
            foreach (Callemex.Entities.TProductionVolumeHistory vNEntity in entities)
            {
                //valid id
                if (IdDoesNotExistsInDatabase(exsitingIdList, vNEntity)) continue;
                var poco = keyValues[vNEntity.Id];
                // clone to the entity 
                vNEntity.StopTracking();
                vNEntity.BulkActions |= BulkActionFlags.BulkLoad;
                vNEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                vNEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                vNEntity.StartTracking();

            }
        }

        internal void ValidateEntity()
        {
        }

        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        
        #region Identify changed properties

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ParentIId="ParentIId";
            public const string BoreholeId="BoreholeId";
            public const string IsCalculated="IsCalculated";
            public const string StartDate="StartDate";
            public const string EndDate="EndDate";
            public const string OilProductionVolume="OilProductionVolume";
            public const string GasProductionVolume="GasProductionVolume";
            public const string WaterProductionVolume="WaterProductionVolume";
            public const string Summary="Summary";
            public const string LoadFormat="LoadFormat";
            public const string StartDepth="StartDepth";
            public const string EndDepth="EndDepth";
            public const string ProducingFieldId="ProducingFieldId";
            public const string FormationNameId="FormationNameId";
            public const string ActivityTypeId="ActivityTypeId";
            public const string AllowableProductionVolume="AllowableProductionVolume";
            public const string ProductionDuration="ProductionDuration";
            public const string Comment="Comment";
            public const string ProducingReservoirId="ProducingReservoirId";
            public const string CreateById="CreateById";
            public const string CreateDate="CreateDate";
            public const string LastModifyById="LastModifyById";
            public const string LastModifyDate="LastModifyDate";

        }

        #endregion

        #region Fields
        /// <summary>
        /// mappings of DB Table/Column to Entity attributes
        /// [value] - DB [Table].[Column]
        /// [key] - Entity prpperty name
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { "Comment", "TextBody" },
            { "ProductionDuration", "ProdDuration" },
            { "AllowableProductionVolume", "AllowableProdVol" },
            { "ActivityTypeId", "ActivityTypeID" },
            { "FormationNameId", "FormationNameID" },
            { "ProducingFieldId", "ProducingFieldID" },
            { "WaterProductionVolume", "WaterProdVol" },
            { "GasProductionVolume", "GasProdVol" },
            { "OilProductionVolume", "OilProdVol" },
            { "EndDate", "EventDateEnd" },
            { "StartDate", "EventDateBegin" },
            { "IsCalculated", "IsCalc" },
            { "BoreholeId", "ParentID" },
            { "ParentIId", "ParentIID" },
            { "Id", "ID" },
            { "EndDepth", "EndDepth" },
            { "StartDepth", "StartDepth" },
            { "LoadFormat", "LoadFormat" },
            { "Summary", "Summary" },
            { "ProducingReservoirId", "ProducingReservoirID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
        #endregion
    }
}
