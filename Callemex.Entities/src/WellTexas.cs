using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Callemex.Entities;
using Callemex.Entities.UtilityFunctions;

namespace Callemex.Entities
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Well))]
    [TableGuid("{70A0003F-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0003F-1D5F-11D1-8BD2-006008A4FABF}")]
    public class WellTexas : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {

        // Internal property to access the POCO instance class
        internal GARRALIN.Kingdom.POCO.WellTexas PocoInstance;

        private Well _well;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellTexas, GARRALIN.Kingdom.POCO.WellTexas, TResult>(kingdomQueryable as IKingdomQueryable<WellTexas>, originalExpression as System.Linq.Expressions.Expression<Func<WellTexas, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<WellTexas, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<WellTexas, GARRALIN.Kingdom.POCO.WellTexas, TEntity>(kingdomQueryable as IKingdomQueryable<WellTexas>, originalExpression, currentAuthorId);
        }

        #region Factory Method

        /// <summary>
        /// Create a new WellTexas object.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellTexas();

            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public WellTexas()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellTexas();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        
        internal WellTexas(GARRALIN.Kingdom.POCO.WellTexas poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }
        
        public WellTexas(CRUDOption option)
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellTexas();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
            EntityCRUDOption = option;
        }
        #endregion
        #region Primitive Properties
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        [DataMember()]
        public int? WellLocationId
        {
            get
            {
                return GetNullableIdValue(PropertyName.WellLocationId, PocoInstance.WellLocationId);
            }
            set
            {
               ValidateIntNonReferenceIdProperty(PropertyName.WellLocationId, this.WellLocationId, value, PocoInstance.WellLocationId, SetPocoWellLocationId, OnWellLocationIdChanging, OnWellLocationIdChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Well Id")]
        public int WellId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.WellId, PocoInstance.WellId);
            }
            set
            {
                // Clear the _dbCompositeKeysString which is the in-memory cache value which need to be refreshed by GetCompositekeysString later on demand
                _dbCompositeKeysString = null;

                ValidateIntReferenceIdProperty(PropertyName.WellId, this.WellId, value, PocoInstance.WellId, SetPocoWellId, OnWellIdChanging, OnWellIdChanged, ResetWell);
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Railroad district")]
        public string RailroadDistrict
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.RailroadDistrict, PocoInstance.RailroadDistrict);
            }
            set
            {
               ValidateStringProperty(PropertyName.RailroadDistrict, this.RailroadDistrict, value, PocoInstance.RailroadDistrict, true, -1, false, SetPocoRailroadDistrict, OnRailroadDistrictChanging, OnRailroadDistrictChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Block number")]
        public double? BlockNumber
        {
            get
            {
                return GetPropertyValue<double?>(PropertyName.BlockNumber, PocoInstance.BlockNumber);
            }
            set
            {
               ValidateNullableDoubleProperty(false, PropertyName.BlockNumber, this.BlockNumber, value, PocoInstance.BlockNumber, SetPocoBlockNumber, OnBlockNumberChanging, OnBlockNumberChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Section number")]
        public double? SectionNumber
        {
            get
            {
                return GetPropertyValue<double?>(PropertyName.SectionNumber, PocoInstance.SectionNumber);
            }
            set
            {
               ValidateNullableDoubleProperty(false, PropertyName.SectionNumber, this.SectionNumber, value, PocoInstance.SectionNumber, SetPocoSectionNumber, OnSectionNumberChanging, OnSectionNumberChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Lot number")]
        public double? LotNumber
        {
            get
            {
                return GetPropertyValue<double?>(PropertyName.LotNumber, PocoInstance.LotNumber);
            }
            set
            {
               ValidateNullableDoubleProperty(false, PropertyName.LotNumber, this.LotNumber, value, PocoInstance.LotNumber, SetPocoLotNumber, OnLotNumberChanging, OnLotNumberChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Township number")]
        public double? TownshipNumber
        {
            get
            {
                return GetPropertyValue<double?>(PropertyName.TownshipNumber, PocoInstance.TownshipNumber);
            }
            set
            {
               ValidateNullableDoubleProperty(false, PropertyName.TownshipNumber, this.TownshipNumber, value, PocoInstance.TownshipNumber, SetPocoTownshipNumber, OnTownshipNumberChanging, OnTownshipNumberChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Township direction")]
        public string TownshipDirection
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.TownshipDirection, PocoInstance.TownshipDirection);
            }
            set
            {
               ValidateStringProperty(PropertyName.TownshipDirection, this.TownshipDirection, value, PocoInstance.TownshipDirection, true, 255, false, SetPocoTownshipDirection, OnTownshipDirectionChanging, OnTownshipDirectionChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Survey name")]
        public string SurveyName
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.SurveyName, PocoInstance.SurveyName);
            }
            set
            {
               ValidateStringProperty(PropertyName.SurveyName, this.SurveyName, value, PocoInstance.SurveyName, true, -1, false, SetPocoSurveyName, OnSurveyNameChanging, OnSurveyNameChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Abstrace name")]
        public string AbstractName
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.AbstractName, PocoInstance.AbstractName);
            }
            set
            {
               ValidateStringProperty(PropertyName.AbstractName, this.AbstractName, value, PocoInstance.AbstractName, true, -1, false, SetPocoAbstractName, OnAbstractNameChanging, OnAbstractNameChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("League")]
        public string League
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.League, PocoInstance.League);
            }
            set
            {
               ValidateStringProperty(PropertyName.League, this.League, value, PocoInstance.League, true, -1, false, SetPocoLeague, OnLeagueChanging, OnLeagueChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [DisplayName("Labor")]
        public string Labor
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Labor, PocoInstance.Labor);
            }
            set
            {
               ValidateStringProperty(PropertyName.Labor, this.Labor, value, PocoInstance.Labor, true, -1, false, SetPocoLabor, OnLaborChanging, OnLaborChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
               ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, OnCreateDateChanging, OnCreateDateChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public string CreateBy
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.CreateBy, PocoInstance.CreateBy);
            }
            internal set
            {
               ValidateStringProperty(PropertyName.CreateBy, this.CreateBy, value, PocoInstance.CreateBy, true, -1, false, SetPocoCreateBy, OnCreateByChanging, OnCreateByChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
               ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, OnLastModifyDateChanging, OnLastModifyDateChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.LastModifyBy, PocoInstance.LastModifyBy);
            }
            internal set
            {
               ValidateStringProperty(PropertyName.LastModifyBy, this.LastModifyBy, value, PocoInstance.LastModifyBy, true, -1, false, SetPocoLastModifyBy, OnLastModifyByChanging, OnLastModifyByChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
               ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, OnCreateByIdChanging, OnCreateByIdChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]

        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
               ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, OnLastModifyByIdChanging, OnLastModifyByIdChanged);
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private void OnWellIdChanging(int value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnWellIdChanged()
        {
        }
        private void SetPocoWellId(int newValue)
        {
            PocoInstance.WellId = newValue;
        }

        private void ResetWell(int newValue)
        {
            if(IsDeserializing)
            {
               return;
            }
            if(Well != null && Well.Id != (int)newValue )
            {
                 if((Well.Id > 0) || !(newValue).IsNull())
                {
                    Well = null;
                }
            }
        }

        #region WellLocationId partial
        private void OnWellLocationIdChanging(Nullable<int> value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnWellLocationIdChanged()
        {
        }

        private void SetPocoWellLocationId(Nullable<int> newValue)
        {
            PocoInstance.WellLocationId = newValue;
        }

        #endregion      


        #region RailroadDistrict partial
        private void OnRailroadDistrictChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnRailroadDistrictChanged()
        {
        }

        private void SetPocoRailroadDistrict(string newValue)
        {
            PocoInstance.RailroadDistrict = newValue;
        }
        #endregion      


        #region BlockNumber partial
        private void OnBlockNumberChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Block number");

            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnBlockNumberChanged()
        {   
        }

        private void SetPocoBlockNumber(Nullable<double> newValue)
        {
            PocoInstance.BlockNumber = newValue;
        }
        #endregion      


        #region SectionNumber partial
        private void OnSectionNumberChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Section number");

            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnSectionNumberChanged()
        {
        }

        private void SetPocoSectionNumber(Nullable<double> newValue)
        {
            PocoInstance.SectionNumber = newValue;
        }
        #endregion      


        #region LotNumber partial
        private void OnLotNumberChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Lot number");

            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnLotNumberChanged()
        {
        }

        private void SetPocoLotNumber(Nullable<double> newValue)
        {
            PocoInstance.LotNumber = newValue;
        }
        #endregion      


        #region TownshipNumber partial
        private void OnTownshipNumberChanging(Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Township number");

            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnTownshipNumberChanged()
        {
        }

        private void SetPocoTownshipNumber(Nullable<double> newValue)
        {
            PocoInstance.TownshipNumber = newValue;
        }
        #endregion      


        #region TownshipDirection partial
        private void OnTownshipDirectionChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnTownshipDirectionChanged()
        {
        }

        private void SetPocoTownshipDirection(string newValue)
        {
            PocoInstance.TownshipDirection = newValue;
        }
        #endregion      


        #region SurveyName partial
        private void OnSurveyNameChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnSurveyNameChanged()
        {
        }

        private void SetPocoSurveyName(string newValue)
        {
            PocoInstance.SurveyName = newValue;
        }
        #endregion      


        #region AbstractName partial
        private void OnAbstractNameChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnAbstractNameChanged()
        {
        }

        private void SetPocoAbstractName(string newValue)
        {
            PocoInstance.AbstractName = newValue;
        }
        #endregion      


        #region League partial
        private void OnLeagueChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnLeagueChanged()
        {
        }

        private void SetPocoLeague(string newValue)
        {
            PocoInstance.League = newValue;
        }
        #endregion      


        #region Labor partial
        private void OnLaborChanging(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void OnLaborChanged()
        {
        }

        private void SetPocoLabor(string newValue)
        {
            PocoInstance.Labor = newValue;
        }
        #endregion      


        #region CreateDate partial
        private void OnCreateDateChanging(Nullable<DateTime> value)
        {
        }

        private void OnCreateDateChanged()
        {
            
        }

        private void SetPocoCreateDate(Nullable<DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        #endregion      


        #region CreateBy partial
        private void OnCreateByChanging(string value)
        {
        }

        private void OnCreateByChanged()
        {
            
        }

        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }
        #endregion      


        #region LastModifyDate partial
        private void OnLastModifyDateChanging(Nullable<DateTime> value)
        {
        }

        private void OnLastModifyDateChanged()
        {
            
        }

        private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        #endregion      


        #region LastModifyBy partial
        private void OnLastModifyByChanging(string value)
        {
        }

        private void OnLastModifyByChanged()
        {
            
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }
        #endregion      


        #region CreateById partial
        private void OnCreateByIdChanging(Nullable<int> value)
        {
        }

        private void OnCreateByIdChanged()
        {
            
        }

        private void SetPocoCreateById(Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        #endregion      


        #region LastModifyById partial
        private void OnLastModifyByIdChanging(Nullable<int> value)
        {
        }

        private void OnLastModifyByIdChanged()
        {
            
        }

        private void SetPocoLastModifyById(Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        #endregion      

        #endregion
        #region Navigation Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Well Well
        {
            get
            {
                if (this._well == null && PocoInstance.Well != null)
                {
                   this._well = PocoInstance.Well.GetOrCreateEntity<Well>();
                }
                return this._well;
            }
            set           
            {                
                if (!ReferenceEquals(this.Well, value) || value == null)
                {
                    var previousValue = this._well;
                    this._well = value;
                    PocoInstance.Well = value == null ? null : value.PocoInstance;
                    FixupWell(previousValue);
                    this.OnNavigationPropertyChanged("Well");
                }
            }
        }
        #endregion

        #region Factory Methods
        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
           if(ids == null)
           {
                return new System.Collections.ObjectModel.Collection<CallemexEntity>();
           }
           var entitiesCollection = new System.Collections.ObjectModel.Collection<CallemexEntity>();
           foreach(var id in ids)
           {
              entitiesCollection.Add(CreateEntityAsDeleted(id));
           }
           return entitiesCollection;
        }
        internal static WellTexas CreateEntityAsDeleted(int id)
        {
              var instance =
                 new WellTexas {Id = id};
                         instance.MarkAsDeleted();
              return instance;
        }
        #endregion

        #region Entity Set Name
        public override string EntitySetName
        {
            get { return "WellTexasSet"; }
        }

        #endregion
        
        #region Navigation Properties Entities Collection For AuditTrail
        public override System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities 
        {
            get 
            { 
                   var navigationEntities = new System.Collections.Generic.List<Callemex.Data.Objects.ICallemexEntity>();

                        if (this.Well.IsNotNull())
                {
                      navigationEntities.Add(this.Well);
                }

                   
                return navigationEntities;
            }
        }

        #endregion

        #region MarkAllChildInvalid Related

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if(IsEntityValid)
            {
               string exceptionMessage = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                         Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);

               errorHandler(this, new ConstraintException(exceptionMessage));
            }
        }
        #endregion

        #region Entity Support Reset and FixUp Method

        protected override void ClearNavigationProperties()
        {
            Well = null;
        }

        private void FixupWell(Well previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.WellTexas.Remove(this);
            }

            if (Well != null)
            {
                Well.WellTexas.Add(this);
                WellId = Well.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Well") 
                    && (ChangeTracker.OriginalValues["Well"] == Well))
                {
                    ChangeTracker.OriginalValues.Remove("Well");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Well", previousValue);
                }
                if (Well != null && !Well.ChangeTracker.ChangeTrackingEnabled)
                {
                    Well.StartTracking();
                }
            }
        }

        #endregion


        #region static property name

        public static class PropertyName
        {
		    public const string Id = "Id";
            public const string WellLocationId = "WellLocationId";
            public const string WellId = "WellId";
            public const string RailroadDistrict = "RailroadDistrict";
            public const string BlockNumber = "BlockNumber";
            public const string SectionNumber = "SectionNumber";
            public const string LotNumber = "LotNumber";
            public const string TownshipNumber = "TownshipNumber";
            public const string TownshipDirection = "TownshipDirection";
            public const string SurveyName = "SurveyName";
            public const string AbstractName = "AbstractName";
            public const string League = "League";
            public const string Labor = "Labor";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = 
                new System.Collections.ObjectModel.Collection<string>(new System.Collections.Generic.List<string>() { WellId });
        }
        #endregion

        #region static Property name for dictionary
        private static System.Collections.Generic.Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
         new System.Collections.Generic.Dictionary<string, bool>() {
                            { PropertyName.WellId, true }};

        private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = 
                 new System.Collections.Generic.Dictionary<string, string>() {
                  { "LastModifyBy", "LastModifyBy"},
                  { "LastModifyDate", "LastModifyDate"},
                  { "CreateBy", "CreateBy"},
                  { "CreateDate", "CreateDate"},
                  { "AbstractName", "AbsName"},
                  { "TownshipDirection", "TownshipDir"},
                  { "TownshipNumber", "TownshipNum"},
                  { "LotNumber", "LotNum"},
                  { "SectionNumber", "SectionNum"},
                  { "BlockNumber", "BlockNum"},
                  { "RailroadDistrict", "RailroadDist"},
                  { "WellId", "WellID"},
                  { "Id", "ID"},
                  { "SurveyName", "SurveyName"},
                  { "League", "League"},
                  { "Labor", "Labor"},
                  { "WellLocationId", "WellLocationID"},
                  { "CreateById", "CreateByID"},
                  { "LastModifyById", "LastModifyByID"}};

        #endregion

        #region Natural Keys

        #region Natural Key Support Methods

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e =>
                PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = String.Empty;
            if (!ValidateNaturalKey("WellTexas.WellId", WellId))
            {
                return false;
            }

            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new System.InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion

        #region Composite Natural Keys Support

        internal override string GetCompositekeysString()
        {
            var value = new System.Text.StringBuilder();
            string separator = String.Empty;
            value.Append(separator);
            if (WellId.IsNotNull())
            {
                value.Append(WellId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            separator = ":";
            return value.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
       {
            get
            {
               return new ReadOnlyCollection<string>(new List<string>()
                             { PropertyName.WellId });
            }
       }

        #endregion

        #endregion

        #region Database Id Support/ update associated navigation property with new Id

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion

        #region Database Entity Support

        #region Data Reader Loading Support

        #region Data Loading Query
        internal override string EntityQueryTableName 
        {
            get 
            { 
                return @"
              SELECT wtx.ID, wtx.RailroadDist, wtx.BlockNum, wtx.SectionNum, wtx.LotNum, wtx.TownshipNum, wtx.TownshipDir, wtx.SurveyName, wtx.AbsName, wloc.WellID, wtx.League, wtx.Labor,
              wtx.WellLocationID, wtx.CreateDate, wtx.CreateBy, wtx.LastModifyDate, wtx.LastModifyBy, wtx.CreateByID, wtx.LastModifyByID
              FROM T_WellTexas AS wtx
              INNER JOIN T_WellLocation AS wloc ON wloc.ID = wtx.WellLocationID AND wloc.BoreholeID IS NULL
            ";
            }
        }
        
        internal override string EntityQueryOracleTableName 
        {
            get 
            { 
                return @"
              SELECT WTX.ID, WTX.RAILROADDIST, WTX.BLOCKNUM, WTX.SECTIONNUM, WTX.LOTNUM, WTX.TOWNSHIPNUM, WTX.TOWNSHIPDIR, WTX.SURVEYNAME, WTX.ABSNAME, WLOC.WELLID, WTX.LEAGUE, WTX.LABOR,
              WTX.WELLLOCATIONID, WTX.CREATEDATE, WTX.CREATEBY, WTX.LASTMODIFYDATE, WTX.LASTMODIFYBY, WTX.CREATEBYID, WTX.LASTMODIFYBYID
              FROM T_WELLTEXAS WTX
              INNER JOIN T_WELLLOCATION WLOC ON WLOC.ID = WTX.WELLLOCATIONID AND WLOC.BOREHOLEID IS NULL
            ";
            }
        }
        
        internal override Dictionary<string, string> DBAttributeColumnPairs 
        {
            get { return _dBAttributeColumnPairs; } 
        }
        #endregion

        internal override IDataReader CreateDataReader(
            System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as WellTexas).ToList().AsDataReader();
        }
        #endregion

        #region Update Modified Entities Post Operations

        #region RemoveNavigationReference

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Well"))
            {
                ChangeTracker.OriginalValues.Remove("Well");
            }
        }
        #endregion

        #endregion

        #endregion

        #region Data Context Support

        #region Entity View Support

        public override bool IsView
        {
           get
           {
               return true;
           }
        }
        #endregion
        #endregion

        #region Entity Operation Support

        #region Bulk Load Operations


        #region Update all the entitys's modified property value from Db
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || (entities.Count() == 0) || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var instanceQueryable = pocoContext.WellTexasSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var entitiesPocoDictionary = instanceQueryable.ToDictionary(e => e.Id);
            var existingEntitiesInDb = instanceQueryable.Select(e => e.Id).ToList();
            foreach (WellTexas e in entities)
            {
                if (IdDoesNotExistsInDatabase(existingEntitiesInDb,e))
                {
                    continue;
                }
                var pocoEntity = entitiesPocoDictionary[e.Id];
                e.StopTracking();
                e.BulkActions |= BulkActionFlags.BulkLoad;
                ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(e, pocoEntity);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }
        }

        #endregion
        #endregion
        #endregion

        #region Entity Validation Support

        internal void ValidateEntity()
        {
            //Run all the property changing, if there is any complex property update needs to trigger it should be in separate private method and call that private method here
            OnWellLocationIdChanging(WellLocationId);
            OnWellIdChanging(WellId);
            OnRailroadDistrictChanging(RailroadDistrict);
            OnBlockNumberChanging(BlockNumber);
            OnSectionNumberChanging(SectionNumber);
            OnLotNumberChanging(LotNumber);
            OnTownshipNumberChanging(TownshipNumber);
            OnTownshipDirectionChanging(TownshipDirection);
            OnSurveyNameChanging(SurveyName);
            OnAbstractNameChanging(AbstractName);
            OnLeagueChanging(League);
            OnLaborChanging(Labor);
        }
        #endregion
        #region Nullable Navigation Property Resource Lock Support

        private bool ShouldThrowException
        {
            get
            {
                return Well.IsNotNull() && Well.SurfaceLocationLock && Well.ChangeTracker.State != ObjectState.Added
                    && !Well.IsMerging;
            }
        }

        #endregion

        #region Bulk Operations Support

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        #region WellLocation Support
        internal void CopyWellLocation(WellTexas wellTexasFromDb)
        {
            WellTexas wellTexasFromClient = this;
            //check to see if the property has been modified before assigning it to the new value //we should not use else condition as the callback methods are called again when we assing the same value
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.WellLocationId)) { wellTexasFromClient.WellLocationId = wellTexasFromDb.WellLocationId; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.WellId)) { wellTexasFromClient.WellId = wellTexasFromDb.WellId; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.RailroadDistrict)) { wellTexasFromClient.RailroadDistrict = wellTexasFromDb.RailroadDistrict; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.BlockNumber)) { wellTexasFromClient.BlockNumber = wellTexasFromDb.BlockNumber; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.SectionNumber)) { wellTexasFromClient.SectionNumber = wellTexasFromDb.SectionNumber; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.LotNumber)) { wellTexasFromClient.LotNumber = wellTexasFromDb.LotNumber; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.TownshipNumber)) { wellTexasFromClient.TownshipNumber = wellTexasFromDb.TownshipNumber; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.TownshipDirection)) { wellTexasFromClient.TownshipDirection = wellTexasFromDb.TownshipDirection; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.SurveyName)) { wellTexasFromClient.SurveyName = wellTexasFromDb.SurveyName; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.AbstractName)) { wellTexasFromClient.AbstractName = wellTexasFromDb.AbstractName; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.League)) { wellTexasFromClient.League = wellTexasFromDb.League; }
            if (!wellTexasFromClient.ChangeTracker.OriginalValues.ContainsKey(WellTexas.PropertyName.Labor)) { wellTexasFromClient.Labor = wellTexasFromDb.Labor; }
        }
        #endregion

        /// <summary>
        /// The borehole whose location this is, when the location belongs to one borehole.
        /// </summary>
        public int? BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p); }
        }
    }
}
