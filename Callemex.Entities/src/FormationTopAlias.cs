namespace Callemex.Entities
{
	using System;
	using Callemex.Data.Objects;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ComponentModel.DataAnnotations;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Text;
	using System.Linq.Expressions;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq.Expressions;
    using Callemex;
	using System.Data;

    #region Entity

    [KnownType(typeof(FormationTopName))]
	[DataContract(IsReference = true)]
    [TableGuid("{70A00087-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	[ObjectGuid("{70A00087-1D5F-11D1-8BD2-006008A4FABF}")]
    public class FormationTopAlias : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
	{
 
		internal GARRALIN.Kingdom.POCO.FormationTopAlias PocoInstance;

		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
		{
			{"AliasOrder", true }, {"CurrentAuthorId", true }, {"CurrentAuthorFormationTopNameId", true }
		};

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
		{
			{ "AliasedAuthorFormationTopNameId", "AliasedAuthoredNameID"}, 
			{ "CurrentAuthorFormationTopNameId", "AuthoredNameID"}, 
			{ "AliasedAuthorId", "Reserve1"}, 
			{ "CurrentAuthorId", "OwningAuthorID"}, 
			{ "AliasOrder", "AliasOrder"}, 
			{ "Id", "ID"}, 
			{ "CreateById", "CreateByID"}, 
			{ "CreateDate", "CreateDate"}, 
			{ "LastModifyById", "LastModifyByID"}, 
			{ "LastModifyDate", "LastModifyDate"}
		};

		public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new Callemex.SelectedKingdomQueryable<FormationTopAlias, GARRALIN.Kingdom.POCO.FormationTopAlias, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<FormationTopAlias>, originalExpression as Expression<Func<FormationTopAlias, TResult>>, currentAuthorId);
		}
 
		public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<FormationTopAlias, TEntity>> originalExpression = null;
			return new Callemex.SelectedKingdomQueryable<FormationTopAlias, GARRALIN.Kingdom.POCO.FormationTopAlias, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<FormationTopAlias>, originalExpression, currentAuthorId);
		}
 
   		/// <summary>
        /// Initialize a new FormationTopAlias object.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FormationTopAlias();
            base.BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.None);
        }

        /// <summary>
        /// Initialize a new FormationTopAlias object.
        /// </summary>
		public FormationTopAlias()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initialize a FormationTopAlias object by PocoEntity.
        /// </summary>
        /// <param name="poco">The POCO instance.</param>
        internal FormationTopAlias(GARRALIN.Kingdom.POCO.FormationTopAlias poco)
        {
            PocoInstance = poco;
            base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initialize a new FormationTopAlias object.
        /// </summary>
        /// <param name="option">The CURD option for entity object.</param>
        public FormationTopAlias(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Local reference to the POCO instance inside of this entity.
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        		#region Properties

 

		public static class PropertyName
		{
			public const string Id = "Id"; 
			public const string AliasOrder = "AliasOrder";
			public const string CurrentAuthorId = "CurrentAuthorId";
			public const string AliasedAuthorId = "AliasedAuthorId";
			public const string CurrentAuthorFormationTopNameId = "CurrentAuthorFormationTopNameId";
			public const string AliasedAuthorFormationTopNameId = "AliasedAuthorFormationTopNameId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";


			public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { 
                AliasOrder,	CurrentAuthorId,	CurrentAuthorFormationTopNameId }
			);
		}

		[DataMember()]
		public Nullable<int> AliasOrder
		{
			get
			{
				return GetPropertyValue("AliasOrder", PocoInstance.AliasOrder);
			}
			set
			{
				_dbCompositeKeysString = null;
				ValidateIntNonReferenceIdProperty("AliasOrder", this.AliasOrder, value, PocoInstance.AliasOrder, SetPocoAliasOrder, (newValue) => { }, () => { });
			}
		}

		private void SetPocoAliasOrder(Nullable<int> newValue)
		{
			PocoInstance.AliasOrder = newValue;
		}

		[DataMember()]
		public Nullable<int> CurrentAuthorId
		{
			get
			{
				return GetNullableIdValue("CurrentAuthorId", PocoInstance.CurrentAuthorId);
			}
			set
			{
				_dbCompositeKeysString = null;
				ValidateIntNonReferenceIdProperty("CurrentAuthorId", this.CurrentAuthorId, value, PocoInstance.CurrentAuthorId, SetPocoCurrentAuthorId, (newValue) => { }, () => { });
			}
		}

		private void SetPocoCurrentAuthorId(Nullable<int> newValue)
		{
			PocoInstance.CurrentAuthorId = newValue;
		}

		[DataMember()]
		public Nullable<int> AliasedAuthorId
		{
			get
			{
				return GetNullableIdValue("AliasedAuthorId", PocoInstance.AliasedAuthorId);
			}
			set
			{
				ValidateIntNonReferenceIdProperty("AliasedAuthorId", this.AliasedAuthorId, value, PocoInstance.AliasedAuthorId, SetPocoAliasedAuthorId, (newValue) => { }, () => { });
			}
		}

		private void SetPocoAliasedAuthorId(Nullable<int> newValue)
		{
			PocoInstance.AliasedAuthorId = newValue;
		}

		[DataMember()]
		public int CurrentAuthorFormationTopNameId
		{
			get
			{
				return GetPropertyValue<int>("CurrentAuthorFormationTopNameId", PocoInstance.CurrentAuthorFormationTopNameId);
			}
			set
			{
				_dbCompositeKeysString = null;
 				ValidateIntReferenceIdProperty("CurrentAuthorFormationTopNameId", this.CurrentAuthorFormationTopNameId, value, PocoInstance.CurrentAuthorFormationTopNameId, SetPocoCurrentAuthorFormationTopNameId, (newValue) => { }, () => { }, (newValue)=>{ResetCurrentAuthorFormationTopName(newValue); });
			}
		}

		private void SetPocoCurrentAuthorFormationTopNameId(int newValue)
		{
			PocoInstance.CurrentAuthorFormationTopNameId = newValue;
		}

		private void ResetCurrentAuthorFormationTopName(int newValue)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (CurrentAuthorFormationTopName != null && CurrentAuthorFormationTopName.Id != newValue)
			{
				if (CurrentAuthorFormationTopName.Id > 0 || !newValue.IsNull())
				{
					CurrentAuthorFormationTopName = null;
				}
			}
		}

		[DataMember()]
		public int AliasedAuthorFormationTopNameId
		{
			get
			{
				return GetPropertyValue<int>("AliasedAuthorFormationTopNameId", PocoInstance.AliasedAuthorFormationTopNameId);
			}
			set
			{
 				ValidateIntReferenceIdProperty("AliasedAuthorFormationTopNameId", this.AliasedAuthorFormationTopNameId, value, PocoInstance.AliasedAuthorFormationTopNameId, SetPocoAliasedAuthorFormationTopNameId, (newValue) => { }, () => { }, (newValue)=>{ResetAliasedAuthorFormationTopName(newValue); });
			}
		}

		private void SetPocoAliasedAuthorFormationTopNameId(int newValue)
		{
			PocoInstance.AliasedAuthorFormationTopNameId = newValue;
		}

		private void ResetAliasedAuthorFormationTopName(int newValue)
		{
			if (IsDeserializing)
			{
				return;
			}
			if (AliasedAuthorFormationTopName != null && AliasedAuthorFormationTopName.Id != newValue)
			{
				if (AliasedAuthorFormationTopName.Id > 0 || !newValue.IsNull())
				{
					AliasedAuthorFormationTopName = null;
				}
			}
		}

		[DataMember()]
		public Nullable<int> CreateById
		{
			get
			{
				return GetNullableIdValue("CreateById", PocoInstance.CreateById);
			}
            internal set
			{
				ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
			}
		}

		private void SetPocoCreateById(Nullable<int> newValue)
		{
			PocoInstance.CreateById = newValue;
		}

		[DataMember()]
		public Nullable<System.DateTime> CreateDate
		{
			get
			{
				return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
			}
            internal set
			{
				ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
			}
		}

		private void SetPocoCreateDate(Nullable<System.DateTime> newValue)
		{
			PocoInstance.CreateDate = newValue;
		}

		[DataMember()]
		public Nullable<int> LastModifyById
		{
			get
			{
				return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
			}
            internal set
			{
				ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
			}
		}

		private void SetPocoLastModifyById(Nullable<int> newValue)
		{
			PocoInstance.LastModifyById = newValue;
		}

		[DataMember()]
		public Nullable<System.DateTime> LastModifyDate
		{
			get
			{
				return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
			}
            internal set
			{
				ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
			}
		}

		private void SetPocoLastModifyDate(Nullable<System.DateTime> newValue)
		{
			PocoInstance.LastModifyDate = newValue;
		}
        #endregion
		#region Navigation Properties
		
        [DataMember()]
         public FormationTopName CurrentAuthorFormationTopName {
			get
			{
				if (_currentAuthorFormationTopName == null && PocoInstance.CurrentAuthorFormationTopName != null)
                {
                    _currentAuthorFormationTopName = PocoInstance.CurrentAuthorFormationTopName.GetOrCreateEntity<FormationTopName>();
               	}
				return _currentAuthorFormationTopName;
			}
			set
			{
				if (!ReferenceEquals(CurrentAuthorFormationTopName, value) || value == null)
				{
					var previousValue = _currentAuthorFormationTopName;
					_currentAuthorFormationTopName = value;
					PocoInstance.CurrentAuthorFormationTopName = value == null ? null : value.PocoInstance;
					FixupCurrentAuthorFormationTopName(previousValue);
					OnNavigationPropertyChanged("CurrentAuthorFormationTopName");
				}
			}
		}
        private FormationTopName _currentAuthorFormationTopName;
        
        [DataMember()]
         public FormationTopName AliasedAuthorFormationTopName {
			get
			{
				if (_aliasedAuthorFormationTopName == null && PocoInstance.AliasedAuthorFormationTopName != null)
                {
                    _aliasedAuthorFormationTopName = PocoInstance.AliasedAuthorFormationTopName.GetOrCreateEntity<FormationTopName>();
               	}
				return _aliasedAuthorFormationTopName;
			}
			set
			{
				if (!ReferenceEquals(AliasedAuthorFormationTopName, value) || value == null)
				{
					var previousValue = _aliasedAuthorFormationTopName;
					_aliasedAuthorFormationTopName = value;
					PocoInstance.AliasedAuthorFormationTopName = value == null ? null : value.PocoInstance;
					FixupAliasedAuthorFormationTopName(previousValue);
					OnNavigationPropertyChanged("AliasedAuthorFormationTopName");
				}
			}
		}
        private FormationTopName _aliasedAuthorFormationTopName;
        #endregion

        #region AssociationChangedEventHandlers
        #endregion
               
        #region Association Fixup
        
         private void FixupCurrentAuthorFormationTopName(FormationTopName previousValue)
         {
             if (IsDeserializing)
             {
             	return;
             }
             if (previousValue != null)
             {
              	previousValue.FormationTopAliases.Remove(this);
             }
            
             if (CurrentAuthorFormationTopName != null)
             {
             	CurrentAuthorFormationTopName.FormationTopAliases.Add(this);
				CurrentAuthorFormationTopNameId = CurrentAuthorFormationTopName.Id;
             }
             if (ChangeTracker.ChangeTrackingEnabled)
             {
				if (ChangeTracker.OriginalValues.ContainsKey("CurrentAuthorFormationTopName")
					&& ChangeTracker.OriginalValues["CurrentAuthorFormationTopName"] == CurrentAuthorFormationTopName)
				{
					ChangeTracker.OriginalValues.Remove("CurrentAuthorFormationTopName");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("CurrentAuthorFormationTopName", previousValue);
				}
				if (CurrentAuthorFormationTopName != null && !CurrentAuthorFormationTopName.ChangeTracker.ChangeTrackingEnabled)
				{
					CurrentAuthorFormationTopName.StartTracking();
				}				
             }
        }    
             
         private void FixupAliasedAuthorFormationTopName(FormationTopName previousValue)
         {
             if (IsDeserializing)
             {
             	return;
             }
             if (previousValue != null)
             {
              	previousValue.FormationTopAliasesReverse.Remove(this);
             }
            
             if (AliasedAuthorFormationTopName != null)
             {
             	AliasedAuthorFormationTopName.FormationTopAliasesReverse.Add(this);
				AliasedAuthorFormationTopNameId = AliasedAuthorFormationTopName.Id;
             }
             if (ChangeTracker.ChangeTrackingEnabled)
             {
				if (ChangeTracker.OriginalValues.ContainsKey("AliasedAuthorFormationTopName")
					&& ChangeTracker.OriginalValues["AliasedAuthorFormationTopName"] == AliasedAuthorFormationTopName)
				{
					ChangeTracker.OriginalValues.Remove("AliasedAuthorFormationTopName");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("AliasedAuthorFormationTopName", previousValue);
				}
				if (AliasedAuthorFormationTopName != null && !AliasedAuthorFormationTopName.ChangeTracker.ChangeTrackingEnabled)
				{
					AliasedAuthorFormationTopName.StartTracking();
				}				
             }
        }    
		#endregion

		public override string EntitySetName
		{
			get { return "FormationTopAliasSet"; }
		}

 		/// <summary>
		/// The supported navigation entities.
		/// </summary>
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get 
			{ 
				var list = new List<ICallemexEntity>();
				if (CurrentAuthorFormationTopName.IsNotNull())
				{
					list.Add(CurrentAuthorFormationTopName);
				}
				if (AliasedAuthorFormationTopName.IsNotNull())
				{
					list.Add(AliasedAuthorFormationTopName);
				}
				return list;	
			}
		}		

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{ 
			if (IsEntityValid)
			{
				string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				errorHandler(this, new ConstraintException(errorMessage));
			}
		}

 
        protected override void ClearNavigationProperties()
        {
            this.CurrentAuthorFormationTopName = null;
            this.AliasedAuthorFormationTopName = null;
        }

        internal override bool IsNaturalKeyModified()
        {
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

		internal override bool IsNaturalKeyValid()
		{
			naturalKeyError = "";
			if (!ValidateNaturalKey("FormationTopAlias.CurrentAuthorId", this.CurrentAuthorId))
			{
				return false;
			}
			if (!ValidateNaturalKey("FormationTopAlias.CurrentAuthorFormationTopNameId", this.CurrentAuthorFormationTopNameId))
			{
				return false;
			}
			return true;

		}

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
			string seperator = "";
			sb.Append(seperator);
			if (AliasOrder.IsNotNull())
			{
                sb.Append(AliasOrder.ToString());
            }
         	seperator = ":";
			sb.Append(seperator);
			if (CurrentAuthorId.IsNotNull())
			{
                sb.Append(CurrentAuthorId.ToString());
            }
         	seperator = ":";
			sb.Append(seperator);
			if (CurrentAuthorFormationTopNameId.IsNotNull())
			{
                sb.Append(CurrentAuthorFormationTopNameId.ToString(CultureInfo.InvariantCulture));
            }
         	seperator = ":";
			return sb.ToString();
		}

		internal override ReadOnlyCollection<string> CompositeKeys
		{
			get { return new ReadOnlyCollection<string>(new List<string>(new[] { "AliasOrder","CurrentAuthorId","CurrentAuthorFormationTopNameId"})); }
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);	 
		}

		internal override string EntityQueryTableName { get { return "T_AuthoredNameAlias"; } }

		internal override string EntityQueryOracleTableName { get { return "T_AUTHOREDNAMEALIAS"; } }
		internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return entities.Select(e => e as FormationTopAlias).ToList().AsDataReader();
		}

		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			if (ChangeTracker.OriginalValues.ContainsKey("CurrentAuthorFormationTopName"))
			{
				ChangeTracker.OriginalValues.Remove("CurrentAuthorFormationTopName");
			}
			if (ChangeTracker.OriginalValues.ContainsKey("AliasedAuthorFormationTopName"))
			{
				ChangeTracker.OriginalValues.Remove("AliasedAuthorFormationTopName");
			}
		}

		
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if(entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            List<int> ids = entities.Select(e => e.Id).ToList();
			var query = pocoContext.FormationTopAliasSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoEntitysdictionary = query.ToDictionary(e => e.Id);
		    var idList = query.Select(e => e.Id).ToList();
			foreach (FormationTopAlias entity in entities)
			{
			    if (!this.IdDoesNotExistsInDatabase(idList, entity))
			    {
			        var pocoEntity = pocoEntitysdictionary[entity.Id];
			        entity.StopTracking();
			        entity.BulkActions |= BulkActionFlags.BulkLoad;
			        entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
			        entity.RemoveModifiedNavigationPropertyFromModifiedList();
			        entity.StartTracking();
			    }
			}			
		}
		internal void ValidateEntity()
		{
		}
	    void IEntityWithAuditUserInfo.SetLastModifyById(int id)
	    {
	        LastModifyById = id;
		}
	}

    #endregion
}
