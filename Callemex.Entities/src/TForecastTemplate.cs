using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO.Interfaces;
using GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    /// <summary>
    /// Entity wrapper around the kingdom forecast template POCO.
    /// </summary>
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")] 
    [DataContract(IsReference = true)]
    [TableGuid("{70A00140-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00140-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TForecastTemplate : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        #region Internal Members
        /// <summary>
        /// Holds a reference to the internal POCO instance.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TForecastTemplate PocoInstance;
        #endregion

        #region Constructors

        /// <summary>
        /// Returns an CALLEMEX entity that is a wrapper around a kingdom POCO entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of the CALLEMEX selected queryable.</typeparam>
        /// <typeparam name="TResult">The type of the resulting CALLEMEX selected queryable.</typeparam>
        /// <param name="kingdomQueryable">The original kingdom queryable being added to.</param>
        /// <param name="originalExpression">The original expression that's included in the new kingdom queryalbe.</param>
        /// <param name="currentAuthorId">The id of the logged on kingdom user who executes the queryable.</param>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TForecastTemplate, GARRALIN.Kingdom.POCO.TForecastTemplate, TResult>(kingdomQueryable as IKingdomQueryable<TForecastTemplate>, originalExpression as Expression<Func<TForecastTemplate, TResult>>, currentAuthorId);
        }

        ///<summary>
        /// Needed to specify the types.
        ///</summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TForecastTemplate, TEntity>> e = null;
            return new SelectedKingdomQueryable<TForecastTemplate, GARRALIN.Kingdom.POCO.TForecastTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<TForecastTemplate>, e, currentAuthorId);
        }

        /// <summary>
        /// Initializer used whenever a new entity is created.
        /// </summary>
	    private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TForecastTemplate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Default constructor. We use this if someone creates a new CALLEMEX entity.
        /// This WILL allow any CRUD operation when added to the underlying context.
        /// </summary>
        public TForecastTemplate()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Constructor that takes in a POCO instance. We use normally use this constructor internally if the POCO property is not null.
        /// NOTE: CRUD operations are disallowed unless this poco comes from a kingdom queryable!
        /// </summary>
        /// <param name="poco"> The poco instance to reference.</param>
        internal TForecastTemplate(GARRALIN.Kingdom.POCO.TForecastTemplate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Constructor that takes in a CRUD option. We use this if someone creates a a new CALLEMEX entity AND wants to specify CRUD operations.
        /// </summary>
        public TForecastTemplate(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Overridable wrapper for kingdom POCO entity.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #endregion

        #region Exposed Properties

        [DisplayName("Template production profile")]
        [DataMember]
        public string ProductionTypeText
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.ProductionTypeText, PocoInstance.ProductionTypeText);            
            }
            set
            {
                ValidateStringProperty(PropertyName.ProductionTypeText, ProductionTypeText, value, PocoInstance.ProductionTypeText, 
                    false, 
                    -1, 
                    false, 
                    SetPocoProductionTypeText,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoProductionTypeText(string newValue)
        {
            PocoInstance.ProductionTypeText = newValue;
        }

        [DisplayName("Template date limit type")]
        [DataMember]
        public string DateTypeText
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.DateTypeText, PocoInstance.DateTypeText);            
            }
            set
            {
                ValidateStringProperty(PropertyName.DateTypeText, DateTypeText, value, PocoInstance.DateTypeText, 
                    false, 
                    -1, 
                    false, 
                    SetPocoDateTypeText,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoDateTypeText(string newValue)
        {
            PocoInstance.DateTypeText = newValue;
        }

        [DisplayName("Date limit years")]
        [DataMember]
        public Nullable<Int32> Years
        {
            get
            {
                return GetPropertyValue<Nullable<Int32>>(PropertyName.Years, PocoInstance.Years);            
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.Years, Years, value, PocoInstance.Years, 
                    SetPocoYears,
                    (Nullable<Int32> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoYears(Nullable<Int32> newValue)
        {
            PocoInstance.Years = newValue;
        }

        [DisplayName("Production curve end type")]
        [DataMember]
        public string EndTypeText
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.EndTypeText, PocoInstance.EndTypeText);            
            }
            set
            {
                ValidateStringProperty(PropertyName.EndTypeText, EndTypeText, value, PocoInstance.EndTypeText, 
                    false, 
                    -1, 
                    false, 
                    SetPocoEndTypeText,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoEndTypeText(string newValue)
        {
            PocoInstance.EndTypeText = newValue;
        }

        [DisplayName("Number of Months from the production curve")]
        [DataMember]
        public Nullable<Int32> Months
        {
            get
            {
                return GetPropertyValue<Nullable<Int32>>(PropertyName.Months, PocoInstance.Months);            
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.Months, Months, value, PocoInstance.Months, 
                    SetPocoMonths,
                    (Nullable<Int32> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoMonths(Nullable<Int32> newValue)
        {
            PocoInstance.Months = newValue;
        }

        [DisplayName("Template authorship")]
        [DataMember]
        public Int32 OwningAuthorId
        {
            get
            {
                return GetPropertyValue<Int32>(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId);            
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, OwningAuthorId, value, PocoInstance.OwningAuthorId, 
                    SetPocoOwningAuthorId,
                    (Int32 newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoOwningAuthorId(Int32 newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        [DisplayName("Template authorship")]
        [DataMember]
        public Int32 AuthoredNameId
        {
            get
            {
                return GetPropertyValue<Int32>(PropertyName.AuthoredNameId, PocoInstance.AuthoredNameId);            
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.AuthoredNameId, AuthoredNameId, value, PocoInstance.AuthoredNameId, 
                    SetPocoAuthoredNameId,
                    (Int32 newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoAuthoredNameId(Int32 newValue)
        {
            PocoInstance.AuthoredNameId = newValue;
        }

        [DisplayName("Production curve fit equation type")]
        [DataMember]
        public string EquationTypeText
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.EquationTypeText, PocoInstance.EquationTypeText);            
            }
            set
            {
                ValidateStringProperty(PropertyName.EquationTypeText, EquationTypeText, value, PocoInstance.EquationTypeText, 
                    false, 
                    -1, 
                    false, 
                    SetPocoEquationTypeText,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoEquationTypeText(string newValue)
        {
            PocoInstance.EquationTypeText = newValue;
        }

        [DisplayName("Best fit flag")]
        [DataMember]
        public string BestFitString
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.BestFitString, PocoInstance.BestFitString);            
            }
            set
            {
                ValidateStringProperty(PropertyName.BestFitString, BestFitString, value, PocoInstance.BestFitString, 
                    false, 
                    -1, 
                    false, 
                    SetPocoBestFitString,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoBestFitString(string newValue)
        {
            PocoInstance.BestFitString = newValue;
        }

        [DisplayName("Production curve fit exponent")]
        [DataMember]
        public Double Exponent
        {
            get
            {
                return GetPropertyValue<Double>(PropertyName.Exponent, PocoInstance.Exponent); 
            }
            set
            {
                ValidateDoubleProperty(PropertyName.Exponent, Exponent, value, PocoInstance.Exponent, 
                    SetPocoExponent,
                    (Double newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoExponent(Double newValue)
        {
            PocoInstance.Exponent = newValue;
        }

        [DisplayName("Production curve decline rate")]
        [DataMember]
        public Double DeclineRate
        {
            get
            {
                return GetPropertyValue<Double>(PropertyName.DeclineRate, PocoInstance.DeclineRate); 
            }
            set
            {
                ValidateDoubleProperty(PropertyName.DeclineRate, DeclineRate, value, PocoInstance.DeclineRate, 
                    SetPocoDeclineRate,
                    (Double newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoDeclineRate(Double newValue)
        {
            PocoInstance.DeclineRate = newValue;
        }

        [DisplayName("The template rate limit flag")]
        [DataMember]
        public string IsRateLimitString
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.IsRateLimitString, PocoInstance.IsRateLimitString);            
            }
            set
            {
                ValidateStringProperty(PropertyName.IsRateLimitString, IsRateLimitString, value, PocoInstance.IsRateLimitString, 
                    false, 
                    -1, 
                    false, 
                    SetPocoIsRateLimitString,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoIsRateLimitString(string newValue)
        {
            PocoInstance.IsRateLimitString = newValue;
        }

        [DisplayName("Template minimum allowable rate")]
        [DataMember]
        public Nullable<Double> MinAllowableRate
        {
            get
            {
                return GetPropertyValue<Nullable<Double>>(PropertyName.MinAllowableRate, PocoInstance.MinAllowableRate);            
            }
            set
            {
                ValidateNullableDoubleProperty(false, 
                    PropertyName.MinAllowableRate, 
                    MinAllowableRate,
                    value, 
                    PocoInstance.MinAllowableRate, 
                    SetPocoMinAllowableRate,
                    (Nullable<Double> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoMinAllowableRate(Nullable<Double> newValue)
        {
            PocoInstance.MinAllowableRate = newValue;
        }

        [DisplayName("Template maximum allowable rate")]
        [DataMember]
        public Nullable<Double> MaxAllowableRate
        {
            get
            {
                return GetPropertyValue<Nullable<Double>>(PropertyName.MaxAllowableRate, PocoInstance.MaxAllowableRate);            
            }
            set
            {
                ValidateNullableDoubleProperty(false, 
                    PropertyName.MaxAllowableRate, 
                    MaxAllowableRate,
                    value, 
                    PocoInstance.MaxAllowableRate, 
                    SetPocoMaxAllowableRate,
                    (Nullable<Double> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoMaxAllowableRate(Nullable<Double> newValue)
        {
            PocoInstance.MaxAllowableRate = newValue;
        }

        [DisplayName("The template date limit flag")]
        [DataMember]
        public string IsVolumeLimitString
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.IsVolumeLimitString, PocoInstance.IsVolumeLimitString);            
            }
            set
            {
                ValidateStringProperty(PropertyName.IsVolumeLimitString, IsVolumeLimitString, value, PocoInstance.IsVolumeLimitString, 
                    false, 
                    -1, 
                    false, 
                    SetPocoIsVolumeLimitString,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoIsVolumeLimitString(string newValue)
        {
            PocoInstance.IsVolumeLimitString = newValue;
        }

        [DisplayName("Volume limit value")]
        [DataMember]
        public Nullable<Double> VolumeLimit
        {
            get
            {
                return GetPropertyValue<Nullable<Double>>(PropertyName.VolumeLimit, PocoInstance.VolumeLimit);            
            }
            set
            {
                ValidateNullableDoubleProperty(false, 
                    PropertyName.VolumeLimit, 
                    VolumeLimit,
                    value, 
                    PocoInstance.VolumeLimit, 
                    SetPocoVolumeLimit,
                    (Nullable<Double> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoVolumeLimit(Nullable<Double> newValue)
        {
            PocoInstance.VolumeLimit = newValue;
        }

        [DisplayName("Date Limit Flag")]
        [DataMember]
        public string IsDateLimitString
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.IsDateLimitString, PocoInstance.IsDateLimitString);            
            }
            set
            {
                ValidateStringProperty(PropertyName.IsDateLimitString, IsDateLimitString, value, PocoInstance.IsDateLimitString, 
                    false, 
                    -1, 
                    false, 
                    SetPocoIsDateLimitString,
                    (string newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoIsDateLimitString(string newValue)
        {
            PocoInstance.IsDateLimitString = newValue;
        }

        [DisplayName("Template date limit value")]
        [DataMember]
        public Nullable<DateTime> DateLimit
        {
            get
            {
                return GetPropertyValue<Nullable<DateTime>>(PropertyName.DateLimit, PocoInstance.DateLimit);            
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.DateLimit, DateLimit, value, PocoInstance.DateLimit, 
                    SetPocoDateLimit,
                    (Nullable<DateTime> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoDateLimit(Nullable<DateTime> newValue)
        {
            PocoInstance.DateLimit = newValue;
        }

        [DataMember]
        public Nullable<Int32> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);            
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, 
                    SetPocoCreateById,
                    (Nullable<Int32> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoCreateById(Nullable<Int32> newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue<Nullable<DateTime>>(PropertyName.CreateDate, PocoInstance.CreateDate);            
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, 
                    SetPocoCreateDate,
                    (Nullable<DateTime> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoCreateDate(Nullable<DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public Nullable<Int32> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);            
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, 
                    SetPocoLastModifyById,
                    (Nullable<Int32> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoLastModifyById(Nullable<Int32> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue<Nullable<DateTime>>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);            
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, 
                    SetPocoLastModifyDate,
                    (Nullable<DateTime> newValue) => { },
                    () => { });            
            }
        }

        private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        /// <summary>
        /// This name must match exactly to the name you used in the partial class you
        /// create.  It must ALSO match the kingdom context name. This string is used
        /// for building queries and callbacks.
        /// </summary>
        public override string EntitySetName
        {
            get { return "TForecastTemplateSet"; }
        }
        public static class PropertyName
        {
            #region Exposed Property Names

            public const string Id = "Id";
            public const string ProductionTypeText = "ProductionTypeText";
            public const string DateTypeText = "DateTypeText";
            public const string Years = "Years";
            public const string EndTypeText = "EndTypeText";
            public const string Months = "Months";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string AuthoredNameId = "AuthoredNameId";
            public const string EquationTypeText = "EquationTypeText";
            public const string BestFitString = "BestFitString";
            public const string Exponent = "Exponent";
            public const string DeclineRate = "DeclineRate";
            public const string IsRateLimitString = "IsRateLimitString";
            public const string MinAllowableRate = "MinAllowableRate";
            public const string MaxAllowableRate = "MaxAllowableRate";
            public const string IsVolumeLimitString = "IsVolumeLimitString";
            public const string VolumeLimit = "VolumeLimit";
            public const string IsDateLimitString = "IsDateLimitString";
            public const string DateLimit = "DateLimit";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            #endregion

        }

        /// <summary>
        /// All the first tier children on this object from the POCO composition graph.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var children = new List<ICallemexEntity>();

                return children;
            }
        }

        /// <summary>
        /// Marks all children of this entity as invalid.
        /// </summary>
        /// <param name="patentEntity">The parent entity that was invalid.</param>
        /// <param name="errorHandler">The error handler to take the exception.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                // Mark self invalid.
                string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        /// <summary>
        /// This method will clear all major navigation properties on this object.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #region Data Management Methods

        /// <summary>
        /// Table or view name
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ForecastTemplate";
            }
        }

        /// <summary>
        /// Table or view name
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_FORECASTTEMPLATE";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{
            { "AuthoredNameId", "AuthoredNameID" },
            { "DateLimit", "DateLimit" },
            { "IsDateLimitString", "IsDateLimit" },
            { "VolumeLimit", "VolumeLimit" },
            { "IsVolumeLimitString", "IsVolumeLimit" },
            { "MaxAllowableRate", "MaxAllowableRate" },
            { "MinAllowableRate", "MinAllowableRate" },
            { "IsRateLimitString", "IsRateLimit" },
            { "DeclineRate", "DeclineRate" },
            { "Exponent", "Exponent" },
            { "BestFitString", "BestFit" },
            { "EquationTypeText", "EquationType" },
            { "Months", "Months" },
            { "EndTypeText", "EndType" },
            { "Years", "years" },
            { "DateTypeText", "DateType" },
            { "ProductionTypeText", "ProductionType" },
            { "OwningAuthorId", "OwningAuthorID" },
            { "Id", "ID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }
        };
        /// <summary>
        /// A dictionary of the current entities properties and what data store column
        /// that it is associated with. The base will use this to send to an underlying bulk copy, bulk update, etc.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs 
        {
            get { return _dBAttributeColumnPairs; }
        }

        /// <summary>
        /// Method called to create a IDataReader that is related to the data store of this entity.
        /// </summary>
        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e
                in entities
                select e as TForecastTemplate).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {            
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            // Load a dictionary of Id to POCO entity.
            List<int> ids = entities.Select(e => e.Id).ToList();
            var dbPocos = pocoContext.TForecastTemplateSet.AsNoTracking().WhereIn(e=>e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.TForecastTemplate> pocoDictionary =
                dbPocos.ToDictionary(e => e.Id);

            // Load a list of DB IDs from the database as well.
            List<int> dbIds = dbPocos.Select(e => e.Id).ToList();

            // Iterate through the POCOs which came from the database.
            foreach (TForecastTemplate entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(dbIds, entity))
                {                           
                    // Get the associated POCO instance.
                    var poco = pocoDictionary[entity.Id];

                    // Stop tracking on this entity.
                    entity.StopTracking();

                    // Mark this entity so that we know we're performing
                    // a bulk load operation.   This is instance wide to
                    // all entities hanging off of this particular entity.
                    entity.BulkActions |= BulkActionFlags.BulkLoad;

                    // Clone the values from the POCO to the CALLEMEX entity.
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);

                    // Clear navigation properties which we can do with a bulk load.
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();

                    // Restart tracking.
                    entity.StartTracking();                    
                }
            }
        }

        #endregion

        #region Model/Entity Level Validation Methods

        internal void ValidateEntity()
        {
        }

        #endregion

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

    }        
}
