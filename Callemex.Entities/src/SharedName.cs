namespace Callemex.Entities
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text;
    using Callemex;
    using System.Collections.ObjectModel;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using System.Globalization;
    using Callemex.Data.Objects;
    using System.Data.Common;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(Namespace))]
    [DataContract(IsReference=true), TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}"), ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class SharedName : CallemexEntity, IEntityWithAuditUserInfo{
        #region SelectKingdomQueryable
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SharedName, GARRALIN.Kingdom.POCO.SharedName, TResult>(
                            kingdomQueryable as IKingdomQueryable<SharedName>, originalExpression as Expression<Func<SharedName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SharedName, TEntity>> nullExp = null;
            return new SelectedKingdomQueryable<SharedName, GARRALIN.Kingdom.POCO.SharedName, TEntity>(kingdomQueryable as IKingdomQueryable<SharedName>, nullExp, currentAuthorId);
        }
        #endregion
        #region Constructor

        internal GARRALIN.Kingdom.POCO.SharedName PocoInstance;

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SharedName();
			BaseInitialize(PocoInstance);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SharedName()
        {
            InitializeNewEntity();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal SharedName(GARRALIN.Kingdom.POCO.SharedName poco)
        {
            PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Modified, CRUDOption.None);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SharedName(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// FullName - Description(),Compare(),
        /// </summary>
		[DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Name, PocoInstance.Name);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty(PropertyName.Name, Name, value, PocoInstance.Name, true, 255, false,
                    newValue => SetPocoName(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoName(string newValue)
        {
           PocoInstance.Name = newValue;
        }


        /// <summary>
        /// Abbreviation - GetString(),
        /// </summary>
		[DataMember]
        public string Abbreviation
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Abbreviation, PocoInstance.Abbreviation);
            }
            set
            {
                ValidateStringProperty(PropertyName.Abbreviation, Abbreviation, value, PocoInstance.Abbreviation, true, 255, false,
                    newValue => SetPocoAbbreviation(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoAbbreviation(string newValue)
        {
           PocoInstance.Abbreviation = newValue;
        }


        /// <summary>
        /// TypeIdValue - GetValue()
        /// </summary>
		[DataMember]
        public int? TypeIdValue
        {
            get
            {
                return GetPropertyValue<int?>(
					PropertyName.TypeIdValue,
					PocoInstance.TypeIdValue);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.TypeIdValue, TypeIdValue, value, PocoInstance.TypeIdValue,
                    newValue => SetPocoTypeIdValue(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoTypeIdValue(int? newValue)
        {
           PocoInstance.TypeIdValue = newValue;
        }


        /// <summary>
        /// CreatorAuthorId - GetValue()
        /// </summary>
		[DataMember]
        public int? CreatorAuthorId
        {
            get
            {
                return GetNullableIdValue(
					PropertyName.CreatorAuthorId,
					PocoInstance.CreatorAuthorId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreatorAuthorId, CreatorAuthorId, value, PocoInstance.CreatorAuthorId,
                    newValue => SetPocoCreatorAuthorId(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoCreatorAuthorId(int? newValue)
        {
           PocoInstance.CreatorAuthorId = newValue;
        }


        /// <summary>
        /// NamespaceId - TryGetNameSpaceIdFromPredicate(),
        /// </summary>
		[DataMember]
        public int NamespaceId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.NamespaceId, PocoInstance.NamespaceId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.NamespaceId, NamespaceId, value, PocoInstance.NamespaceId,
                    newValue => SetPocoNamespaceId(newValue),
                    newValue => { },
                    onChanged: () => {},
                    resetReference: newValue=> ResetNamespace(newValue)   );
            }
        }

        private void SetPocoNamespaceId(int newValue)
        {
           PocoInstance.NamespaceId = newValue;
        }

        private void ResetNamespace(int newValue)
        {
            if (IsDeserializing) return;
            if (Namespace != null && Namespace.Id != newValue)
            {
                if (Namespace.Id > 0 || !((int)newValue).IsNull())
                    Namespace = null;
            }
        }


        /// <summary>
        /// CreateById - GetValue()
        /// </summary>
		[DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(
					PropertyName.CreateById,
					PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById,
                    newValue => SetPocoCreateById(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
           PocoInstance.CreateById = newValue;
        }


        /// <summary>
        /// CreateDate - GetValue()
        /// </summary>
		[DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(
					PropertyName.CreateDate,
					PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate,
                    newValue => SetPocoCreateDate(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
           PocoInstance.CreateDate = newValue;
        }


        /// <summary>
        /// LastModifyById - GetValue()
        /// </summary>
		[DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(
					PropertyName.LastModifyById,
					PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById,
                    newValue => SetPocoLastModifyById(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
           PocoInstance.LastModifyById = newValue;
        }


        /// <summary>
        /// LastModifyDate - GetValue()
        /// </summary>
		[DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(
					PropertyName.LastModifyDate,
					PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate,
                    newValue => SetPocoLastModifyDate(newValue),
                    newValue => { },
                    onChanged: () => {}   );
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
           PocoInstance.LastModifyDate = newValue;
        }

        #endregion
        #region Association Property
        
        /// <summary>
        /// Parent nav property: Namespace
        /// </summary>
		[DataMember]
        public Namespace Namespace
        {
            get
            {
                if (_namespace == null && PocoInstance.Namespace != null)
                {
                    _namespace = PocoInstance.Namespace.GetOrCreateEntity<Callemex.Entities.Namespace>();
                }
                return _namespace;
            }
            set
            {
                if (this.Namespace != value || value == null)
                {
                    var previousValue = this._namespace;
                    this._namespace = value;
                    PocoInstance.Namespace = value == null ? null : value.PocoInstance;
                    FixupNamespace(previousValue);
                    this.OnNavigationPropertyChanged("Namespace");
                }
             }
        }
        private Namespace _namespace;

        #endregion
        #region Methods

		internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
		{
			if(ids == null)
				return new Collection<CallemexEntity>();

			Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
			foreach(var id in ids)
			{
				entities.Add(CreateEntityAsDeleted(id));
			}

			return entities;
		}

		internal static SharedName CreateEntityAsDeleted(int id)
		{
			SharedName entityAsDeleted = new SharedName {
				Id = id 
			};

			entityAsDeleted.MarkAsDeleted();
			return entityAsDeleted;
		}

        public override string EntitySetName
        {
            get { return "SharedNameSet"; }
        }

        /// <summary>
        /// Get all navigation entities related to current entity
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
          get
          {
            List<ICallemexEntity> entities = new List<ICallemexEntity>();
            if(this.Namespace.IsNotNull())
                entities.Add(this.Namespace);

            
            return entities;
          }
        }

        /// <summary>
        /// GetType().Name, use for get the type's name and reduce the work of string input
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
          if(IsEntityValid)
          {
            string message = String.Format(CultureInfo.CurrentCulture,
                          Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name );
            errorHandler(this, new ConstraintException(message));
          }
          
          
        }

        /// <summary>
        /// This is called by extension of Clone and merge
        /// </summary>
		protected override void ClearNavigationProperties()
        {
            Namespace = null;
		}

        /// <summary>
        /// Fix up navgation property when change 
        /// </summary>
        private void FixupNamespace(Namespace previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.SharedNames.Remove(this);
            }
            if (this.Namespace != null)
            {
                this.Namespace.SharedNames.Add(this);
                NamespaceId = this.Namespace.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Namespace")
                    && (ChangeTracker.OriginalValues["Namespace"]
                        == this.Namespace))
                {
                    ChangeTracker.OriginalValues.Remove("Namespace");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Namespace", previousValue);
                }
                if (this.Namespace != null && !((IObjectWithChangeTracker)this.Namespace).ChangeTracker.ChangeTrackingEnabled)
                {
                    ((IObjectWithChangeTracker)this.Namespace).StartTracking();
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
           return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("SharedName.Name", this.Name)) return false;
   
            if (!ValidateNaturalKey("SharedName.NamespaceId", this.NamespaceId)) return false;
            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {   
            {"Name", true },            
            {"NamespaceId", true },
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
             if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

             return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
  
        internal override string GetCompositekeysString()
        {
          StringBuilder sb = new StringBuilder();
          string keySeparator = "";
          sb.Append(keySeparator);
          if (this.Name.IsNotNull())
            sb.Append(Name.ToString());;
          keySeparator = ":"; 

          sb.Append(keySeparator);
          if (this.NamespaceId.IsNotNull())
            sb.Append(NamespaceId.ToString(CultureInfo.InvariantCulture));;
          keySeparator = ":"; 


          return sb.ToString();
        }

      internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
      {
        get 
        {
          return new ReadOnlyCollection<string>(
          new List<string>
          {   
			  "Name",
			  "NamespaceId",
          });
        }
      }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #endregion
        #region Query Information

        internal override string EntityQueryTableName
        {
            get
            {
               return "T_Name";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
               return "T_NAME";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"NamespaceId", "NameSpaceID" },
            {"Id", "ID" },
            {"Name", "Name" },
            {"Abbreviation", "Abbreviation" },
            {"TypeIdValue", "TypeID" },
            {"CreatorAuthorId", "CreatorAuthorID" },
            {"CreateById", "CreateByID" },
            {"CreateDate", "CreateDate" },
            {"LastModifyById", "LastModifyByID" },
            {"LastModifyDate", "LastModifyDate" },
        };
        #endregion
        #region BulkLoad

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as SharedName).ToList().AsDataReader();
        }
        #endregion

        #region Interface Implementation

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Namespace"))
            {
                ChangeTracker.OriginalValues.Remove("Namespace");
            }
        }

        #endregion
        #region BulkMerge

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || !entities.Any() || pocoContext == null) return;

            var ids = entities.Select(e => e.Id).ToList();

            var pocoInstances = pocoContext.SharedNameSet.AsNoTracking().WhereIn(e => e.Id, ids);

            var pocoItemDirectory = pocoInstances.ToDictionary(e => e.Id);

            var existingDBIds = pocoInstances.Select(e => e.Id).ToList();
            foreach (SharedName entity in entities)
            {
                if (IdDoesNotExistsInDatabase(existingDBIds, entity) == false)
                {
                    var pocoItem = pocoItemDirectory[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad; 
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoItem);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
        #endregion

        internal void ValidateEntity()
        {
            
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        /// <summary>
        /// This PropertyName class is used to help Linq and EntitySql building expression text
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";        
            public const string Name = "Name";        
            public const string Abbreviation = "Abbreviation";        
            public const string TypeIdValue = "TypeIdValue";        
            public const string CreatorAuthorId = "CreatorAuthorId";        
            public const string NamespaceId = "NamespaceId";        
            public const string CreateById = "CreateById";        
            public const string CreateDate = "CreateDate";        
            public const string LastModifyById = "LastModifyById";        
            public const string LastModifyDate = "LastModifyDate";    
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(){
				"Name","NamespaceId", 
				});
        }
    }
}
