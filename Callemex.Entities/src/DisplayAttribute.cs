using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;

using System.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

using System.Reflection.Emit;
using System.Collections;
using System.Data.SqlClient;

using System.Globalization;

using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [DataContract(IsReference = true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(IntervalRuleGroup))]
    [KnownType(typeof(IntervalAttribute))]
    [TableGuid("{79A190A6-C353-4281-855B-F71BC2CE7FEE}")]
    [ObjectGuid("{79A190A6-C353-4281-855B-F71BC2CE7FEE}")]
    public class DisplayAttribute : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo, INotifyPropertyChanging
    {
        #region field declaration
        internal GARRALIN.Kingdom.POCO.DisplayAttribute PocoInstance;      
		#endregion

        #region GetInstance

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<DisplayAttribute, GARRALIN.Kingdom.POCO.DisplayAttribute, TResult>(kingdomQueryable as IKingdomQueryable<DisplayAttribute>, originalExpression as Expression<Func<DisplayAttribute, TResult>>, currentAuthorId);
		}

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<DisplayAttribute, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<DisplayAttribute, GARRALIN.Kingdom.POCO.DisplayAttribute, TEntity>(kingdomQueryable as IKingdomQueryable<DisplayAttribute>, originalExpression, currentAuthorId);
		}      
        #endregion

		#region constructor
		
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DisplayAttribute();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
            
        }
        
        public DisplayAttribute()
            : base()
        {
			InitializeNewEntity();
        }
        
        internal DisplayAttribute(GARRALIN.Kingdom.POCO.DisplayAttribute poco)
            : base()
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public DisplayAttribute(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region ICallemexPocoEntity

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get 
            {
                return PocoInstance;
            }
        }

        #endregion
        
        #region scalar properties
		
        [DisplayName("Interval Rule Group ID")]
        [System.Runtime.Serialization.DataMember()]
        public int IntervalRuleGroupId
        {
            get
    		{
    			return GetPropertyValue<int>("IntervalRuleGroupId", PocoInstance.IntervalRuleGroupId);
    		}
    		set
    		{              
    			_dbCompositeKeysString = null;
    			ValidateIntReferenceIdProperty("IntervalRuleGroupId", IntervalRuleGroupId, value, PocoInstance.IntervalRuleGroupId, 
    					i => SetPocoIntervalRuleGroupId(i),
                        i => OnPropertyChanging("IntervalRuleGroupId", "DisplayAttributes", "InvalidateReason"),
                        () => OnPropertyChanged("IntervalRuleGroupId"),
    					i => ResetIntervalRuleGroup(i));

    		}
        }

		private void SetPocoIntervalRuleGroupId(int newValue)		
		{
			PocoInstance.IntervalRuleGroupId = newValue;
			
		}
        
        private void ResetIntervalRuleGroup(int newValue)        
        {
            if (IsDeserializing)
            {
                // do nothing during deserializing
                return;
            }

            if (IntervalRuleGroup != null && IntervalRuleGroup.Id != newValue)
            {
                if (IntervalRuleGroup.Id > 0 || !ObjectExtensions.IsNull(newValue)) 
                {
                    IntervalRuleGroup = null;
                }
            }
        }
        
        [DisplayName("Interval Attribute ID")]
        [System.Runtime.Serialization.DataMember()]
        public int IntervalAttributeId
        {
            get
    		{
    			return GetPropertyValue<int>("IntervalAttributeId", PocoInstance.IntervalAttributeId);
    		}
    		set
    		{              
    			_dbCompositeKeysString = null;
    			ValidateIntReferenceIdProperty("IntervalAttributeId", IntervalAttributeId, value, PocoInstance.IntervalAttributeId, 
    					i => SetPocoIntervalAttributeId(i),
                        i => OnPropertyChanging("IntervalAttributeId", "DisplayAttributes", "InvalidateReason"),
                        () => OnPropertyChanged("IntervalAttributeId"),
    					i => ResetIntervalAttribute(i));

    		}
        }

		private void SetPocoIntervalAttributeId(int newValue)		
		{
			PocoInstance.IntervalAttributeId = newValue;
			
		}
        
        private void ResetIntervalAttribute(int newValue)        
        {
            if (IsDeserializing)
            {
                // do nothing during deserializing
                return;
            }

            if (IntervalAttribute != null && IntervalAttribute.Id != newValue)
            {
                if (IntervalAttribute.Id > 0 || !ObjectExtensions.IsNull(newValue)) 
                {
                    IntervalAttribute = null;
                }
            }
        }

		[DisplayName("Prefix")]
        [System.Runtime.Serialization.DataMember()]
        public string Prefix
        {
            get
    		{
    			return GetPropertyValue<string>("Prefix", PocoInstance.Prefix);
    		}
    		set
    		{              
    			ValidateStringProperty("Prefix", Prefix, value, PocoInstance.Prefix, 
    					true, 
    					255, 
    					false,
    					s => SetPocoPrefix(s),
                        s => OnPropertyChanging("Prefix"),
                        () => OnPropertyChanged("Prefix"));
 			  		
    		}
        }

		private void SetPocoPrefix(string newValue)		
		{
			PocoInstance.Prefix = newValue;
			
		}

		[DisplayName("Prefix")]
        [System.Runtime.Serialization.DataMember()]
        public string Suffix
        {
            get
    		{
    			return GetPropertyValue<string>("Suffix", PocoInstance.Suffix);
    		}
    		set
    		{              
    			ValidateStringProperty("Suffix", Suffix, value, PocoInstance.Suffix, 
    					true, 
    					255, 
    					false,
    					s => SetPocoSuffix(s),
                        s => OnPropertyChanging("Suffix"),
                        () => OnPropertyChanged("Suffix"));
 			  		
    		}
        }

		private void SetPocoSuffix(string newValue)		
		{
			PocoInstance.Suffix = newValue;
			
		}

		[DisplayName("Create Date")]
        [System.Runtime.Serialization.DataMember()]
        public DateTime? CreateDate
        {
            get
    		{
    			return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate);
    		}
    		internal set
    		{              
    			ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, 
    					t => SetPocoCreateDate(t),
                        t => OnPropertyChanging("CreateDate"),
                        () => OnPropertyChanged("CreateDate"));
 			  		
    		}
        }

		private void SetPocoCreateDate(DateTime? newValue)		
		{
			PocoInstance.CreateDate = newValue;
			
		}

		[DisplayName("Create By")]
        [System.Runtime.Serialization.DataMember()]
        public string CreateBy
        {
            get
    		{
    			return GetPropertyValue<string>("CreateBy", PocoInstance.CreateBy);
    		}
    		internal set
    		{              
    			ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, 
    					true, 
    					255, 
    					false,
    					s => SetPocoCreateBy(s),
                        s => OnPropertyChanging("CreateBy"),
                        () => OnPropertyChanged("CreateBy"));
 			  		
    		}
        }

		private void SetPocoCreateBy(string newValue)		
		{
			PocoInstance.CreateBy = newValue;
			
		}

		[DisplayName("Last Modify Date")]
        [System.Runtime.Serialization.DataMember()]
        public DateTime? LastModifyDate
        {
            get
    		{
    			return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate);
    		}
    		internal set
    		{              
    			ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, 
    					t => SetPocoLastModifyDate(t),
                        t => OnPropertyChanging("LastModifyDate"),
                        () => OnPropertyChanged("LastModifyDate"));
 			  		
    		}
        }

		private void SetPocoLastModifyDate(DateTime? newValue)		
		{
			PocoInstance.LastModifyDate = newValue;
			
		}

		[DisplayName("Last Modify By")]
        [System.Runtime.Serialization.DataMember()]
        public string LastModifyBy
        {
            get
    		{
    			return GetPropertyValue<string>("LastModifyBy", PocoInstance.LastModifyBy);
    		}
    		internal set
    		{              
    			ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, 
    					true, 
    					255, 
    					false,
    					s => SetPocoLastModifyBy(s),
                        s => OnPropertyChanging("LastModifyBy"),
                        () => OnPropertyChanged("LastModifyBy"));
 			  		
    		}
        }

		private void SetPocoLastModifyBy(string newValue)		
		{
			PocoInstance.LastModifyBy = newValue;
			
		}

        [DataMember()]
        public int? CreateById
        {
            get
    		{
    			return GetNullableIdValue("CreateById", PocoInstance.CreateById);
    		}
    		internal set
    		{
    			ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,
    					i => SetPocoCreateById(i),
                        i => OnPropertyChanging("CreateById"),
                        () => OnPropertyChanged("CreateById"));

    		}
        }
        
		private void SetPocoCreateById(int? newValue)		
		{
			PocoInstance.CreateById = newValue;
			
		}

        
        [DataMember()]
        public int? LastModifyById
        {
            get
    		{
    			return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
    		}
    		internal set
    		{
    			ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById,
    					i => SetPocoLastModifyById(i),
                        i => OnPropertyChanging("LastModifyById"),
                        () => OnPropertyChanged("LastModifyById"));

    		}
        }
        
		private void SetPocoLastModifyById(int? newValue)		
		{
			PocoInstance.LastModifyById = newValue;
			
		}

        
        #endregion

        #region association entity

        #region  navigation

        
        [DataMember()]
        public IntervalRuleGroup IntervalRuleGroup
        {
            get
            {
				if (_intervalRuleGroup == null && PocoInstance.IntervalRuleGroup != null)
					_intervalRuleGroup = PocoInstance.IntervalRuleGroup.GetOrCreateEntity<IntervalRuleGroup>();
				return _intervalRuleGroup;
            }
            set
            {	
				if (!ReferenceEquals(IntervalRuleGroup, value) || value == null)
                {
					IntervalRuleGroup previousValue = _intervalRuleGroup;
					_intervalRuleGroup = value;                    
           			PocoInstance.IntervalRuleGroup = value == null ? null : value.PocoInstance;
					
					FixupIntervalRuleGroup(previousValue);
					OnNavigationPropertyChanged("IntervalRuleGroup");
				}
            }
        }
		
        [DataMember()]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
				if (_intervalAttribute == null && PocoInstance.IntervalAttribute != null)
					_intervalAttribute = PocoInstance.IntervalAttribute.GetOrCreateEntity<IntervalAttribute>();
				return _intervalAttribute;
            }
            set
            {	
				if (!ReferenceEquals(IntervalAttribute, value) || value == null)
                {
					IntervalAttribute previousValue = _intervalAttribute;
					_intervalAttribute = value;                    
           			PocoInstance.IntervalAttribute = value == null ? null : value.PocoInstance;
					
					FixupIntervalAttribute(previousValue);
					OnNavigationPropertyChanged("IntervalAttribute");
				}
            }
        }
		
		#endregion

        #endregion // association entity

        #region factory method
		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();

            foreach (int id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static DisplayAttribute CreateEntityAsDeleted(int id)
        {
            DisplayAttribute entity = new DisplayAttribute()
           {
               Id = id,
           };

            entity.MarkAsDeleted();
            return entity;
        }
        

        #endregion // factory method

		#region CallemexEntity
        public override string EntitySetName
        {
            get
            {
                return "DisplayAttributeSet";
            }
        }

		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get 
			{
				List<ICallemexEntity> children = new List<ICallemexEntity>();
                if (IntervalRuleGroup.IsNotNull())
                {
                    children.Add(IntervalRuleGroup);
                }
                if (IntervalAttribute.IsNotNull())
                {
                    children.Add(IntervalAttribute);
                }
				return children;
			}
		}

        /// <summary>
        /// mark all of its children and itself as Invalid;
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            { 
				string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				errorHandler(this, new ConstraintException(errorMessage));
            }
        }

		/// <summary>
        /// set all entity property to null value
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            IntervalRuleGroup = null;
			IntervalAttribute = null;
        }
		#endregion

        #region NavigationProperty

        private IntervalRuleGroup _intervalRuleGroup;
		
		private void FixupIntervalRuleGroup(IntervalRuleGroup previousValue)		
		{
			if (IsDeserializing)
			{
				// do nothing during deserializing , FK will be automatic fixed.
				return;
			}
			if (previousValue != null)
			{
				previousValue.DisplayAttributes.Remove(this);
			}

            {
    			if (IntervalRuleGroup != null)
    			{
    				IntervalRuleGroup.DisplayAttributes.Add(this);
    				IntervalRuleGroupId = IntervalRuleGroup.Id;
    			}
            }
  
			if (ChangeTracker.ChangeTrackingEnabled)
			{
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalRuleGroup")
                       && ChangeTracker.OriginalValues["IntervalRuleGroup"] == IntervalRuleGroup)
                {
                    //  this original value and this is value are same 
    				// Revert modification marker 
                    ChangeTracker.OriginalValues.Remove("IntervalRuleGroup");
                }
                else //we need to record it.
                {
    				// Add modification marker
    				ChangeTracker.RecordOriginalValue("IntervalRuleGroup", previousValue);
                }

				if (IntervalRuleGroup != null && !IntervalRuleGroup.ChangeTracker.ChangeTrackingEnabled)
				{
					IntervalRuleGroup.StartTracking();
				}
			}		
		}

        private IntervalAttribute _intervalAttribute;
		
		private void FixupIntervalAttribute(IntervalAttribute previousValue)		
		{
			if (IsDeserializing)
			{
				// do nothing during deserializing , FK will be automatic fixed.
				return;
			}
			if (previousValue != null)
			{
				previousValue.DisplayAttributes.Remove(this);
			}

            {
    			if (IntervalAttribute != null)
    			{
    				IntervalAttribute.DisplayAttributes.Add(this);
    				IntervalAttributeId = IntervalAttribute.Id;
    			}
            }
  
			if (ChangeTracker.ChangeTrackingEnabled)
			{
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute")
                       && ChangeTracker.OriginalValues["IntervalAttribute"] == IntervalAttribute)
                {
                    //  this original value and this is value are same 
    				// Revert modification marker 
                    ChangeTracker.OriginalValues.Remove("IntervalAttribute");
                }
                else //we need to record it.
                {
    				// Add modification marker
    				ChangeTracker.RecordOriginalValue("IntervalAttribute", previousValue);
                }

				if (IntervalAttribute != null && !IntervalAttribute.ChangeTracker.ChangeTrackingEnabled)
				{
					IntervalAttribute.StartTracking();
				}
			}		
		}

        #endregion

		#region Methods
		internal override bool IsNaturalKeyModified()
		{
			return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if(!ValidateNaturalKey("DisplayAttribute.IntervalRuleGroupId", IntervalRuleGroupId))
            {
                return false;
            }
            if(!ValidateNaturalKey("DisplayAttribute.IntervalAttributeId", IntervalAttributeId))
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
            var builder = new StringBuilder();
            var separator = "";

                  
			builder.Append(separator);
            if (IntervalRuleGroupId.IsNotNull())
            {
            	builder.Append(IntervalRuleGroupId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";

    
			builder.Append(separator);
            if (IntervalAttributeId.IsNotNull())
            {
            	builder.Append(IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";

            
            return builder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                var compositeKeys = new ReadOnlyCollection<string>(new List<string>() {
					"IntervalRuleGroupId", 					"IntervalAttributeId"
				});

                return compositeKeys;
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
                return "T_DisplayAttribute";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_DISPLAYATTRIBUTE";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as DisplayAttribute).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
                if(ChangeTracker.OriginalValues.ContainsKey("IntervalRuleGroup"))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalRuleGroup");
                }
				
                if(ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute"))
                {
                    ChangeTracker.OriginalValues.Remove("IntervalAttribute");
                }
				
        }

        /// <summary>
        /// to solve data inconsistency problem.  this function is for BulkLoad itemsToReturn option equals OnlyID .
        /// only for the "entities" update the property values from kingdom DB by their id.
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            
            var freshPocoEntities = pocoContext.DisplayAttributeSet.AsNoTracking().WhereIn(e => e.Id, ids);

            Dictionary<int, GARRALIN.Kingdom.POCO.DisplayAttribute> pocoDirectory  = freshPocoEntities.ToDictionary(e => e.Id);

            List<int> pocoIds = freshPocoEntities.Select(e => e.Id).ToList();
           
            foreach (DisplayAttribute displayAttribute in entities)
            {
                if (IdDoesNotExistsInDatabase(pocoIds, displayAttribute))
                { 
                    continue;
                }
                var currentPoco = pocoDirectory[displayAttribute.Id];

                displayAttribute.StopTracking();
                displayAttribute.BulkActions |= BulkActionFlags.BulkLoad;
                displayAttribute.BulkLoadCloneNotModifiedPropertyValuesWithoutId(currentPoco);
                displayAttribute.RemoveModifiedNavigationPropertyFromModifiedList();
                displayAttribute.StartTracking();
            }            
        }
        		

        internal void ValidateEntity()
        { 
        }

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			this.LastModifyById = id;
		}
		
		#endregion
		
		#region Fields
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() { 
               { "IntervalRuleGroupId", true },  
               { "IntervalAttributeId", true }        };
            
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() { 
            { "Id", "ID"},
            { "IntervalRuleGroupId", "RuleGroupID"},
            { "IntervalAttributeId", "IntervalAttributeID"},
            { "Prefix", "Prefix"},
            { "Suffix", "Suffix"},
            { "CreateDate", "CreateDate"},
            { "CreateBy", "CreateBy"},
            { "LastModifyDate", "LastModifyDate"},
            { "LastModifyBy", "LastModifyBy"},
            { "CreateById", "CreateByID"},
            { "LastModifyById", "LastModifyByID"}       };
        
		#endregion

        #region Property Name

        /// <summary>
        /// Auto Generated 
        /// </summary>
        public static class PropertyName
		{ 
            public const string Id = "Id";
            public const string IntervalRuleGroupId = "IntervalRuleGroupId";
            public const string IntervalAttributeId = "IntervalAttributeId";
            public const string Prefix = "Prefix";
            public const string Suffix = "Suffix";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>( new List<string>()
		    { "IntervalRuleGroupId",  
			    "IntervalAttributeId"   });
        }

		#endregion

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Tells listeners that the named properties are about to change.
        /// </summary>
        private void OnPropertyChanging(params string[] propertyNames)
        {
            if (PropertyChanging != null)
            {
                foreach (var propertyName in propertyNames)
                {
                    PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
                }
            }
        }
    }
}
