#pragma warning disable 1591

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using System.Data.SqlTypes;
    using System.Data.SqlClient;
    using Callemex;
    
    
    /// <summary>
    /// There are no comments for Callemex.Entities.ActiveDeviation in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00092-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00092-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(Borehole))]
    [KnownTypeAttribute(typeof(DeviationSurvey))]
    public class ActiveDeviation : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.ActiveDeviation PocoInstance;
        
        /// <summary>
        /// Returns SelectedKingdomQueryable. When you invoke AssertWhere to apply your own where expression, you will get the result for all the properties. 
        /// If you invoke AssertSelect with your own result expression, you probably will receive result with empty primitive property values.
        /// </summary>
        /// <returns>SelectedKingdomQueryable</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ActiveDeviation, GARRALIN.Kingdom.POCO.ActiveDeviation, TResult>(kingdomQueryable as IKingdomQueryable<ActiveDeviation>, originalExpression as Expression<Func<ActiveDeviation, TResult>>, currentAuthorId);
        }
        
        /// <summary>
        /// Returns a SelectedKingdomQueryable
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ActiveDeviation, GARRALIN.Kingdom.POCO.ActiveDeviation, TEntity>(kingdomQueryable as IKingdomQueryable<ActiveDeviation>, null, currentAuthorId);
        }
        
        #region POCO properties initialization
        
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.ActiveDeviation();
            this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }
        
        /// <summary>
        /// Default Constructor 
        /// </summary>
        public ActiveDeviation()
        {
            this.InitializeNewEntity();
        }
        
        /// <summary>
        /// Init Constructor 
        /// </summary>
        internal ActiveDeviation(GARRALIN.Kingdom.POCO.ActiveDeviation poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// Constructor with specified CRUD option 
        /// </summary>
        /// <param name="option">CRUD option.</param>
        public ActiveDeviation(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        
        /// <summary>
        /// Returns POCO instance contained by CALLEMEX entity. This api is useful for common function get instance of POCO.
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        #endregion
        
        #region scalar properties
        /// <summary>
        /// There are no comments for BoreholeId in the schema.
        /// </summary>
        [DisplayName(@"Borehole Id")]
        [DataMemberAttribute()]
        public System.Int32 BoreholeId
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetPropertyValue<System.Int32>("BoreholeId", this.PocoInstance.BoreholeId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                this.ValidateIntReferenceIdProperty(
                "BoreholeId",
                this.BoreholeId,
                value,
                this.PocoInstance.BoreholeId,
                newValue => this.PocoInstance.BoreholeId = newValue,
                newValue => 
                {
                },
                () => 
                {
                },
                newValue => this.ResetBorehole(newValue));
            }
        }
        
        private void ResetBorehole(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((this.Borehole != null)
                        && (this.Borehole.Id != newValue))
            {
                if ((this.Borehole.Id > 0)
                            || !ObjectExtensions.IsNull(newValue))
                {
                    this.Borehole = null;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for DeviationSurveyId in the schema.
        /// </summary>
        [DisplayName(@"deviation survey id")]
        [DataMemberAttribute()]
        public System.Int32 DeviationSurveyId
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetPropertyValue<System.Int32>("DeviationSurveyId", this.PocoInstance.DeviationSurveyId);
            }
            set
            {
                this.ValidateIntReferenceIdProperty(
                "DeviationSurveyId",
                this.DeviationSurveyId,
                value,
                this.PocoInstance.DeviationSurveyId,
                newValue => this.PocoInstance.DeviationSurveyId = newValue,
                newValue => 
                {
                },
                () => 
                {
                },
                newValue => this.ResetDeviationSurvey(newValue));
            }
        }
        
        private void ResetDeviationSurvey(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((this.DeviationSurvey != null)
                        && (this.DeviationSurvey.Id != newValue))
            {
                if ((this.DeviationSurvey.Id > 0)
                            || !ObjectExtensions.IsNull(newValue))
                {
                    this.DeviationSurvey = null;
                }
            }
        }
        
        /// <summary>
        /// There are no comments for CreateById in the schema.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<System.Int32> CreateById
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty(
                "CreateById",
                this.CreateById,
                value,
                this.PocoInstance.CreateById,
                newValue => this.PocoInstance.CreateById = newValue,
                newValue => 
                {
                },
                () => 
                {
                });
            }
        }
        
        /// <summary>
        /// There are no comments for CreateDate in the schema.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty(
                "CreateDate",
                this.CreateDate,
                value,
                this.PocoInstance.CreateDate,
                newValue => this.PocoInstance.CreateDate = newValue,
                newValue => 
                {
                },
                () => 
                {
                });
            }
        }
        
        /// <summary>
        /// There are no comments for LastModifyById in the schema.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<System.Int32> LastModifyById
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty(
                "LastModifyById",
                this.LastModifyById,
                value,
                this.PocoInstance.LastModifyById,
                newValue => this.PocoInstance.LastModifyById = newValue,
                newValue => 
                {
                },
                () => 
                {
                });
            }
        }
        
        /// <summary>
        /// There are no comments for LastModifyDate in the schema.
        /// </summary>
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                // validate loaded value in POCO before returning.
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                this.ValidateDateTimeProperty(
                "LastModifyDate",
                this.LastModifyDate,
                value,
                this.PocoInstance.LastModifyDate,
                newValue => this.PocoInstance.LastModifyDate = newValue,
                newValue => 
                {
                },
                () => 
                {
                });
            }
        }
        #endregion
        
        #region navigation properties
        
        private Borehole _borehole;
        /// <summary>
        /// There are no comments for Borehole in the schema.
        /// </summary>
        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if ((this._borehole == null)
                            && (this.PocoInstance.Borehole != null))
                {
                    this._borehole = this.PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return this._borehole;
            }
            set
            {
                if ((this.Borehole != value)
                            || (value == null))
                {
                    Borehole previousValue = this._borehole;
                    this._borehole = value;
                    this.PocoInstance.Borehole = ((value == null)? null : value.PocoInstance);
                    this.FixupBorehole(previousValue);
                    this.OnNavigationPropertyChanged("Borehole");
                }
            }
        }
        
        private DeviationSurvey _deviationSurvey;
        /// <summary>
        /// There are no comments for DeviationSurvey in the schema.
        /// </summary>
        [DataMember]
        public DeviationSurvey DeviationSurvey
        {
            get
            {
                if ((this._deviationSurvey == null)
                            && (this.PocoInstance.DeviationSurvey != null))
                {
                    this._deviationSurvey = this.PocoInstance.DeviationSurvey.GetOrCreateEntity<DeviationSurvey>();
                }
                return this._deviationSurvey;
            }
            set
            {
                if ((this.DeviationSurvey != value)
                            || (value == null))
                {
                    DeviationSurvey previousValue = this._deviationSurvey;
                    this._deviationSurvey = value;
                    this.PocoInstance.DeviationSurvey = ((value == null)? null : value.PocoInstance);
                    this.FixupDeviationSurvey(previousValue);
                    this.OnNavigationPropertyChanged("DeviationSurvey");
                }
            }
        }
        #endregion
        
        #region some common methods from base
        
        /// <summary>
        /// create a collection of deleted callemex entities from a id list
        /// </summary>
        /// <param name="ids">Ids</param>
        /// <returns>entities</returns>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> results = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                results.Add(CreateEntityAsDeleted(id));
            }
            return results;
        }
        
        /// <summary>
        /// create an entity as deleted
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>The new entity</returns>
        internal static ActiveDeviation CreateEntityAsDeleted(int id)
        {
            ActiveDeviation entity = new ActiveDeviation {Id=id};
            entity.MarkAsDeleted();
            return entity;
        }
        
        /// <summary>
        /// get entity set name
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "ActiveDeviationSet";
            }
        }
        
        /// <summary>
        /// Get all the associated navigation entities
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                if (ObjectExtensions.IsNotNull(this.Borehole))
                {
                    entities.Add(this.Borehole);
                }
                if (ObjectExtensions.IsNotNull(this.DeviationSurvey))
                {
                    entities.Add(this.DeviationSurvey);
                }
                return entities;
            }
        }
        
        /// <summary>
        /// This api is used in the overriden MarkSelfAndAllChildInvalid method in CallemexEntity.cs. 
        /// This api is not intented to be used anywhere else.
        /// </summary>
        /// <param name="patentEntity">The parent entity</param>
        /// <param name="errorHandler">Pass in the error handling method in CallemexEntity.cs. We want to mark all the children as invalid in exisiting entity graph.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid==true)
            {  
                string errorReason = string.Format(
                CultureInfo.CurrentCulture, 
                Resources.InvalidParent, 
                patentEntity.GetType().Name, 
                this.GetType().Name);
                errorHandler(this, new ConstraintException(errorReason));
            }
        }
        
        /// <summary>
        /// instruct all navigation properties to clear themselves
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            this.Borehole = null;
            this.DeviationSurvey = null;
        }
        
        private void FixupBorehole(Borehole previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.ActiveDeviations.Remove(this);
            }
            if (this.Borehole != null)
            {
                this.Borehole.ActiveDeviations.Add(this);
                this.BoreholeId = this.Borehole.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole")
                            && (ReferenceEquals(this.ChangeTracker.OriginalValues["Borehole"], this.Borehole)))
                {
                    this.ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if ((this.Borehole != null)
                            && (this.Borehole.ChangeTracker.ChangeTrackingEnabled == false))
                {
                    this.Borehole.StartTracking();
                }
            }
        }
        
        private void FixupDeviationSurvey(DeviationSurvey previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.ActiveDeviations.Remove(this);
            }
            if (this.DeviationSurvey != null)
            {
                this.DeviationSurvey.ActiveDeviations.Add(this);
                this.DeviationSurveyId = this.DeviationSurvey.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("DeviationSurvey")
                            && (ReferenceEquals(this.ChangeTracker.OriginalValues["DeviationSurvey"], this.DeviationSurvey)))
                {
                    this.ChangeTracker.OriginalValues.Remove("DeviationSurvey");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("DeviationSurvey", previousValue);
                }
                if ((this.DeviationSurvey != null)
                            && (this.DeviationSurvey.ChangeTracker.ChangeTrackingEnabled == false))
                {
                    this.DeviationSurvey.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Determines whether the natural key properties are Modified
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        /// <summary>
        /// Determines whether the current natural/composite keys are valid for this entity.
        /// </summary>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!this.ValidateNaturalKey("ActiveDeviation" + "." + PropertyName.BoreholeId, this.BoreholeId))
            {
                return false;
            }
            return true;
        }
        
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { "BoreholeId", true },
        };
        
        /// <summary>
        /// Determines if the property is part of the natural key and required.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>True if it is natural key and required.</returns>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
        /// <summary>
        /// Clear the user entered compositeKey string cache and regenerate using fresh, current values of the natural/composite key properties. This might be required to account for cases whereby an end user has entered new values in the natural key and is trying to determine concurrency against the DB.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            StringBuilder keyString = new StringBuilder();
            string delimiter = "";
            
            keyString.Append(delimiter);
            if (ObjectExtensions.IsNotNull(this.BoreholeId))
            {
                keyString.Append(this.BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";
            return keyString.ToString();
        }
        
        /// <summary>
        /// Gets the natural key composite keys property names
        /// </summary>
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { "BoreholeId" });
            }
        }
        
        /// <summary>
        /// Sets the id and updates its association references
        /// </summary>
        /// <param name="id">The value of the id. </param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
        /// <summary>
        /// Gets the TableName used in oracle query
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ActiveDeviation";
            }	
        }
        
        /// <summary>
        /// Gets the TableName used in oracle query
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_ACTIVEDEVIATION";
            }
        }
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
             {"DeviationSurveyId", "DeviationSurvey2ID"},
             {"BoreholeId", "BoreholeID"},
             {"Id", "ID"},
             {"CreateById", "CreateByID"},
             {"CreateDate", "CreateDate"},
             {"LastModifyById", "LastModifyByID"},
             {"LastModifyDate", "LastModifyDate"},
        };
        
        /// <summary>
        /// Mapping between the class properties names and the database attribute names to be used in the Oracle queries
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        
        /// <summary>
        /// Creates a data reader for adding the entity in bulk. A list of database ready values has to be added. The order has to be same as EntityQueryTableName's value
        /// </summary>
        /// <param name="entities">Entities to prepare the data reader for.</param>
        /// <returns>Returns the dataReader.</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as ActiveDeviation).ToList().AsDataReader();
        }
        
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                this.ChangeTracker.OriginalValues.Remove("Borehole");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("DeviationSurvey"))
            {
                this.ChangeTracker.OriginalValues.Remove("DeviationSurvey");
            }
        }
        
        /// <summary>
        /// Updates the entity object that exists in the DB with the new values from DB. Particularly useful for Bulk Loads, as they do not persist changes so StorageModel context conceptual layers need to be refreshed with the new values from the DB.
        /// </summary>
        /// <param name="entities">List of entities in memory</param>
        /// <param name="pocoContext">context</param>
        /// <param name="currentAuthorId">currentAuthorId</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            
            List<int> entityIds = entities.Select(e => e.Id).ToList();
            
            IQueryable<GARRALIN.Kingdom.POCO.ActiveDeviation> inMemory = pocoContext.ActiveDeviationSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            Dictionary<int, GARRALIN.Kingdom.POCO.ActiveDeviation> existingObjectsInStorageModel = inMemory.ToDictionary(e => e.Id);
            List<int> validPrimaryKeys = inMemory.Select(e => e.Id).ToList();
            
            foreach (ActiveDeviation entity in entities)
            {
                if (IdDoesNotExistsInDatabase(validPrimaryKeys, entity))
                {
                    continue;
                }
                GARRALIN.Kingdom.POCO.ActiveDeviation newValues = existingObjectsInStorageModel[entity.Id];
                // Always stopTracking change
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(newValues);
                
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                // Always restartTracking
                entity.StartTracking();
            }
        }
        
        /// <summary>
        /// Validate entity
        /// </summary>
        internal void ValidateEntity()
        {
        }
        #endregion
        
        #region Interface implementation
        
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
        
        #region IEquatable Implementation
        
        /// <summary>
        /// Natural Key Properties
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            
            public const string BoreholeId = "BoreholeId";
            
            public const string DeviationSurveyId = "DeviationSurveyId";
            
            public const string CreateById = "CreateById";
            
            public const string CreateDate = "CreateDate";
            
            public const string LastModifyById = "LastModifyById";
            
            public const string LastModifyDate = "LastModifyDate";
            
            /// <summary>
            /// NaturalKeyPropertyNames, including foreign key property name
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { "BoreholeId"});
        }
        #endregion
    }
}
#pragma warning restore 1591
