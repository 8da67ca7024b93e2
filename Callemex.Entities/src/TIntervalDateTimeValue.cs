using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
	[DataContract(IsReference = true)]
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{AD3D168D-3AA6-4F92-A502-A8DB1EAACD62}")]
    [ObjectGuid("{AD3D168D-3AA6-4F92-A502-A8DB1EAACD62}")]
    internal class TIntervalDateTimeValue : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region CallemexEntity Interface & Properties

        public static class PropertyName
        {
			public const string Id = "Id";
				
			public const string IntervalAttributeId = "IntervalAttributeId";
				
			public const string IntervalRecordId = "IntervalRecordId";
				
			public const string Value = "Value";
				
			public const string CreateById = "CreateById";
				
			public const string CreateDate = "CreateDate";
				
			public const string LastModifyById = "LastModifyById";
				
			public const string LastModifyDate = "LastModifyDate";
				
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() {
				TIntervalDateTimeValue.PropertyName.IntervalAttributeId, 
				TIntervalDateTimeValue.PropertyName.IntervalRecordId
				});
        }

        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TIntervalDateTimeValue, GARRALIN.Kingdom.POCO.TIntervalDateTimeValue, TResult>(kingdomQueryable as IKingdomQueryable<TIntervalDateTimeValue>, originalExpression as Expression<System.Func<TIntervalDateTimeValue, TResult>>, currentAuthorId);
		}

		public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
			Expression< System.Func<TIntervalDateTimeValue, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TIntervalDateTimeValue, GARRALIN.Kingdom.POCO.TIntervalDateTimeValue, TEntity>(kingdomQueryable as IKingdomQueryable<TIntervalDateTimeValue>, originalExpression, currentAuthorId);
        }

		internal GARRALIN.Kingdom.POCO.TIntervalDateTimeValue PocoInstance;

		private void InitializeNewEntity()
        {
			PocoInstance = new GARRALIN.Kingdom.POCO.TIntervalDateTimeValue();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

		public TIntervalDateTimeValue()
        {
			InitializeNewEntity();
        }

		internal TIntervalDateTimeValue(GARRALIN.Kingdom.POCO.TIntervalDateTimeValue poco)
        {
            PocoInstance = poco;
            
		    // Use Prebuild base initialization
		    BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

		public TIntervalDateTimeValue(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        
		internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }
                        
		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
			{
				{"IntervalAttributeId" ,true 	},
				{"IntervalRecordId" ,true 	}
			};

		#endregion

		        
		#region Database Attribute Property(Column) Pair Dictionary.
		
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
			{"Value", "AttributeValue"},
			{"IntervalAttributeId", "IntervalAttributeID"},
			{"IntervalRecordId", "IntervalRecordID"},
			{"Id", "ID"},
			{"CreateById", "CreateByID"},
			{"CreateDate", "CreateDate"},
			{"LastModifyById", "LastModifyByID"},
			{"LastModifyDate", "LastModifyDate"}
		};
		
		#endregion Database Attribute Property(Column) Pair Dictionary.


        #region Base Table Property

		[DataMember]
        public Int32 IntervalAttributeId
        {
            get
            {
                return GetPropertyValue(PropertyName.IntervalAttributeId, PocoInstance.IntervalAttributeId);
            }
            set
            {
				_dbCompositeKeysString = null;
				
				 ValidateIntNonReferenceIdProperty(TIntervalDateTimeValue.PropertyName.IntervalAttributeId, IntervalAttributeId, value, PocoInstance.IntervalAttributeId, v => SetPocoIntervalAttributeId(v), v => {}, () => {} );
            }
        }
        private void SetPocoIntervalAttributeId(int newValue)
        {
            PocoInstance.IntervalAttributeId = newValue;
        }
        
		[DataMember]
        public Int32 IntervalRecordId
        {
            get
            {
                return GetPropertyValue(PropertyName.IntervalRecordId, PocoInstance.IntervalRecordId);
            }
            set
            {
				_dbCompositeKeysString = null;
				
				 ValidateIntNonReferenceIdProperty(TIntervalDateTimeValue.PropertyName.IntervalRecordId, IntervalRecordId, value, PocoInstance.IntervalRecordId, v => SetPocoIntervalRecordId(v), v => {}, () => {} );
            }
        }
        private void SetPocoIntervalRecordId(int newValue)
        {
            PocoInstance.IntervalRecordId = newValue;
        }
        
		[DataMember]
        public DateTime Value
        {
            get
            {
                return GetPropertyValue(PropertyName.Value, PocoInstance.Value);
            }
            set
            {
				 ValidateDateTimeProperty(TIntervalDateTimeValue.PropertyName.Value, Value, value, PocoInstance.Value, v => SetPocoValue(v), v => {}, () => {}  );
            }
        }
        private void SetPocoValue(DateTime newValue)
        {
            PocoInstance.Value = newValue;
        }

        #endregion

        #region MetaData Table Property

		[DataMember]
        public Nullable<Int32> CreateById
        {
            get
            {
                return GetNullableIdValue(TIntervalDateTimeValue.PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
				 ValidateIntNonReferenceIdProperty(TIntervalDateTimeValue.PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, v => SetPocoCreateById(v), v => {}, () => {} );
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

		[DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(TIntervalDateTimeValue.PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
				 ValidateDateTimeProperty(TIntervalDateTimeValue.PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, v => SetPocoCreateDate(v), v => {}, () => {}  );
            }
        }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

		[DataMember]
        public Nullable<Int32> LastModifyById
        {
            get
            {
                return GetNullableIdValue(TIntervalDateTimeValue.PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
				 ValidateIntNonReferenceIdProperty(TIntervalDateTimeValue.PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, v => SetPocoLastModifyById(v), v => {}, () => {} );
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

		[DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(TIntervalDateTimeValue.PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
				 ValidateDateTimeProperty(TIntervalDateTimeValue.PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, v => SetPocoLastModifyDate(v), v => {}, () => {}  );
            }
        }
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            Collection<CallemexEntity> list = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                list.Add(CreateEntityAsDeleted(id));
            }

            return list;
        }
    
        internal static TIntervalDateTimeValue CreateEntityAsDeleted(int id)
        {
            var entity = new TIntervalDateTimeValue {Id = id};
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get
            {
                return "TIntervalDateTimeValueSet";
            }
        }
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>
                {
                };
            }
        }

        #region Internal Methods
        
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var error = string.Format(CultureInfo.CurrentCulture,  Entities.Properties.Resources.InvalidParent,patentEntity.GetType().Name, GetType().Name);           
                errorHandler.Invoke(this, new ConstraintException(error));
            }
         
        }

        
        protected override void ClearNavigationProperties()
        {
        }

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any( e => 
                                                        PropertyName.NaturalKeyPropertyNames.Contains(e.Key)
                                               );
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
           
			if(!ValidateNaturalKey("TIntervalDateTimeValue.IntervalAttributeId", IntervalAttributeId))
			{
				return false;
			}
			
			if(!ValidateNaturalKey("TIntervalDateTimeValue.IntervalRecordId", IntervalRecordId))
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
            StringBuilder builder = new StringBuilder();
            string splitter = "";
            
			builder.Append(splitter);
			if(IntervalAttributeId.IsNotNull())
			{
				builder.Append(IntervalAttributeId.ToString(CultureInfo.InvariantCulture));
			}
			
			splitter = ":";
			builder.Append(splitter);
			if(IntervalRecordId.IsNotNull())
			{
				builder.Append(IntervalRecordId.ToString(CultureInfo.InvariantCulture));
			}
			
            return builder.ToString();
        }

		internal override ReadOnlyCollection<string> CompositeKeys
        {
			get
			{
				return new ReadOnlyCollection<string>(new List<string>
				{
					"IntervalAttributeId",
					"IntervalRecordId"
				});
			
			}
		}
		
		internal override string EntityQueryTableName
        {
            get
            {
                return "T_IntervalDateValue";
            }
        }
        
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_INTERVALDATEVALUE";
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
            return entities.Select(e => e as TIntervalDateTimeValue).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<int> ids = entities.Select(e => e.Id).ToList();

            IQueryable<GARRALIN.Kingdom.POCO.TIntervalDateTimeValue> tempQueryable =
                pocoContext.TIntervalDateTimeValueSet.AsNoTracking()
                           .WhereIn(e => e.Id, ids);

            var pocoDictionary = tempQueryable.ToDictionary(e => e.Id);

            var pocoIdList = tempQueryable.Select(e => e.Id).ToList();

            foreach (TIntervalDateTimeValue entity in entities)
            {
                if (IdDoesNotExistsInDatabase(pocoIdList, entity))
                {
                    continue;
                }

                var poco = pocoDictionary[entity.Id];
                entity.StopTracking();
                
                entity.BulkActions |= BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
            }
        }

		internal void ValidateEntity()
		{
		}

        #endregion

		
		#region IEntityWithAuditUserInfo members

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

		#endregion
	}
}
