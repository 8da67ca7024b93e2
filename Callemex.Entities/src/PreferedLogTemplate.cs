namespace Callemex.Entities
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;
	using System.Data;
	using System.Data.Entity;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using Callemex;
	using Callemex.Data.Objects;

	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00145-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00145-1D5F-11D1-8BD2-006008A4FABF}")]
	[KnownType(typeof(Well))]
	public class PreferedLogTemplate : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
	{
		// In general, we should maintain the original names when mapping between databases (and columns). 
		// If the DB Column is the same as the property/field, then additional mapping is not required.

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() { { "LogTemplateId", "LogTemplateID" }, { "WellId", "WellID" }, { "OwningAuthorId", "OwningAuthorID" }, { "Id", "ID" }, { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" } };

		internal GARRALIN.Kingdom.POCO.PreferedLogTemplate PocoInstance;
		#region Factory Method

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<PreferedLogTemplate, GARRALIN.Kingdom.POCO.PreferedLogTemplate, TResult>(kingdomQueryable as IKingdomQueryable<PreferedLogTemplate>, originalExpression as Expression<Func<PreferedLogTemplate, TResult>>, currentAuthorId);
		}

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
		    Expression<Func<PreferedLogTemplate, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<PreferedLogTemplate, GARRALIN.Kingdom.POCO.PreferedLogTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<PreferedLogTemplate>, originalExpression, currentAuthorId);
		}

		#endregion

		#region Constructors

		void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.PreferedLogTemplate();
			base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		public PreferedLogTemplate()
		{
			InitializeNewEntity();
		}

		internal PreferedLogTemplate(GARRALIN.Kingdom.POCO.PreferedLogTemplate poco)
		{
			PocoInstance = poco;
			base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		public PreferedLogTemplate(CRUDOption option)
		{
			InitializeNewEntity();
			base.EntityCRUDOption = option;
		}

		#endregion

		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

		#region Primitive Properties

		[DataMember]
		public int OwningAuthorId
		{
			get
			{
		        return this.GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId);
			}
			set
			{
				this.ValidateIntNonReferenceIdProperty("OwningAuthorId", this.OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, OnOwningAuthorIdChanging, () => {});			
			}
		}

		void OnOwningAuthorIdChanging(int value)
		{
			// Called when updating value of property OwningAuthorId.
			// Throws an exception if the value being set is not valid.
			this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
		}			
		
		void SetPocoOwningAuthorId(int newValue)
		{
			PocoInstance.OwningAuthorId = newValue;
		}			
		
		[DataMember]
		public int WellId
		{
			get
			{
		        return this.GetPropertyValue("WellId", PocoInstance.WellId);
			}
			set
			{
				this.ValidateIntReferenceIdProperty("WellId", this.WellId, value, PocoInstance.WellId, SetPocoWellId, newValue => {}, () => {}, newValue => ResetWell(newValue));			
			}
		}

		
		void SetPocoWellId(int newValue)
		{
			PocoInstance.WellId = newValue;
		}			
		

		void ResetWell(int newValue)
		{
			// When called, clears (sets to null) a reference instance of related if it does not have an id of zero and its id does not match.
			// It's done this way because no copy of the value is kept in this class's POCO instance.

			if (this.IsDeserializing)
			{
				return; 
			}
			
			if ((null != Well) && (Well.Id != newValue))
			{
				if (Well.Id > 0 || !newValue.IsNull())
				{
					Well = null;
				}
			}
		}
		
		[DataMember]
		public int LogTemplateId
		{
			get
			{
		        return this.GetPropertyValue("LogTemplateId", PocoInstance.LogTemplateId);
			}
			set
			{
				this.ValidateIntNonReferenceIdProperty("LogTemplateId", this.LogTemplateId, value, PocoInstance.LogTemplateId, SetPocoLogTemplateId, newValue => {}, () => {});			
			}
		}

		
		void SetPocoLogTemplateId(int newValue)
		{
			PocoInstance.LogTemplateId = newValue;
		}			
		
		[DataMember]
		public int? CreateById
		{
	        get
			{
				return this.GetNullableIdValue("CreateById", PocoInstance.CreateById);
			}
			internal set
			{
				this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById,  value, PocoInstance.CreateById, SetPocoCreateById, newValue => {}, () => {});			
			}
		}

		
		void SetPocoCreateById(int? newValue)
		{
			PocoInstance.CreateById = newValue;
		}			
		
		[DataMember]
		public DateTime? CreateDate
		{
	        get
			{
		        return this.GetPropertyValue("CreateDate", PocoInstance.CreateDate);
			}
			internal set
			{
				this.ValidateDateTimeProperty("CreateDate", this.CreateDate,  value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => {}, () => {});			
			}
		}

		
		void SetPocoCreateDate(DateTime? newValue)
		{
			PocoInstance.CreateDate = newValue;
		}			
		
		[DataMember]
		public int? LastModifyById
		{
	        get
			{
				return this.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
			}
			internal set
			{
				this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById,  value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => {}, () => {});			
			}
		}

		
		void SetPocoLastModifyById(int? newValue)
		{
			PocoInstance.LastModifyById = newValue;
		}			
		
		[DataMember]
		public DateTime? LastModifyDate
		{
	        get
			{
		        return this.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
			}
			internal set
			{
				this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate,  value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => {}, () => {});			
			}
		}

		
		void SetPocoLastModifyDate(DateTime? newValue)
		{
			PocoInstance.LastModifyDate = newValue;
		}			
		#endregion
		#region Navigation Properties
		
		[DataMember]
		public Well Well
		{
			get
			{
				if (_well == null && PocoInstance.Well != null)
				{
					_well = ExtensionMethods.GetOrCreateEntity<Well>(PocoInstance.Well);
				}
				return _well;
			}
			set
			{
				if (this.Well != value || value == null)
				{
					var previousValue = _well;
					_well = value;
                    
					PocoInstance.Well = value == null ? null : value.PocoInstance;
					FixupWell(previousValue);
					OnNavigationPropertyChanged("Well");
				}
			}
		}

	    private Well _well;
        #endregion
		
		public override string EntitySetName
		{
			get { return "PreferedLogTemplateSet"; }
		}

		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
			    var navigationEntities = new List<ICallemexEntity>();
			
				if(Well.IsNotNull())
				{
					navigationEntities.Add(Well);
				}
				return navigationEntities;
			}
		}

		#region Methods

		
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var constraintEx = new ConstraintException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name));
                errorHandler(this, constraintEx);
            }
        }

		protected override void ClearNavigationProperties()
		{
			Well = null;
		}
		
		private void FixupWell(Well previousValue)
		{
			if (this.IsDeserializing) 
			{
				return; 
			}
	 
			if (previousValue != null)
			{
				previousValue.PreferedLogTemplate.Remove(this);
			}
	 
			if (Well != null)
			{
				Well.PreferedLogTemplate.Add(this);
                
                WellId = Well.Id;
			}

			if (this.ChangeTracker.ChangeTrackingEnabled)
			{
				if (this.ChangeTracker.OriginalValues.ContainsKey("Well")
					&& (this.ChangeTracker.OriginalValues["Well"] == (object)this.Well))
				{
					this.ChangeTracker.OriginalValues.Remove("Well");
				}
				else
				{
					this.ChangeTracker.RecordOriginalValue("Well", previousValue);
				}
				if (Well != null && !Well.ChangeTracker.ChangeTrackingEnabled)
				{
					Well.StartTracking();
				}
			}
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);
		}

		#region Entity Table Query Support

		internal override string EntityQueryTableName
		{
			get
			{
				return "T_PreferedLogTemplate";
			}
        }

		internal override string EntityQueryOracleTableName
		{
			get
			{
				return "T_PREFEREDLOGTEMPLATE";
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
			return entities.Select(e => e as PreferedLogTemplate).ToList().AsDataReader();
		}

        #endregion

		#region Partial Class Support Methods

		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			// foreign key prop may be added to the modified list but May not have a relationship fix-up method
			// to call - therefore, its left up to this code method to attempt to fix that up.
			// That includes reference, collection and FK type handling
			
			if (this.ChangeTracker.OriginalValues.ContainsKey("Well"))
			{
				this.ChangeTracker.OriginalValues.Remove("Well");
			}
		}

		#endregion

		#region Bulk Load Support

		internal override void UpdateEntitysFromDb(
			ObjectContextWrapper context,
			GARRALIN.Kingdom.POCO.KingdomContext pocoContext,
			List<CallemexEntity> entities,
			int currentAuthorId)
		{
			if(entities == null || entities.Count() == 0 || pocoContext == null)
			{
				return;
			}

			var ids = entities.Select(e => e.Id).ToList();
			var primitives = pocoContext.PreferedLogTemplateSet.AsNoTracking().WhereIn(e => e.Id, ids);
			var idPrimitives = primitives.ToDictionary(e => e.Id);
			var computedUpdates = primitives.Select(e => e.Id).ToList();
			foreach(PreferedLogTemplate entity in entities)
			{
				if(IdDoesNotExistsInDatabase(computedUpdates, entity))
				{
					continue;
				}
				
				var poco = idPrimitives[entity.Id];
                entity.StopTracking();
				entity.BulkActions |= BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
	            entity.StartTracking();
			}
		}
		
	
		internal void ValidateEntity()
		{
            OnOwningAuthorIdChanging(OwningAuthorId);
		}

	    void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

		#endregion

        /// <summary>
		/// Static class encapsulating name strings for entity properties, useful for declarative configuration.
		/// </summary>
		public new static class PropertyName
		{
			public const string Id = "Id";
			public const string OwningAuthorId = "OwningAuthorId";
			public const string WellId = "WellId";
			public const string LogTemplateId = "LogTemplateId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
		}

		#endregion
	}
}
