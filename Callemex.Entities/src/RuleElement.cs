#pragma warning disable 1591

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(RuleFeature))]
    [TableGuid("{6E227EBD-B911-4231-8156-E682732123CD}")]
    [ObjectGuid("{6E227EBD-B911-4231-8156-E682732123CD}")]
    public class RuleElement : CallemexEntity, IEntityWithAuditUserInfo
    {
          internal GARRALIN.Kingdom.POCO.RuleElement PocoInstance;
    
        #region Lazy Loading Methods
       
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, 
                                                                    Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId) 
    {
              
          return new SelectedKingdomQueryable<RuleElement, GARRALIN.Kingdom.POCO.RuleElement, TResult>(kingdomQueryable as IKingdomQueryable<RuleElement>, originalExpression as Expression<Func<RuleElement, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, 
                                                                    int currentAuthorId) 
    {
              
          Expression<Func<RuleElement, TEntity>> originalExpression = null;
          return new SelectedKingdomQueryable<RuleElement, GARRALIN.Kingdom.POCO.RuleElement, TEntity>(kingdomQueryable as IKingdomQueryable<RuleElement>, originalExpression, currentAuthorId);
        }
    
        #endregion
        #region Constructors
    
        private void InitializeNewEntity() 
    {
              PocoInstance = new GARRALIN.Kingdom.POCO.RuleElement();
              this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }
    
        public RuleElement()
        {
          InitializeNewEntity();
        }

        internal RuleElement(GARRALIN.Kingdom.POCO.RuleElement poco) 
    {       
          PocoInstance = poco;
              this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

      public RuleElement(CRUDOption option) 
    {       
          InitializeNewEntity();
          this.EntityCRUDOption = option;
        }
        
        #endregion
        #region Properties
        
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }
        
        [DisplayName("Rule Feature ID")]
        [DataMember]
        public int RuleFeatureId 
    {
              get
              {
                   return GetPropertyValue<int>("RuleFeatureId", PocoInstance.RuleFeatureId);
              }
              set
              {
                     _dbCompositeKeysString = null;
                     ValidateIntReferenceIdProperty("RuleFeatureId",
                                RuleFeatureId,
                                value,
                                PocoInstance.RuleFeatureId,
                                newValue => SetPocoRuleFeatureId(newValue),
                                newValue => { },() => { },
                                newValue => ResetRuleFeature(newValue));
              }
        }

        private void SetPocoRuleFeatureId(int newValue) 
    {
            PocoInstance.RuleFeatureId = newValue;
        }

        private void ResetRuleFeature(int newValue)
    {
            if (this.IsDeserializing)
            {
                return;
            }
            if (this.RuleFeature != null && this.RuleFeature.Id != newValue)
            {
                if (this.RuleFeature.Id > 0 || !newValue.IsNull())
                {
                    this.RuleFeature = null;
                }
            }
        }
        
        [DisplayName("Sequence")]
        [DataMember]
        internal int Sequence 
    {
              get
              {
                   return GetPropertyValue<int>("Sequence", PocoInstance.Sequence);
              }
              set
              {
                     _dbCompositeKeysString = null;
                     ValidateIntNonReferenceIdProperty("Sequence", 
                                Sequence,
                                value,
                                PocoInstance.Sequence,
                                newValue => SetPocoSequence(newValue),
                                newValue => { },() => { });
              }
        }

        private void SetPocoSequence(int newValue) 
    {
            PocoInstance.Sequence = newValue;
        }
        
        [DisplayName("Rule Operator")]
        [DataMember]
        internal int RuleOperator 
    {
              get
              {
                   return GetPropertyValue<int>("RuleOperator", PocoInstance.RuleOperator);
              }
              set
              {
                     ValidateIntNonReferenceIdProperty("RuleOperator", 
                                RuleOperator,
                                value,
                                PocoInstance.RuleOperator,
                                newValue => SetPocoRuleOperator(newValue),
                                newValue => { },() => { });
              }
        }

        private void SetPocoRuleOperator(int newValue) 
    {
            PocoInstance.RuleOperator = newValue;
        }
        
        [DisplayName("Invert")]
        [DataMember]
        internal string Invert 
    {
              get
              {
                   return GetPropertyValue<string>("Invert", PocoInstance.Invert);
              }
              set
              {
                  ValidateStringProperty("Invert",
                                Invert,
                                value,
                                PocoInstance.Invert,
                                false, 1, false, // Is Compressed
                                newValue => SetPocoInvert(newValue), 
                                newValue => {}, 
                                () => {});
              }
        }

        private void SetPocoInvert(string newValue) 
    {
            PocoInstance.Invert = newValue;
        }
        
        [DisplayName("Rule Description")]
        [DataMember]
        public string RuleDescription 
    {
              get
              {
                   return GetPropertyValue<string>("RuleDescription", PocoInstance.RuleDescription);
              }
              set
              {
                  ValidateStringProperty("RuleDescription",
                                RuleDescription,
                                value,
                                PocoInstance.RuleDescription,
                                true, 255, false, // Is Compressed
                                newValue => SetPocoRuleDescription(newValue), 
                                newValue => {}, 
                                () => {});
              }
        }

        private void SetPocoRuleDescription(string newValue) 
    {
            PocoInstance.RuleDescription = newValue;
        }
        
        [DisplayName("First Date Parameter")]
        [DataMember]
        public DateTime? FirstDateParameter 
    {
              get
              {
                   return GetPropertyValue("FirstDateParameter", PocoInstance.FirstDateParameter);
              }
              set
              {
                   ValidateDateTimeProperty ("FirstDateParameter",
                                         FirstDateParameter,
                                         value,
                                         PocoInstance.FirstDateParameter,
                                         newValue => SetPocoFirstDateParameter(newValue),
                                         newValue => {}, 
                                             () => {});
              }
        }

        private void SetPocoFirstDateParameter(DateTime? newValue) 
    {
            PocoInstance.FirstDateParameter = newValue;
        }
        
        [DisplayName("Second Date Parameter")]
        [DataMember]
        public DateTime? SecondDateParameter 
    {
              get
              {
                   return GetPropertyValue("SecondDateParameter", PocoInstance.SecondDateParameter);
              }
              set
              {
                   ValidateDateTimeProperty ("SecondDateParameter",
                                         SecondDateParameter,
                                         value,
                                         PocoInstance.SecondDateParameter,
                                         newValue => SetPocoSecondDateParameter(newValue),
                                         newValue => {}, 
                                             () => {});
              }
        }

        private void SetPocoSecondDateParameter(DateTime? newValue) 
    {
            PocoInstance.SecondDateParameter = newValue;
        }
        
        [DisplayName("First Number Parameter")]
        [DataMember]
        public double? FirstNumberParameter 
    {
              get
              {
                   return GetPropertyValue<double?>("FirstNumberParameter", PocoInstance.FirstNumberParameter);
              }
              set
              {
                  ValidateNullableDoubleProperty(false, "FirstNumberParameter", FirstNumberParameter, value, PocoInstance.FirstNumberParameter, 
                                    newValue => SetPocoFirstNumberParameter(newValue), 
                                    newValue => {}, 
                                    () => {});
              }
        }

        private void SetPocoFirstNumberParameter(double? newValue) 
    {
            PocoInstance.FirstNumberParameter = newValue;
        }
        
        [DisplayName("Second Number Parameter")]
        [DataMember]
        public double? SecondNumberParameter 
    {
              get
              {
                   return GetPropertyValue<double?>("SecondNumberParameter", PocoInstance.SecondNumberParameter);
              }
              set
              {
                  ValidateNullableDoubleProperty(false, "SecondNumberParameter", SecondNumberParameter, value, PocoInstance.SecondNumberParameter, 
                                    newValue => SetPocoSecondNumberParameter(newValue), 
                                    newValue => {}, 
                                    () => {});
              }
        }

        private void SetPocoSecondNumberParameter(double? newValue) 
    {
            PocoInstance.SecondNumberParameter = newValue;
        }
        
        [DisplayName("Textual Parameter")]
        [DataMember]
        public string TextualParameter 
    {
              get
              {
                   return GetPropertyValue<string>("TextualParameter", PocoInstance.TextualParameter);
              }
              set
              {
                  ValidateStringProperty("TextualParameter",
                                TextualParameter,
                                value,
                                PocoInstance.TextualParameter,
                                true, 255, false, // Is Compressed
                                newValue => SetPocoTextualParameter(newValue), 
                                newValue => {}, 
                                () => {});
              }
        }

        private void SetPocoTextualParameter(string newValue) 
    {
            PocoInstance.TextualParameter = newValue;
        }
        
        [DataMember]
        public int? CreateById 
    {
              get
              {
                    return GetNullableIdValue("CreateById", PocoInstance.CreateById); 
              }
              internal set
              {
                    ValidateIntNonReferenceIdProperty("CreateById",
                       CreateById,
                       value,
                       PocoInstance.CreateById,
                       newValue => SetPocoCreateById(newValue),
                       newValue => { },() => { });
              }
        }

        private void SetPocoCreateById(int? newValue) 
    {
            PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public DateTime? CreateDate 
    {
              get
              {
                   return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
              }
              internal set
              {
                   ValidateDateTimeProperty ("CreateDate",
                                         CreateDate,
                                         value,
                                         PocoInstance.CreateDate,
                                         newValue => SetPocoCreateDate(newValue),
                                         newValue => {}, 
                                             () => {});
              }
        }

        private void SetPocoCreateDate(DateTime? newValue) 
    {
            PocoInstance.CreateDate = newValue;
        }
        
        [DataMember]
        public int? LastModifyById 
    {
              get
              {
                    return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); 
              }
              internal set
              {
                    ValidateIntNonReferenceIdProperty("LastModifyById",
                       LastModifyById,
                       value,
                       PocoInstance.LastModifyById,
                       newValue => SetPocoLastModifyById(newValue),
                       newValue => { },() => { });
              }
        }

        private void SetPocoLastModifyById(int? newValue) 
    {
            PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember]
        public DateTime? LastModifyDate 
    {
              get
              {
                   return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
              }
              internal set
              {
                   ValidateDateTimeProperty ("LastModifyDate",
                                         LastModifyDate,
                                         value,
                                         PocoInstance.LastModifyDate,
                                         newValue => SetPocoLastModifyDate(newValue),
                                         newValue => {}, 
                                             () => {});
              }
        }

        private void SetPocoLastModifyDate(DateTime? newValue) 
    {
            PocoInstance.LastModifyDate = newValue;
        }
        
        #endregion
        #region Navigation Properties

        private RuleFeature _ruleFeature;
        [DataMember]
        public RuleFeature RuleFeature 
    {
              get
              {
    	              if (_ruleFeature == null && PocoInstance.RuleFeature != null)
                      { 
                          _ruleFeature = PocoInstance.RuleFeature.GetOrCreateEntity<RuleFeature>();
                      }
                      return _ruleFeature;
              }
              set
              {
                    if (this.RuleFeature != value || value == null)
                    {
                        var previousValue = this._ruleFeature;
                        _ruleFeature = value;
                        PocoInstance.RuleFeature = value == null? null: value.PocoInstance;
                        FixupRuleFeature(previousValue);
                        OnNavigationPropertyChanged("RuleFeature");
                    }
              }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
    {
          if (ids == null)
      {
              return new Collection<CallemexEntity>();
          }
      var callemexEntities = new Collection<CallemexEntity>();
          foreach (var id in ids)
      {
            callemexEntities.Add(CreateEntityAsDeleted(id));
          }
      return callemexEntities;
    }
    
        internal static RuleElement CreateEntityAsDeleted(int id)
        {
            RuleElement entity = new RuleElement() { Id = id };
            entity.MarkAsDeleted();
            return entity;
       }
       
        #endregion
        #region Association Fixup

    public override string EntitySetName
        {
            get
            {
                return "RuleElementSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navEntities = new List<ICallemexEntity>();
                if ((this.RuleFeature).IsNotNull())
                {
                        navEntities.Add(this.RuleFeature);
                }
                return navEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var str = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                var exception = new System.Data.ConstraintException(str);
                errorHandler(this, exception);
            }
        }

        protected override void ClearNavigationProperties()
        {
          this.RuleFeature = null;
        }

        private void FixupRuleFeature(RuleFeature previousValue)
        {
          if (this.IsDeserializing)
          {
              return;
          }

          if (previousValue != null)
          {
              previousValue.RuleElements.Remove(this);
          }

          if (this.RuleFeature != null)
          {
              this.RuleFeature.RuleElements.Add(this);
              RuleFeatureId = RuleFeature.Id;
          }

          if (ChangeTracker.ChangeTrackingEnabled)
          {
              if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature")
                  && (ChangeTracker.OriginalValues["RuleFeature"] == this.RuleFeature))
              {
                  ChangeTracker.OriginalValues.Remove("RuleFeature");
              }
              else
              {
                  ChangeTracker.RecordOriginalValue("RuleFeature", previousValue);
              }
              if ((this.RuleFeature.IsNotNull()) && (!RuleFeature.ChangeTracker.ChangeTrackingEnabled))
              {
                  RuleFeature.StartTracking();
              }
          }
        }

        #endregion
        #region Static Methods
        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("RuleElement.RuleFeatureId", RuleFeatureId)) { return false; }
            return true;
        }
        
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
          {"RuleFeatureId", true},
          {"Sequence", true},
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
        internal override string GetCompositekeysString()
        {
          var sb = new StringBuilder();
          var sep = "";
          sb.Append(sep);
          if (RuleFeatureId.IsNotNull()) { sb.Append(RuleFeatureId.ToString(CultureInfo.InvariantCulture)); }
          sep = ":";
          sb.Append(sep);
          if (Sequence.IsNotNull()) { sb.Append(Sequence.ToString(CultureInfo.InvariantCulture)); }
          sep = ":";
          return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
          get
          {
            return new ReadOnlyCollection<string>(new List<string>{"RuleFeatureId","Sequence"});
          }
        }
      
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
           base.SetIdAndUpdateItsAssociationReferenceId(id); 
        }
  
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_RuleElement";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_RULEELEMENT";
            }
        }
        
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"Id", "ID"},
            {"RuleFeatureId", "RuleFeatureID"},
            {"Sequence", "Sequence"},
            {"RuleOperator", "RuleOperator"},
            {"Invert", "Invert"},
            {"RuleDescription", "RuleDescription"},
            {"FirstDateParameter", "FirstDateParameter"},
            {"SecondDateParameter", "SecondDateParameter"},
            {"FirstNumberParameter", "FirstNumberParameter"},
            {"SecondNumberParameter", "SecondNumberParameter"},
            {"TextualParameter", "TextualParameter"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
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
            return entities.Select(e => e as RuleElement).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("RuleFeature"))
            {
                    ChangeTracker.OriginalValues.Remove("RuleFeature");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) { return; }
            var idList = entities.Select(e => e.Id).ToList();
            var query = pocoContext.RuleElementSet.AsNoTracking().WhereIn(e => e.Id, idList);
            var pocoDictionary = query.ToDictionary(e => e.Id);

            var idsDoesExistsInDb = query.Select(e => e.Id).ToList();
            foreach (RuleElement entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(idsDoesExistsInDb, entity))
                {                    
                    var pocoEntity = pocoDictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #endregion
        #region User Validation
   
        internal void ValidateEntity()
        {
        }
    
        #endregion
        #region IEntityWithAuditUserInfo Implementation
        // METHODS
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion

        #region Pseudo-Properties
        internal override void CustomInitialization()
        {
          Invert = "N";
        }

        public RuleOperatorType Operator
        {
          get { return (Enum.IsDefined(typeof(RuleOperatorType), RuleOperator)) ? (RuleOperatorType) RuleOperator : RuleOperatorType.Undefined; }
          set
            {
              if ((Operator != value) && (value != RuleOperatorType.Undefined && Enum.IsDefined(typeof(RuleOperatorType), value)))
              RuleOperator = (int) value; }
        }

        public bool IsInverted
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Invert) && Invert.StartsWith("Y", true, CultureInfo.InvariantCulture)) { return true; }
                else { return false; }
            }
            set
            {
                Invert = value ? "Y" : "N";
            }
        }

        #endregion
        #region Property Name String Enums
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string RuleFeatureId = "RuleFeatureId";
            public const string Sequence = "Sequence";
            public const string RuleOperator = "RuleOperator";
            public const string Invert = "Invert";
            public const string RuleDescription = "RuleDescription";
            public const string FirstDateParameter = "FirstDateParameter";
            public const string SecondDateParameter = "SecondDateParameter";
            public const string FirstNumberParameter = "FirstNumberParameter";
            public const string SecondNumberParameter = "SecondNumberParameter";
            public const string TextualParameter = "TextualParameter";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> {
                RuleFeatureId, 
                Sequence
            });

        }
        #endregion
    }
}

#pragma warning restore 1591
