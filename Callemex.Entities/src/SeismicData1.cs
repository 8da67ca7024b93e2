namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContractAttribute(IsReference = true)]
    [KnownType(typeof(SeismicData2))]
    [KnownType(typeof(SeismicData3))]
    [KnownType(typeof(SeismicData4))]
    [KnownType(typeof(Survey))]
    [TableGuid("{70A00052-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00052-1D5F-11D1-8BD2-006008A4FABF}")]
    public class SeismicData1 : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Instance
        internal GARRALIN.Kingdom.POCO.SeismicData1 PocoInstance;
        #endregion
        #region Factory Method

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData1, GARRALIN.Kingdom.POCO.SeismicData1, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData1>, originalExpression as Expression<Func<SeismicData1, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SeismicData1, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<SeismicData1, GARRALIN.Kingdom.POCO.SeismicData1, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData1>, originalExpression, currentAuthorId);
        }

        #endregion
        #region Constructors
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData1();
            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public SeismicData1()
        {
            this.InitializeNewEntity();
        }

        internal SeismicData1(GARRALIN.Kingdom.POCO.SeismicData1 poco)
        {
            PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public SeismicData1(CRUDOption option)
        {
            this.InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion
        #region CallemexPoco delegate for each property
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion
        #region Primitive Properties
    
    	/// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DisplayName("Seismic data type")]
            [DataMemberAttribute()]
            internal int VolumeTypeInt
            {
                get
                {
                 
                     return GetPropertyValue("VolumeTypeInt", PocoInstance.VolumeTypeInt);
                }
        		set
                {
                  	ValidateIntNonReferenceIdProperty("VolumeTypeInt", VolumeTypeInt, value, PocoInstance.VolumeTypeInt, (newValue) => SetPocoVolumeTypeInt(newValue), (newValue) => {}, () => {});
                }
            }
            
            private void SetPocoVolumeTypeInt(int newValue)
            {
            	PocoInstance.VolumeTypeInt = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DisplayName("Seismic data file location")]
            [DataMemberAttribute()]
            public string PathLocator
            {
                get
                {
                	_dbCompositeKeysString = null;
                    return GetPropertyValue("PathLocator", PocoInstance.PathLocator);
                }
                set
                {
                  	ValidateStringProperty("PathLocator", PathLocator, value, PocoInstance.PathLocator, true, 255, isSharedOrAuthoredName:  false, 
                			newValue => SetPocoPathLocator(newValue), 
                			newValue => { }, 
                			() => { });
                }
            }
            
            private void SetPocoPathLocator(string newValue)
            {
            	PocoInstance.PathLocator = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DataMemberAttribute()]
            public string SeismicPathLocator
            {
                get
                {
                 
                     return GetPropertyValue("SeismicPathLocator", PocoInstance.SeismicPathLocator);
                }
        		set
                {
                  	ValidateStringProperty("SeismicPathLocator", SeismicPathLocator, value, PocoInstance.SeismicPathLocator, true, 255, isSharedOrAuthoredName:  false, 
                			newValue => SetPocoSeismicPathLocator(newValue), 
                			newValue => { }, 
                			() => { });
                }
            }
            
            private void SetPocoSeismicPathLocator(string newValue)
            {
            	PocoInstance.SeismicPathLocator = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DisplayName("Survey Id")]
            [DataMemberAttribute()]
            public int SurveyId
            {
                get
                {
                 
                     return GetPropertyValue("SurveyId", PocoInstance.SurveyId);
                }
        		set
                {
                  	ValidateIntReferenceIdProperty("SurveyId", SurveyId, value, PocoInstance.SurveyId, (newValue) => SetPocoSurveyId(newValue), (newValue) => {}, () => {}, newValue => ResetSurvey(newValue));
                }
            }
            
            private void SetPocoSurveyId(int newValue)
            {
            	PocoInstance.SurveyId = newValue;
            }

            private void ResetSurvey(int newValue)
            {
                if (IsDeserializing)
                {
                    return;
                }

                if (Survey != null && Survey.Id != newValue)
                {
                    if (Survey.Id > 0 || !newValue.IsNull())
                    {
                        Survey = null;
                    }
                }
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DataMemberAttribute()]
            public int? CreateById
            {
                get
                {
                 
                     return GetNullableIdValue("CreateById", PocoInstance.CreateById);
                }
        		internal set
                {
                  	ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, (newValue) => SetPocoCreateById(newValue), (newValue) => {}, () => {});
                }
            }
            
            private void SetPocoCreateById(int? newValue)
            {
            	PocoInstance.CreateById = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DataMemberAttribute()]
            public DateTime? CreateDate
            {
                get
                {
                 
                     return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
                }
        		internal set
                {
                  	ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, (newValue) => SetPocoCreateDate(newValue), (newValue) => {}, () => {});
                }
            }
            
            private void SetPocoCreateDate(DateTime? newValue)
            {
            	PocoInstance.CreateDate = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DataMemberAttribute()]
            public int? LastModifyById
            {
                get
                {
                 
                     return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
                }
        		internal set
                {
                  	ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, (newValue) => SetPocoLastModifyById(newValue), (newValue) => {}, () => {});
                }
            }
            
            private void SetPocoLastModifyById(int? newValue)
            {
            	PocoInstance.LastModifyById = newValue;
            }
        
        /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [DataMemberAttribute()]
            public DateTime? LastModifyDate
            {
                get
                {
                 
                     return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
                }
        		internal set
                {
                  	ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, (newValue) => SetPocoLastModifyDate(newValue), (newValue) => {}, () => {});
                }
            }
            
            private void SetPocoLastModifyDate(DateTime? newValue)
            {
            	PocoInstance.LastModifyDate = newValue;
            }
        #endregion
        #region Navigation Properties
    
        [DataMemberAttribute()]
        internal TrackableCollection<SeismicData2> SeismicData2
        {
            get
            {
                if (_seismicData2 == null)
                {
                    _seismicData2 = new TrackableCollection<SeismicData2>();
					foreach(var e in PocoInstance.SeismicData2)
					{
					    this.SeismicData2.Add(e.GetOrCreateEntity<SeismicData2>());
					}
                    _seismicData2.CollectionChanged += FixupSeismicData2;
                }
                return _seismicData2;
            }
        }
        private TrackableCollection<SeismicData2> _seismicData2;

        [DataMemberAttribute()]
        internal TrackableCollection<SeismicData3> SeismicData3
        {
            get
            {
                if (_seismicData3 == null)
                {
                    _seismicData3 = new TrackableCollection<SeismicData3>();
					foreach(var e in PocoInstance.SeismicData3)
					{
					    this.SeismicData3.Add(e.GetOrCreateEntity<SeismicData3>());
					}
                    _seismicData3.CollectionChanged += FixupSeismicData3;
                }
                return _seismicData3;
            }
        }
        private TrackableCollection<SeismicData3> _seismicData3;

        [DataMemberAttribute()]
        internal TrackableCollection<SeismicData4> SeismicData4
        {
            get
            {
                if (_seismicData4 == null)
                {
                    _seismicData4 = new TrackableCollection<SeismicData4>();
					foreach(var e in PocoInstance.SeismicData4)
					{
					    this.SeismicData4.Add(e.GetOrCreateEntity<SeismicData4>());
					}
                    _seismicData4.CollectionChanged += FixupSeismicData4;
                }
                return _seismicData4;
            }
        }
        private TrackableCollection<SeismicData4> _seismicData4;

        [DataMemberAttribute()]
        internal Survey Survey
        {
            get
            {
                if (_survey == null && PocoInstance.Survey != null)
                {
             	    _survey = PocoInstance.Survey.GetOrCreateEntity<Survey>();
                }
                return _survey;
            }
            set
            {
                if (!ReferenceEquals(Survey, value) || value == null)
                {
                    var previousValue = _survey;
                    _survey = value;
                    PocoInstance.Survey = value == null ? null : value.PocoInstance;
                    FixupSurvey(previousValue);
                    OnNavigationPropertyChanged("Survey");
                }
            }
        }
        private Survey _survey;
        #endregion

        #region Factory Method

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            var entities = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

        internal static SeismicData1 CreateEntityAsDeleted(int id)
        {
            var entity = new SeismicData1 { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion

        #region TopComponent... info
        public override string EntitySetName { get { return "SeismicData1Set"; } }
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
		get {
		var list = new List<ICallemexEntity>(); 
 			 if (!SeismicData2.IsNullOrEmpty()) { list.AddRange(SeismicData2); } 
 			 if (!SeismicData3.IsNullOrEmpty()) { list.AddRange(SeismicData3); } 
 			 if (!SeismicData4.IsNullOrEmpty()) { list.AddRange(SeismicData4); } 
 
				if (Survey.IsNotNull()) { list.Add(Survey); } 
				return list;
		}}
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            
			foreach (var tmpChild in this.SeismicData2)
			{
				tmpChild.MarkSelfAndAllChildInvalid(this, errorHandler);
			}
	
			foreach (var tmpChild in this.SeismicData3)
			{
				tmpChild.MarkSelfAndAllChildInvalid(this, errorHandler);
			}
	
			foreach (var tmpChild in this.SeismicData4)
			{
				tmpChild.MarkSelfAndAllChildInvalid(this, errorHandler);
			}
	

			if (IsEntityValid)
			{
			var errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent,
								patentEntity.GetType().Name, this.GetType().Name);
			errorHandler(this, new ConstraintException(errorMessage));
			}
			
        }
        protected override void ClearNavigationProperties()
        {
            Survey = null;
        }
        #endregion
    	#region change tracking
		private void FixupSurvey(Survey previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }

   			if (previousValue != null)
			{
			 	previousValue.SeismicData1s.Remove(this);
			}

         	if (Survey != null)
       		{
				Survey.SeismicData1s.Add(this);
                SurveyId = Survey.Id;
         	}
			if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Survey")
                    && (ChangeTracker.OriginalValues["Survey"] == Survey))
                {
                    ChangeTracker.OriginalValues.Remove("Survey");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Survey", previousValue);
                }
				if (Survey != null && !Survey.ChangeTracker.ChangeTrackingEnabled)
				{
					Survey.StartTracking();
				}
            }
		}

		private void FixupSeismicData2(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SeismicData2 item in e.NewItems)
                {
                	PocoInstance.SeismicData2.Add(item.PocoInstance);
                    item.SeismicData1 = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "SeismicData2");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SeismicData2 item in e.OldItems)
                {	
                    PocoInstance.SeismicData2.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.SeismicData1, this))
                    {
                        item.SeismicData1 = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "SeismicData2");
                }
            }
		}
		
		private void FixupSeismicData3(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SeismicData3 item in e.NewItems)
                {
                	PocoInstance.SeismicData3.Add(item.PocoInstance);
                    item.SeismicData1 = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "SeismicData3");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SeismicData3 item in e.OldItems)
                {	
                    PocoInstance.SeismicData3.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.SeismicData1, this))
                    {
                        item.SeismicData1 = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "SeismicData3");
                }
            }
		}
		
		private void FixupSeismicData4(object sender, NotifyCollectionChangedEventArgs e)
		{
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SeismicData4 item in e.NewItems)
                {
                	PocoInstance.SeismicData4.Add(item.PocoInstance);
                    item.SeismicData1 = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "SeismicData4");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SeismicData4 item in e.OldItems)
                {	
                    PocoInstance.SeismicData4.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.SeismicData1, this))
                    {
                        item.SeismicData1 = null;
                    }
					FixupChangeTrackerForRemovedItemOneToMany(item, "SeismicData4");
                }
            }
		}
		
        #endregion
        #region Natural Key
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        internal override bool IsNaturalKeyModified()
        {
            return (ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key)));
        }

        internal override bool IsNaturalKeyValid()
        {
        	naturalKeyError = "";
            bool validNaturalKey = true;
 
		   validNaturalKey = ValidateNaturalKey("SeismicData1.PathLocator", PathLocator);
        
            return validNaturalKey;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            { "PathLocator", true },
        };
        
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            else
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        internal override string GetCompositekeysString()
        {
            StringBuilder sb = new StringBuilder();
            string seperator = "";
            sb.Append(seperator);
            
            
            if(PathLocator.IsNotNull())
            {
                sb.Append(PathLocator.ToString());
            }
            
            return sb.ToString();
        }
        internal override ReadOnlyCollection<string> CompositeKeys { get { return new ReadOnlyCollection<string>(new List<string>(new string[] { PropertyName.PathLocator, })); } }

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
        	base.SetIdAndUpdateItsAssociationReferenceId(id);
			foreach (var tmp in this.SeismicData2)
			{
				tmp.SeismicData1Id = id;
			}		
			foreach (var tmp in this.SeismicData3)
			{
				tmp.SeismicData1Id = id;
			}		
			foreach (var tmp in this.SeismicData4)
			{
				tmp.SeismicData1Id = id;
			}		
        }
        #endregion
        #region update from db in batch. For bulk actions only.
        internal override string EntityQueryTableName { get { return "T_SeismicData"; } }
        internal override string EntityQueryOracleTableName { get { return "T_SEISMICDATA"; } }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { "SurveyId", "SurveyID" },
            { "Id", "ID" },
            { "SeismicPathLocator", "SeismicPathLocator" },
            { "PathLocator", "PathLocator" },
            { "VolumeTypeInt", "VolumeType" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }
        
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as SeismicData1).ToList().AsDataReader();
        }
        
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Survey")) { ChangeTracker.OriginalValues.Remove("Survey"); }
            
        }
        
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
		    if (entities == null || entities.Count() == 0 || pocoContext == null)
		    {
		        return;
		    }
		    var ids = entities.Select(e => e.Id).ToList();
			
			var entitiesInDB = pocoContext.SeismicData1Set.AsNoTracking().WhereIn(e => e.Id, ids);
			var dicIdWithEntitiesInDB = entitiesInDB.ToDictionary(e => e.Id);
			var allIdsInDB = entitiesInDB.Select(e => e.Id).ToList();
			
            foreach (SeismicData1 entity in entities)
			{
		        if (IdDoesNotExistsInDatabase(allIdsInDB, entity))
		        {
		            continue;
		        }
        	    var pocoInDb = dicIdWithEntitiesInDB[entity.Id];
				entity.StopTracking();
				entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoInDb);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
				entity.StartTracking();
			}
		}
		#endregion

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		internal void ValidateEntity()
		{
		}

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string VolumeTypeInt = "VolumeTypeInt";
            public const string PathLocator = "PathLocator";
            public const string SeismicPathLocator = "SeismicPathLocator";
            public const string SurveyId = "SurveyId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new string[] { "PathLocator" }));
        }
	}
}
